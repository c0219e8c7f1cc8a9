/*
 * Copies one fixed-layout record into a 32-byte slot of a global table after checking a status
 * byte, and leaves 0 in V0 on success or -1 when the check fails. The first argument,
 * sign-extended from its low 16 bits, indexes a global byte table. Only when that byte equals 1
 * does the routine call _SsVmVSetUp with the sign-extended first two arguments. It then computes
 * the slot from a global byte, the third argument and a global table pointer, and copies selected
 * bytes and halfwords from the record the fourth argument points to. S0, S1 and RA live in a
 * 32-byte stack frame and are restored on both paths, and each register or memory step is followed
 * by a matching PgxpCpu call guarded by Pgxp.CpuTracking.
 */
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SsUtSetVagAtr(CpuContext c, IMemory m)
        {
            // All reads and writes go through the concrete PSMemory type; the cast throws
            // InvalidCastException if m is any other IMemory implementation.
            var ps = (PSMemory)m;

            // Opens a 32-byte stack frame, keeping the old SP only so the PGXP shadow can record
            // the subtraction. S0 sits at +16, S1 at +20 and RA at +24, and the epilogue reads
            // them back from the same offsets, so these three offsets must stay in step.
            uint lbl_800577A0 = c.SP;
            c.SP -= 32U;
            // The PgxpCpu calls take standard register numbers (29 is SP, 17 is S1, 16 is S0, 31
            // is RA) and keep the shadow state in line with c; any change to a step must be
            // matched in the call that follows it.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, lbl_800577A0);
            }
            ps.WriteU32(c.SP + 20U, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, (uint)(c.SP + 20), (uint)c.S1);
            }
            // S1 carries the third argument across the call to _SsVmVSetUp, because argument
            // registers are not preserved across calls; afterwards it becomes part of the slot
            // index.
            c.S1 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 6, (uint)c.S1);
            }
            ps.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, (uint)(c.SP + 16), (uint)c.S0);
            }
            // The shift pair sign-extends the low 16 bits of A0: for A0 = 0x0001FFFF, the left
            // shift gives 0xFFFF0000 and the arithmetic right shift gives 0xFFFFFFFF, that is -1.
            // The result is both the table index below and the first argument to _SsVmVSetUp.
            uint lbl_800577B0 = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 16, (uint)c.A0, lbl_800577B0);
            }
            uint lbl_800577B4 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 16, c.A0, lbl_800577B4);
            }
            // RA must be saved here, because it is overwritten with a fixed value before the call.
            ps.WriteU32(c.SP + 24U, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (uint)(c.SP + 24), (uint)c.RA);
            }
            // This constant is the base for every global this routine touches; all of them sit at
            // negative offsets from it.
            c.At = 2147942400U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, (uint)c.At);
            }
            uint lbl_800577BC = c.At;
            uint lbl_800577C0 = c.A0;
            // The signed value is added directly to the table address at base minus 5992, so
            // callers must keep it within the table; a negative value reads bytes before the table
            // start.
            c.At = lbl_800577BC + lbl_800577C0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(1, 1, 4, (uint)c.At, lbl_800577BC, lbl_800577C0);
            }
            c.V1 = ps.ReadU8(c.At - 5992U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 1U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, 1U);
            }
            // Only a table byte of exactly 1 takes the copy path. Any other value, including 0,
            // skips _SsVmVSetUp and the slot table entirely and returns -1.
            if (c.V1 == c.V0)
            {
                // S0 holds the fourth argument, the source record pointer, across the call,
                // because it is read after _SsVmVSetUp returns.
                c.S0 = c.A3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 7, (uint)c.S0);
                }

                // A1 gets the same 16-bit sign extension as A0 before it is passed as the second
                // argument.
                uint lbl_800577E0 = c.A1;
                c.A1 = c.A1 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 5, 16, (uint)c.A1, lbl_800577E0);
                }
                uint lbl_800577E4 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(5, 5, 16, c.A1, lbl_800577E4);
                }
                // RA is set to a fixed return address before the direct call, so the callee has a
                // link value it can save or use. This method's own RA was saved at SP+24 and is
                // restored in the epilogue.
                c.RA = 2147841232U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, 2147841232U);
                }
                // After this call the routine relies on S0, S1 and SP being unchanged, as the
                // callee-saved convention requires. V1, V0 and A0 are all reloaded before use.
                _SsVmVSetUp(c, m);
                c.V1 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, 2147942400U);
                }
                // A global byte that is multiplied by 16 and added to S1 to form the slot index.
                c.V1 = ps.ReadU8(c.V1 - 6017U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                // V0 is the global pointer to the start of the slot table. It is re-read from base
                // minus 6032 before each byte store, so each store uses whatever that word holds
                // at that moment.
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                // Each byte copy follows the same pattern: load a source byte, re-read the table
                // pointer, add the slot offset, and store at the same offset within the slot.
                c.A0 = ps.ReadU8(c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                // The slot index is S1 plus the byte times 16, cut to signed 16 bits and then
                // multiplied by 32. The shift pair below does both, since shifting left by 16 and
                // arithmetically right by 11 equals a sign extension followed by a left shift of
                // 5.
                uint lbl_80057804 = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 4, (uint)c.V1, lbl_80057804);
                }
                uint lbl_80057808 = c.S1;
                uint lbl_8005780C = c.V1;
                c.V1 = lbl_80057808 + lbl_8005780C;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 17, 3, (uint)c.V1, lbl_80057808, lbl_8005780C);
                }
                // Example: a byte of 1 and S1 = 5 give 5 + 16 = 21, and 21 * 32 = 672, the byte
                // offset of slot 21. A sum of 0xFFFF becomes -1 and gives offset -32.
                uint lbl_80057810 = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 16, (uint)c.V1, lbl_80057810);
                }
                uint lbl_80057814 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, 11, c.V1, lbl_80057814);
                }
                uint lbl_80057818 = c.V1;
                uint lbl_8005781C = c.V0;
                // V1 keeps the slot's byte offset unchanged through all the byte copies. Only at
                // the first halfword copy is it replaced by the absolute slot address.
                c.V0 = lbl_80057818 + lbl_8005781C;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_80057818, lbl_8005781C);
                }
                // Source offsets 0 to 13 go to the same offsets in the slot, one byte at a time.
                ps.WriteU8(c.V0, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                c.A0 = ps.ReadU8(c.S0 + 1U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_80057834 = c.V1;
                uint lbl_80057838 = c.V0;
                c.V0 = lbl_80057834 + lbl_80057838;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_80057834, lbl_80057838);
                }
                // Each following byte uses the same offset k on both sides, and the pointer reload
                // and the add are repeated each time instead of keeping the slot address in a
                // register.
                ps.WriteU8(c.V0 + 1U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 1, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                c.A0 = ps.ReadU8(c.S0 + 2U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_80057854 = c.V1;
                uint lbl_80057858 = c.V0;
                c.V0 = lbl_80057854 + lbl_80057858;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_80057854, lbl_80057858);
                }
                ps.WriteU8(c.V0 + 2U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 2, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                c.A0 = ps.ReadU8(c.S0 + 3U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_80057874 = c.V1;
                uint lbl_80057878 = c.V0;
                c.V0 = lbl_80057874 + lbl_80057878;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_80057874, lbl_80057878);
                }
                ps.WriteU8(c.V0 + 3U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 3, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                c.A0 = ps.ReadU8(c.S0 + 4U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_80057894 = c.V1;
                uint lbl_80057898 = c.V0;
                c.V0 = lbl_80057894 + lbl_80057898;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_80057894, lbl_80057898);
                }
                ps.WriteU8(c.V0 + 4U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 4, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                c.A0 = ps.ReadU8(c.S0 + 5U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_800578B4 = c.V1;
                uint lbl_800578B8 = c.V0;
                c.V0 = lbl_800578B4 + lbl_800578B8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_800578B4, lbl_800578B8);
                }
                ps.WriteU8(c.V0 + 5U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 5, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                // Offset 7 is copied before offset 6. The slot ends up the same either way unless
                // the source record and the slot overlap.
                c.A0 = ps.ReadU8(c.S0 + 7U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_800578D4 = c.V1;
                uint lbl_800578D8 = c.V0;
                c.V0 = lbl_800578D4 + lbl_800578D8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_800578D4, lbl_800578D8);
                }
                ps.WriteU8(c.V0 + 7U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 7, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                c.A0 = ps.ReadU8(c.S0 + 6U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_800578F4 = c.V1;
                uint lbl_800578F8 = c.V0;
                c.V0 = lbl_800578F4 + lbl_800578F8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_800578F4, lbl_800578F8);
                }
                ps.WriteU8(c.V0 + 6U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 6, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                c.A0 = ps.ReadU8(c.S0 + 8U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_80057914 = c.V1;
                uint lbl_80057918 = c.V0;
                c.V0 = lbl_80057914 + lbl_80057918;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_80057914, lbl_80057918);
                }
                ps.WriteU8(c.V0 + 8U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 8, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                c.A0 = ps.ReadU8(c.S0 + 9U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_80057934 = c.V1;
                uint lbl_80057938 = c.V0;
                c.V0 = lbl_80057934 + lbl_80057938;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_80057934, lbl_80057938);
                }
                ps.WriteU8(c.V0 + 9U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 9, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                c.A0 = ps.ReadU8(c.S0 + 10U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_80057954 = c.V1;
                uint lbl_80057958 = c.V0;
                c.V0 = lbl_80057954 + lbl_80057958;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_80057954, lbl_80057958);
                }
                ps.WriteU8(c.V0 + 10U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 10, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                c.A0 = ps.ReadU8(c.S0 + 11U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_80057974 = c.V1;
                uint lbl_80057978 = c.V0;
                c.V0 = lbl_80057974 + lbl_80057978;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_80057974, lbl_80057978);
                }
                ps.WriteU8(c.V0 + 11U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 11, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                c.A0 = ps.ReadU8(c.S0 + 12U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_80057994 = c.V1;
                uint lbl_80057998 = c.V0;
                c.V0 = lbl_80057994 + lbl_80057998;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_80057994, lbl_80057998);
                }
                ps.WriteU8(c.V0 + 12U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 12, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                c.A0 = ps.ReadU8(c.S0 + 13U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint lbl_800579B4 = c.V1;
                uint lbl_800579B8 = c.V0;
                c.V0 = lbl_800579B4 + lbl_800579B8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, (uint)c.V0, lbl_800579B4, lbl_800579B8);
                }
                ps.WriteU8(c.V0 + 13U, (byte)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 13, c.A0);
                }
                c.V0 = 2147942400U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, 2147942400U);
                }
                c.V0 = ps.ReadU32(c.V0 - 6032U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6032U, c.V0);
                }
                // Offsets 14 and 15 are not copied, so the slot keeps whatever it held there. The
                // fields at 16, 18, 20 and 22 are moved as 16-bit halfwords.
                c.A0 = ps.ReadU16(c.S0+ 16U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.S0 + 16, c.A0);
                }
                uint lbl_800579D4 = c.V1;
                uint lbl_800579D8 = c.V0;
                // V1 becomes the absolute slot address here, and the remaining halfword stores
                // reuse it without re-reading the table pointer.
                c.V1 = lbl_800579D4 + lbl_800579D8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 2, (uint)c.V1, lbl_800579D4, lbl_800579D8);
                }
                ps.WriteU16(c.V1 + 16U, (ushort)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(4, c.V1 + 16, (uint)c.A0);
                }
                // ReadU16 zero-extends, and the value is written back through a ushort cast, so
                // exactly the 16 bits read are stored.
                c.V0 = ps.ReadU16(c.S0 + 18U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0 + 18, c.V0);
                }
                ps.WriteU16(c.V1 + 18U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.V1 + 18, (uint)c.V0);
                }
                c.V0 = ps.ReadU16(c.S0 + 20U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0 + 20, c.V0);
                }
                ps.WriteU16(c.V1 + 20U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.V1 + 20, (uint)c.V0);
                }
                c.A0 = ps.ReadU16(c.S0 + 22U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.S0 + 22, c.A0);
                }
                // V0 = 0 is the success result. Setting it before the last store does not affect
                // that store, which writes A0.
                c.V0 = 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, (uint)c.V0);
                }
                ps.WriteU16(c.V1 + 22U, (ushort)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(4, c.V1 + 22, (uint)c.A0);
                }
            }
            else
            {
                c.S0 = c.A3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 7, (uint)c.S0);
                }
                // uint.MaxValue reads as -1 as a signed 32-bit value, the failure code left in V0.
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, (uint)c.V0);
                }
            }

            // Both paths meet here. RA, S1 and S0 come back from the offsets they were saved at,
            // so the caller sees its own values again.
            c.RA = ps.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            }
            c.S1 = ps.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }
            c.S0 = ps.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            // Releases the 32-byte frame, so SP returns to its value on entry, while the result
            // stays in V0.
            uint lbl_80057A10 = c.SP;
            c.SP += 32U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, (uint)c.SP, lbl_80057A10);
            }
            return;
        }
    }
}
