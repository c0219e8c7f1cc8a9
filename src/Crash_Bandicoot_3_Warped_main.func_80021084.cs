/*
 * When the word reached through the pointer at 0x80061040 equals 0x6396347F, it only zeroes one
 * field of the structure whose address is stored at 0x80061044, then returns. Otherwise it resets
 * several fields and picks an entry index: the word at +0x26C of the block at 0x80068E98, the
 * constant 2, or a byte-pair table lookup, with out-of-range indexes forced to 0. It then calls
 * func_80048100, func_80020F04 and func_800188EC, may copy a one-shot override into the chosen
 * 24-byte entry, and passes that entry to func_800142B4, func_800215E8 and func_8001440C in order.
 * Both exits clear GP+0xB4, restore saved registers and leave 0xFFFFFF01 in V0; every step is
 * mirrored to PgxpCpu while tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// No incoming argument register is read: A0 and A1 are overwritten before use. Inputs come
        /// from GP-relative slots and fixed addresses, and the outputs are V0 and the memory
        /// written along the way.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80021084(CpuContext c, IMemory m)
        {
            // All loads and stores below go through this cast, so m must be a PSMemory or the cast
            // throws. The uncast m is still what gets handed to callees and Interrupts.Poll.
            var as_psmem = (PSMemory)m;
            {
                // Opens a 48-byte frame. The epilogue adds the same 48 back, and the
                // saved-register slots at SP+0x10..0x28 live inside it.
                var tmp = c.SP; c.SP = c.SP - 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, tmp);
            }
            // Only the upper half of 0x6396347F is set here. The low half is ORed in after the
            // dereference below.
            c.A0 = ((uint)0x63960000); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V1 = ((uint)0x80070000); if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = ((uint)0x80060000); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                // A1 = 0x80061030. Its +0x10 and +0x14 slots hold the two pointers both paths work
                // through.
                var tmp = c.V0; c.A1 = c.V0 + ((uint)(int)(short)((uint)0x1030)); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)((uint)0x1030)), c.A1, tmp);
            }
            // RA and S0..S5 are saved because every call below reloads RA, and the body keeps
            // S0..S5 live across those calls. The epilogue reads them back from the same slots.
            as_psmem.WriteU32(c.SP + ((uint)(int)(short)((uint)0x28)), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + ((uint)(int)(short)((uint)0x28)), c.RA);
            as_psmem.WriteU32(c.SP + ((uint)(int)(short)((uint)0x24)), c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + ((uint)(int)(short)((uint)0x24)), c.S5);
            as_psmem.WriteU32(c.SP + ((uint)(int)(short)((uint)0x20)), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + ((uint)(int)(short)((uint)0x20)), c.S4);
            as_psmem.WriteU32(c.SP + ((uint)(int)(short)((uint)0x1C)), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + ((uint)(int)(short)((uint)0x1C)), c.S3);
            as_psmem.WriteU32(c.SP + ((uint)(int)(short)((uint)0x18)), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + ((uint)(int)(short)((uint)0x18)), c.S2);
            as_psmem.WriteU32(c.SP + ((uint)(int)(short)((uint)0x14)), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + ((uint)(int)(short)((uint)0x14)), c.S1);
            as_psmem.WriteU32(c.SP + ((uint)(int)(short)((uint)0x10)), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + ((uint)(int)(short)((uint)0x10)), c.S0);
            // Loads the pointer stored at 0x80061040. The dereference is delayed until the clear
            // at +0x204 has been issued.
            c.V0 = as_psmem.ReadU32(c.A1 + ((uint)(int)(short)((uint)0x0010))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + ((uint)(int)(short)((uint)0x0010)), c.V0);
            {
                // 0x8E98 sign-extends to -0x7168, so A2 = 0x80070000 - 0x7168 = 0x80068E98. The
                // same block is rebuilt later into V1 and S4.
                var tmp = c.V1; c.A2 = c.V1 + unchecked((uint)(int)(short)((uint)0x8E98)); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 3, unchecked((short)((uint)0x8E98)), c.A2, tmp);
            }
            // Field +0x204 of that block is cleared on both paths, before the check decides which
            // one runs.
            as_psmem.WriteU32(c.A2 + ((uint)(int)(short)((uint)0x0204)), ((uint)0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 + ((uint)(int)(short)((uint)0x0204)), 0);
            c.V0 = as_psmem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            {
                // A0 now holds the full constant 0x6396347F. The same value is written to
                // 0x80060A64 near the end of the long path.
                var tmp = c.A0; c.A0 = c.A0 | ((uint)0x347F); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)0x347F), c.A0, tmp);
            }
            // A match takes the short path below the closing brace of the else block. The whole
            // main body lives in the else branch.
            if(((uint)(c.V0) == (uint)(c.A0)))
            {
                c.V0 = ((uint)0x0C010000); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                // Both branches start by setting V0's upper half, so the value built next is
                // available wherever control continues.
                c.V0 = ((uint)0x0C010000); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = as_psmem.ReadU32(c.A1 + ((uint)(int)(short)((uint)0x0014))); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + ((uint)(int)(short)((uint)0x0014)), c.V1);
                {
                    // V0 = 0x0C01FFFF. It is stored into two fields of the 0x80068E98 block.
                    var tmp = c.V0; c.V0 = c.V0 | ((uint)0xFFFF); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0xFFFF), c.V0, tmp);
                }
                // These two GP-relative words are zeroed only on the long path.
                as_psmem.WriteU32(c.GP + ((uint)(int)(short)((uint)0x0238)), ((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + ((uint)(int)(short)((uint)0x0238)), 0);
                as_psmem.WriteU32(c.GP + ((uint)(int)(short)((uint)0x023C)), ((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + ((uint)(int)(short)((uint)0x023C)), 0);
                as_psmem.WriteU32(c.A2 + ((uint)(int)(short)((uint)0x0070)), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + ((uint)(int)(short)((uint)0x0070)), c.V0);
                as_psmem.WriteU32(c.A2 + ((uint)(int)(short)((uint)0x0084)), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + ((uint)(int)(short)((uint)0x0084)), c.V0);
                // The next three loads are interleaved. V0 gets the word at GP+0x244, V1 gets +8
                // of the structure at [0x80061044], and S0 gets the fallback index from +0x26C.
                c.V0 = as_psmem.ReadU32(c.GP + ((uint)(int)(short)((uint)0x0244))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + ((uint)(int)(short)((uint)0x0244)), c.V0);
                c.V1 = as_psmem.ReadU32(c.V1 + ((uint)(int)(short)((uint)0x0008))); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + ((uint)(int)(short)((uint)0x0008)), c.V1);
                c.S0 = as_psmem.ReadU32(c.A2 + ((uint)(int)(short)((uint)0x026C))); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A2 + ((uint)(int)(short)((uint)0x026C)), c.S0);
                // The two words must be equal for the routine to continue.
                if(((uint)(c.V1) == (uint)(c.V0)))
                {
                    // S5 defaults to 0. It becomes the third argument of func_800215E8 unless the
                    // one-shot block below replaces it.
                    c.S5 = ((uint)0); if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                }
                else
                {
                    c.S5 = ((uint)0); if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                    // When the words differ, control stays in this loop for good. It only polls
                    // interrupts, so any change has to come from an interrupt handler.
                    while(true)
                    {
                        Interrupts.Poll(c, m);
                    }
                }
                c.V0 = ((uint)0x80060000); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Reloads the pointer at 0x80061044, the same slot as A1+0x14 earlier, because V0
                // and V1 were overwritten.
                c.V0 = as_psmem.ReadU32(c.V0 + ((uint)(int)(short)((uint)0x1044))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + ((uint)(int)(short)((uint)0x1044)), c.V0);
                c.V1 = as_psmem.ReadU32(c.V0 + ((uint)(int)(short)((uint)0x0008))); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + ((uint)(int)(short)((uint)0x0008)), c.V1);
                c.V0 = ((uint)(2)); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Mode 2 in field +8 selects the table lookup. Any other value jumps to L1 with S0
                // still holding the +0x26C word.
                if(((uint)(c.V1) != (uint)(c.V0)))
                {
                    // V1 must hold 0x80070000 at L1, where S4 is built from it. That is why both
                    // branches set it.
                    c.V1 = ((uint)0x80070000); if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    goto L1;
                }
                c.V1 = ((uint)0x80070000); if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = ((uint)0x80070000); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    var tmp = c.V0; c.V1 = c.V0 + unchecked((uint)(int)(short)((uint)0x8E98)); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)((uint)0x8E98)), c.V1, tmp);
                }
                // V1 is the 0x80068E98 block again. When bit 0 of its +0x1C8 word is set, the
                // index is 2 and the lookup is skipped.
                c.V0 = as_psmem.ReadU32(c.V1 + ((uint)(int)(short)((uint)0x01C8))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + ((uint)(int)(short)((uint)0x01C8)), c.V0);
                {
                    var tmp = c.V0; c.V0 = c.V0 & ((uint)(1)); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, tmp);
                }
                if(((uint)(c.V0) != (uint)(0)))
                {
                    c.S0 = ((uint)(2)); if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    goto L0;
                }
                c.S0 = ((uint)(2)); if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                // The lookup key comes from +0x1C4. Only when that word is 99 is +0xB0 read
                // instead.
                c.A0 = as_psmem.ReadU32(c.V1 + ((uint)(int)(short)((uint)0x01C4))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + ((uint)(int)(short)((uint)0x01C4)), c.A0);
                c.V0 = ((uint)(99)); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if(((uint)(c.A0) == (uint)(c.V0)))
                {
                    c.A0 = as_psmem.ReadU32(c.V1 + ((uint)(int)(short)((uint)0x00B0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + ((uint)(int)(short)((uint)0x00B0)), c.A0);
                }
                // A key other than 99 is shifted right arithmetically by 8. For example, +0x1C4 =
                // 0x0500 gives key 5, and +0x1C4 = 99 with +0xB0 = 0x0300 gives key 3. A key that
                // is still 99 is used unshifted.
                if(((uint)(c.A0) != (uint)(c.V0)))
                {
                    {
                        var tmp = c.A0; c.A0 = (uint)((int)(c.A0) >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, tmp);
                    }
                }
                c.V0 = ((uint)0x80060000); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    // 0xC5E8 sign-extends to -0x3A18, so the table starts at 0x8005C5E8.
                    var tmp = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)((uint)0xC5E8)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((uint)0xC5E8)), c.V0, tmp);
                }
                // The table holds signed byte pairs (key, value) and ends at a negative key. For
                // bytes 5,3,7,4,-1 and key 7, the first pair is skipped and the loop exits with S0
                // = 4.
                do
                {
                    Interrupts.Poll(c, m);
                    // Byte loads are not recorded as values for PGXP. The destination register is
                    // only invalidated.
                    c.V1 = ((uint)(int)(sbyte)as_psmem.ReadU8(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    {
                        var tmp = c.V0; c.V0 = c.V0 + ((uint)(1)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, tmp);
                    }
                    // S0 is read from the byte after the key, so when the loop exits on a match it
                    // already holds the paired value.
                    c.S0 = ((uint)(int)(sbyte)as_psmem.ReadU8(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                    // A negative key ends the table without a match. L2 then sets the index to 1.
                    if((((int)(c.V1)) < 0))
                    {
                        {
                            var tmp = c.V0; c.V0 = c.V0 + ((uint)(1)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, tmp);
                        }
                        goto L2;
                    }
                    {
                        var tmp = c.V0; c.V0 = c.V0 + ((uint)(1)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, tmp);
                    }
                }
                while(((uint)(c.V1) != (uint)(c.A0)));
                // L0 is reached with S0 = 2 from the bit-0 case, the matched table value, or 1
                // from the end marker.
                L0:
                Interrupts.Poll(c, m);
                c.V1 = ((uint)0x80070000); if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // L1 is also entered straight from the mode check, with S0 taken from +0x26C.
                L1:
                c.V0 = ((uint)0x80060000); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    // S1 = 0x80061030 is kept in a saved register so its +0x14 pointer can be
                    // re-read after each call.
                    var tmp = c.V0; c.S1 = c.V0 + ((uint)(int)(short)((uint)0x1030)); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, unchecked((short)((uint)0x1030)), c.S1, tmp);
                }
                c.V0 = as_psmem.ReadU32(c.S1 + ((uint)(int)(short)((uint)0x0014))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + ((uint)(int)(short)((uint)0x0014)), c.V0);
                {
                    // S4 = 0x80068E98, used again for +0x26C and +0xA4 after calls.
                    var tmp = c.V1; c.S4 = c.V1 + unchecked((uint)(int)(short)((uint)0x8E98)); if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 3, unchecked((short)((uint)0x8E98)), c.S4, tmp);
                }
                // The chosen index is stored before the range check. An out-of-range index is
                // overwritten with 0 just below.
                as_psmem.WriteU32(c.S4 + ((uint)(int)(short)((uint)0x026C)), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S4 + ((uint)(int)(short)((uint)0x026C)), c.S0);
                c.V0 = as_psmem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                {
                    // The first word of the structure at [0x80061044] is the limit, compared
                    // signed. With a limit of 3, an index of 4 fails and is reset to 0, while 2 is
                    // kept.
                    var tmp2 = c.S0; var tmp3 = c.V0; c.V0 = (uint)((int)tmp2 < (int)tmp3 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, tmp2, tmp3);
                }
                if(((uint)(c.V0) != (uint)(0)))
                {
                    c.A0 = ((uint)0x80070000); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    c.A0 = ((uint)0x80070000); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.S0 = ((uint)0); if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    // Both the register and the stored copy at +0x26C are zeroed, so later reads
                    // agree with S0.
                    as_psmem.WriteU32(c.S4 + ((uint)(int)(short)((uint)0x026C)), ((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + ((uint)(int)(short)((uint)0x026C)), 0);
                }
                {
                    // 0xB688 sign-extends to -0x4978, giving A0 = 0x8006B688. A1 = 0 and A2 =
                    // 0xC00 complete the call's arguments.
                    var tmp = c.A0; c.A0 = c.A0 + unchecked((uint)(int)(short)((uint)0xB688)); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((uint)0xB688)), c.A0, tmp);
                }
                c.A1 = ((uint)0); if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = ((uint)(0xC00)); if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = ((uint)0x800211C8); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80048100(c, m);
                c.V0 = as_psmem.ReadU32(c.S1 + ((uint)(int)(short)((uint)0x0014))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + ((uint)(int)(short)((uint)0x0014)), c.V0);
                // The only argument passed to func_80020F04 is field +8 of the structure at
                // [0x80061044], the same mode word tested against 2 above.
                c.A0 = as_psmem.ReadU32(c.V0 + ((uint)(int)(short)((uint)0x0008))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + ((uint)(int)(short)((uint)0x0008)), c.A0);
                c.RA = ((uint)0x800211DC); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80020F04(c, m);
                c.RA = ((uint)0x800211E4); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800188EC(c, m);
                // GP+0xB0 equal to 1 enables a copy from the block at 0x80065DD8 into the selected
                // entry.
                c.V1 = as_psmem.ReadU32(c.GP + ((uint)(int)(short)((uint)0x00B0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + ((uint)(int)(short)((uint)0x00B0)), c.V1);
                c.V0 = ((uint)(1)); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if(((uint)(c.V1) != (uint)(c.V0)))
                {
                    c.A1 = ((uint)(1)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                else
                {
                    c.A1 = ((uint)(1)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    {
                        // V1 = S0*3 (S0<<1 plus S0), then shifted by 3 below, so it becomes S0*24.
                        // For S0 = 2 the byte offset is 48.
                        var tmp2 = c.V0; var tmp3 = c.S0; c.V1 = tmp3 << ((int)tmp2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, ((int)tmp2 & 31), c.V1, tmp3);
                    }
                    {
                        var tmp2 = c.V1; var tmp3 = c.S0; c.V1 = tmp2 + tmp3; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, tmp2, tmp3);
                    }
                    c.A0 = ((uint)0x80060000); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    {
                        var tmp = c.A0; c.A0 = c.A0 + ((uint)(int)(short)((uint)0x5DD8)); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((uint)0x5DD8)), c.A0, tmp);
                    }
                    c.V0 = as_psmem.ReadU32(c.S1 + ((uint)(int)(short)((uint)0x0014))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + ((uint)(int)(short)((uint)0x0014)), c.V0);
                    c.A1 = as_psmem.ReadU32(c.A0 + ((uint)(int)(short)((uint)0x0024))); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + ((uint)(int)(short)((uint)0x0024)), c.A1);
                    {
                        var tmp = c.V1; c.V1 = c.V1 << ((int)((uint)(3)) & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, unchecked((int)(3)), c.V1, tmp);
                    }
                    // The flag is cleared as soon as it is used, so the copy happens once per
                    // setting of GP+0xB0.
                    as_psmem.WriteU32(c.GP + ((uint)(int)(short)((uint)0x00B0)), ((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + ((uint)(int)(short)((uint)0x00B0)), 0);
                    {
                        var tmp2 = c.V0; var tmp3 = c.V1; c.V0 = tmp2 + tmp3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp2, tmp3);
                    }
                    // Entries start at +0x2DC of the structure and are 24 bytes each. With S0 = 2,
                    // +0x24 of 0x80065DD8 lands at +0x30C and +0x28 at +0x310.
                    as_psmem.WriteU32(c.V0 + ((uint)(int)(short)((uint)0x02DC)), c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + ((uint)(int)(short)((uint)0x02DC)), c.A1);
                    c.V0 = as_psmem.ReadU32(c.S1 + ((uint)(int)(short)((uint)0x0014))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + ((uint)(int)(short)((uint)0x0014)), c.V0);
                    c.A1 = as_psmem.ReadU32(c.A0 + ((uint)(int)(short)((uint)0x0028))); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + ((uint)(int)(short)((uint)0x0028)), c.A1);
                    {
                        var tmp2 = c.V0; var tmp3 = c.V1; c.V0 = tmp2 + tmp3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp2, tmp3);
                    }
                    as_psmem.WriteU32(c.V0 + ((uint)(int)(short)((uint)0x02E0)), c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + ((uint)(int)(short)((uint)0x02E0)), c.A1);
                    // The override's third word replaces S5's default of 0 as the third argument
                    // to func_800215E8.
                    c.S5 = as_psmem.ReadU32(c.A0 + ((uint)(int)(short)((uint)0x002C))); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.A0 + ((uint)(int)(short)((uint)0x002C)), c.S5);
                    // A1 is set to 1 on both branches. It serves as the shift count below and,
                    // through A2, as an argument.
                    c.A1 = ((uint)(1)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                c.V0 = ((uint)0x80060000); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    var tmp = c.V0; c.V0 = c.V0 + ((uint)(int)(short)((uint)0x5C90)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((uint)0x5C90)), c.V0, tmp);
                }
                // Three fields of the block at 0x80065C90 are zeroed before the entry is handed
                // on.
                as_psmem.WriteU32(c.V0 + ((uint)(int)(short)((uint)0x00CC)), ((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + ((uint)(int)(short)((uint)0x00CC)), 0);
                as_psmem.WriteU32(c.V0 + ((uint)(int)(short)((uint)0x00D4)), ((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + ((uint)(int)(short)((uint)0x00D4)), 0);
                as_psmem.WriteU32(c.V0 + ((uint)(int)(short)((uint)0x00E0)), ((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + ((uint)(int)(short)((uint)0x00E0)), 0);
                {
                    // This recomputes S0*24 into S2 (shift by A1 = 1, add S0, shift by 3). The
                    // copy above was done only in the flagged case, so it cannot be reused.
                    var tmp2 = c.A1; var tmp3 = c.S0; c.V0 = tmp3 << ((int)tmp2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, ((int)tmp2 & 31), c.V0, tmp3);
                }
                {
                    var tmp2 = c.V0; var tmp3 = c.S0; c.V0 = tmp2 + tmp3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, tmp2, tmp3);
                }
                {
                    var tmp = c.V0; c.S2 = c.V0 << ((int)((uint)(3)) & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, unchecked((int)(3)), c.S2, tmp);
                }
                c.A0 = as_psmem.ReadU32(c.S1 + ((uint)(int)(short)((uint)0x0014))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + ((uint)(int)(short)((uint)0x0014)), c.A0);
                {
                    // S3 is the entry's offset from the structure base. It is kept in a saved
                    // register so the same entry can be addressed again for func_8001440C.
                    var tmp = c.S2; c.S3 = c.S2 + ((uint)(int)(short)((uint)0x02DC)); if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, unchecked((short)((uint)0x02DC)), c.S3, tmp);
                }
                {
                    var tmp2 = c.A0; var tmp3 = c.S3; c.A0 = tmp2 + tmp3; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 19, c.A0, tmp2, tmp3);
                }
                c.RA = ((uint)0x80021268); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 is the entry's address, and A1 and A2 are both 1. The returned V0 is kept in
                // S0 and later passed as A0 to func_800215E8.
                func_800142B4(c, m);
                c.V1 = ((uint)0x63960000); if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                {
                    var tmp = c.V1; c.V1 = c.V1 | ((uint)0x347F); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)0x347F), c.V1, tmp);
                }
                c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.At = ((uint)0x80060000); if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // Writes 0x6396347F to 0x80060A64 on every pass of the long path, whether or not
                // the call below happens.
                as_psmem.WriteU32(c.At + ((uint)(int)(short)((uint)0x0A64)), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + ((uint)(int)(short)((uint)0x0A64)), c.V1);
                c.V1 = as_psmem.ReadU32(c.S4 + ((uint)(int)(short)((uint)0x00A4))); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + ((uint)(int)(short)((uint)0x00A4)), c.V1);
                c.V0 = ((uint)(0x600)); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only when +0xA4 of the 0x80068E98 block equals 0x600 is func_80030940 called,
                // with A0 = 0x80060A64.
                if(((uint)(c.V1) != (uint)(c.V0)))
                {
                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                }
                else
                {
                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A0 = ((uint)0x80060000); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    {
                        var tmp = c.A0; c.A0 = c.A0 + ((uint)(int)(short)((uint)0x0A64)); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((uint)0x0A64)), c.A0, tmp);
                    }
                    c.RA = ((uint)0x8002129C); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80030940(c, m);
                    // A0 is set back from S0 because the callee may change it, and the code below
                    // indexes from A0.
                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                }
                c.A2 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                c.V0 = as_psmem.ReadU32(c.S1 + ((uint)(int)(short)((uint)0x0014))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + ((uint)(int)(short)((uint)0x0014)), c.V0);
                // The word at +0x184 of the object pointed to by A0+0x10 supplies a base offset
                // for the slot choice.
                c.V1 = as_psmem.ReadU32(c.A0 + ((uint)(int)(short)((uint)0x0010))); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + ((uint)(int)(short)((uint)0x0010)), c.V1);
                {
                    var tmp2 = c.V0; var tmp3 = c.S2; c.V0 = tmp2 + tmp3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, tmp2, tmp3);
                }
                c.A1 = as_psmem.ReadU32(c.V0 + ((uint)(int)(short)((uint)0x02E0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + ((uint)(int)(short)((uint)0x02E0)), c.A1);
                c.V1 = as_psmem.ReadU32(c.V1 + ((uint)(int)(short)((uint)0x0184))); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + ((uint)(int)(short)((uint)0x0184)), c.V1);
                {
                    // Slot = 3 × (entry field at +0x2E0) + that base, scaled by 4. For field 2 and
                    // base 1, the slot is 7 and A1 is read from A0 + 0x10 + 28.
                    var tmp = c.A1; c.V0 = c.A1 << ((int)((uint)(1)) & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, unchecked((int)(1)), c.V0, tmp);
                }
                {
                    var tmp2 = c.V0; var tmp3 = c.A1; c.V0 = tmp2 + tmp3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, tmp2, tmp3);
                }
                {
                    var tmp2 = c.V0; var tmp3 = c.V1; c.V0 = tmp2 + tmp3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp2, tmp3);
                }
                {
                    var tmp = c.V0; c.V0 = c.V0 << ((int)((uint)(2)) & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, unchecked((int)(2)), c.V0, tmp);
                }
                {
                    var tmp2 = c.A0; var tmp3 = c.V0; c.V0 = tmp2 + tmp3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, tmp2, tmp3);
                }
                c.A1 = as_psmem.ReadU32(c.V0 + ((uint)(int)(short)((uint)0x0010))); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + ((uint)(int)(short)((uint)0x0010)), c.A1);
                // func_800215E8 receives the func_800142B4 result, the selected word, S5 (0 or the
                // override value) and 0.
                c.A3 = ((uint)0); if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = ((uint)0x800212D8); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800215E8(c, m);
                c.A0 = as_psmem.ReadU32(c.S1 + ((uint)(int)(short)((uint)0x0014))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + ((uint)(int)(short)((uint)0x0014)), c.A0);
                c.A1 = ((uint)(1)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                {
                    // The same entry address as before is rebuilt from S3, and A1 = 1 is passed
                    // with it to func_8001440C.
                    var tmp2 = c.A0; var tmp3 = c.S3; c.A0 = tmp2 + tmp3; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 19, c.A0, tmp2, tmp3);
                }
                c.RA = ((uint)0x800212E8); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001440C(c, m);
                // The long path jumps over the short-path code straight to the shared epilogue.
                goto L3;
                // L2 is reached only when the table scan hits its negative terminator.
                L2:
                c.S0 = ((uint)(1)); if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                goto L0;
            }
            // In the short path A1 still holds 0x80061030, so this zeroes +4 of the structure at
            // [0x80061044] and falls into the epilogue.
            c.V0 = as_psmem.ReadU32(c.A1 + ((uint)(int)(short)((uint)0x0014))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + ((uint)(int)(short)((uint)0x0014)), c.V0);
            as_psmem.WriteU32(c.V0 + ((uint)(int)(short)((uint)0x0004)), ((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + ((uint)(int)(short)((uint)0x0004)), 0);
            // L3 is shared by both paths. Saved registers are restored from the slots written in
            // the prologue.
            L3:
            c.RA = as_psmem.ReadU32(c.SP + ((uint)(int)(short)((uint)0x28))); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + ((uint)(int)(short)((uint)0x28)), c.RA);
            c.S5 = as_psmem.ReadU32(c.SP + ((uint)(int)(short)((uint)0x24))); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + ((uint)(int)(short)((uint)0x24)), c.S5);
            c.S4 = as_psmem.ReadU32(c.SP + ((uint)(int)(short)((uint)0x20))); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + ((uint)(int)(short)((uint)0x20)), c.S4);
            c.S3 = as_psmem.ReadU32(c.SP + ((uint)(int)(short)((uint)0x1C))); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + ((uint)(int)(short)((uint)0x1C)), c.S3);
            c.S2 = as_psmem.ReadU32(c.SP + ((uint)(int)(short)((uint)0x18))); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + ((uint)(int)(short)((uint)0x18)), c.S2);
            c.S1 = as_psmem.ReadU32(c.SP + ((uint)(int)(short)((uint)0x14))); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + ((uint)(int)(short)((uint)0x14)), c.S1);
            c.S0 = as_psmem.ReadU32(c.SP + ((uint)(int)(short)((uint)0x10))); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + ((uint)(int)(short)((uint)0x10)), c.S0);
            // Both paths return 0xFFFFFF01 (-255 as a signed value) in V0.
            c.V0 = ((uint)(0xFFFFFF01)); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // GP+0xB4 is cleared on every return, after the saved registers are back.
            as_psmem.WriteU32(c.GP + ((uint)(int)(short)((uint)0x00B4)), ((uint)(0))); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + ((uint)(int)(short)((uint)0x00B4)), 0);
            {
                // Releases the 48-byte frame, matching the prologue so the caller sees SP
                // unchanged.
                var tmp = c.SP; c.SP = c.SP + ((uint)(48)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, tmp);
            }
        }
    }
}
