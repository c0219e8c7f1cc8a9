/*
 * Stores a slot count and a records-per-slot size as two signed 16-bit values at fixed addresses,
 * builds a table of record pointers from the base address in A0, and then resets every record
 * those pointers cover. The first loop writes one pointer per slot, each 176 times the size
 * further than the last. The second pass reads count and size back from memory instead of from the
 * argument registers. It walks the same table and stores fixed values into the same sixteen fields
 * of each 176-byte record. Both passes share the pointer table at base minus 10256 and the
 * halfwords at base minus 8080 and 8078, so the first must finish before the second reads them.
 * When Pgxp.CpuTracking is on, each register or memory step is followed by a matching PgxpCpu
 * call, so the tracked state keeps step with the CPU context.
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
        /// Takes A0 as the start of the record area, A1 as the slot count and A2 as the number of
        /// records per slot; only the low 16 bits of A1 and A2 are used. It overwrites At, A0 to
        /// A3, V0, V1, T0 and T1 without saving them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SsSetTableSize(CpuContext c, IMemory m)
        {
            // The caller must pass a PSMemory; any other IMemory implementation makes this cast
            // throw InvalidCastException.
            PSMemory mem = (PSMemory)m;
            uint __sp_before__ = c.SP;
            c.SP = unchecked(c.SP + unchecked((uint)-24));
            // The first numeric argument of each PgxpCpu call is the guest register index matching
            // the context field just written: 29 is SP, 5 is A1, 6 is A2, 7 is A3.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __sp_before__);
            // Reinterpreted as uint, this constant equals the 2147942400u used below, so the two
            // halfwords and the pointer table all sit at fixed offsets from one base.
            c.At = unchecked((uint)-2147024896);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The count is stored truncated to 16 bits; the second pass reads it back
            // sign-extended, so a count of 0x8000 or more is negative there and no records are
            // reset.
            mem.WriteU16(unchecked(c.At + unchecked((uint)-8080)), unchecked((ushort)(c.A1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, unchecked(c.At + (uint)-8080), c.A1);
            uint __sll_before__ = c.A1;
            // Shifting left then arithmetically right sign-extends the low halfword, so the loop
            // bound matches the value just stored: A1 = 0x0001FFFF becomes -1 and no pointers are
            // written.
            c.A1 = unchecked(c.A1 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, __sll_before__);
            uint __sra_before__ = c.A1;
            c.A1 = unchecked((uint)(((int)(c.A1)) >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, __sra_before__);
            c.At = unchecked((uint)-2147024896);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Stores the records-per-slot value beside the count; the reset pass rereads it from
            // here for every slot.
            mem.WriteU16(unchecked(c.At + unchecked((uint)-8078)), unchecked((ushort)(c.A2)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, unchecked(c.At + (uint)-8078), c.A2);
            // A count of zero or less skips the table fill; A3 is cleared on both paths, so it
            // holds 0 whichever way the branch goes.
            if (unchecked(((int)(c.A1)) <= (int)(0)))
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            }
            else
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                uint __sll_before_1__ = c.A2;
                // T0 becomes the sign-extended size, the step by which V1 grows after each pointer
                // is written.
                c.V0 = unchecked(c.A2 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, __sll_before_1__);
                uint __sra_before_1__ = unchecked(c.V0);
                c.T0 = unchecked((uint)(((int)(unchecked(c.V0))) >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 2, 16, c.T0, __sra_before_1__);
                // A2 walks the pointer table at base minus 10256, four bytes per slot.
                c.A2 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                uint __addiu_before__ = c.A2;
                c.A2 = unchecked(c.A2 + unchecked((uint)-10256));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -10256, c.A2, __addiu_before__);
                // V1 is the index, counted in records, of the first record of the current slot.
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                do
                {
                    // Gives the runtime a chance to service interrupts once per slot.
                    Interrupts.Poll(c, m);
                    uint __sll_before_2__ = unchecked(c.V1);
                    // These steps compute V1 times 176 without a multiply: V1*2 + V1 = 3V1,
                    // shifted by 2 = 12V1, minus V1 = 11V1, shifted by 4 = 176V1. With size 3,
                    // slot 1 has V1 = 3 and gets A0 + 528.
                    c.V0 = unchecked(c.V1 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __sll_before_2__);
                    uint __addu_before__ = unchecked(c.V0);
                    uint __addu_before_1__ = c.V1;
                    c.V0 = unchecked(((uint)__addu_before__) + ((uint)__addu_before_1__));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __addu_before__, __addu_before_1__);
                    uint __sll_before_3__ = unchecked(c.V0);
                    c.V0 = unchecked(c.V0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __sll_before_3__);
                    uint __subu_before__ = unchecked(c.V0);
                    uint __subu_before_1__ = c.V1;
                    c.V0 = unchecked(((uint)__subu_before__) - ((uint)__subu_before_1__));
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __subu_before__, __subu_before_1__);
                    uint __sll_before_4__ = unchecked(c.V0);
                    c.V0 = unchecked(c.V0 << 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __sll_before_4__);
                    uint __addu_before_2__ = unchecked(c.A0);
                    uint __addu_before_3__ = unchecked(c.V0);
                    c.V0 = unchecked(((uint)__addu_before_2__) + ((uint)__addu_before_3__));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_2__, __addu_before_3__);
                    // table[A3] = A0 + 176 * V1; with count 2 and size 3 the table holds A0 and A0
                    // + 528.
                    mem.WriteU32(c.A2, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                    uint __addiu_before_1__ = c.A2;
                    c.A2 = unchecked(c.A2 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)4, c.A2, __addiu_before_1__);
                    uint __addiu_before_2__ = c.A3;
                    c.A3 = unchecked(c.A3 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, __addiu_before_2__);
                    uint __slt_before__ = c.A3;
                    uint __slt_before_1__ = c.A1;
                    // Stops after count entries; V1 advances by the size only when another entry
                    // follows, and the add after the loop performs the step the break skipped.
                    c.V0 = unchecked(((int)(__slt_before__)) < (int)((int)(__slt_before_1__)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 5, c.V0, __slt_before__, __slt_before_1__);
                    if (c.V0 == 0) break;
                    uint __addu_before_4__ = c.V1;
                    uint __addu_before_5__ = unchecked(c.T0);
                    c.V1 = unchecked(((uint)__addu_before_4__) + ((uint)__addu_before_5__));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, __addu_before_4__, __addu_before_5__);
                } while (true);
                // The trailing add leaves V1 equal to count times size on exit, for example 6 with
                // count 2 and size 3.
                uint __addu_before_6__ = c.V1;
                uint __addu_before_7__ = unchecked(c.T0);
                c.V1 = unchecked(((uint)__addu_before_6__) + ((uint)__addu_before_7__));
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, __addu_before_6__, __addu_before_7__);
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The count is reloaded as a signed halfword instead of reusing A1, so the reset pass
            // is bounded by exactly the 16-bit value stored at entry.
            c.V0 = unchecked((uint)(unchecked((short)(mem.ReadU16(unchecked((uint)(unchecked(c.V0 + unchecked((uint)-8080))))))))) /* lh */;;
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked((uint)(unchecked(c.V0 + unchecked((uint)-8080)))), c.V0);
            // A count of zero or less skips the reset pass entirely; A3 is again cleared on both
            // paths.
            if (unchecked(((int)(c.V0)) <= (int)(0)))
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            }
            else
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                // T0 holds 127, the value written to the halfwords at offsets 88, 90, 92 and 94 of
                // every record.
                c.T0 = 127u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                // T1 walks the pointer table the first loop filled, moving one 4-byte slot per
                // outer iteration.
                c.T1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                uint __addiu_before__ = c.T1;
                c.T1 = unchecked(c.T1 + unchecked((uint)-10256));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, -10256, c.T1, __addiu_before__);
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The size is reread for every slot; a size of zero or less leaves that slot's
                    // records untouched while the outer loop still moves on.
                    c.V0 = unchecked((uint)(unchecked((short)(mem.ReadU16(unchecked((uint)(unchecked(c.V0 + unchecked((uint)-8078))))))))) /* lh */;;
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked((uint)(unchecked(c.V0 + unchecked((uint)-8078)))), c.V0);
                    if (unchecked(((int)(c.V0)) <= (int)(0)))
                    {
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    }
                    else
                    {
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        // A1 holds the address of the current table entry and A0 the byte offset
                        // of the current record inside the slot.
                        c.A1 = c.T1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 9, c.A1);
                        // A0 restarts at 0 for each slot, so record k of a slot is at table[slot]
                        // + 176 * k.
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        do
                        {
                            Interrupts.Poll(c, m);
                            // Each field store reloads the slot pointer from the table rather than
                            // keeping it in a register, forming the record address anew before
                            // every write.
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before__ = c.A0;
                            uint __addu_before_1__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before__) + ((uint)__addu_before_1__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before__, __addu_before_1__);
                            // Per record this loop writes 0 to words 152, 156, 160, 164, 168 and
                            // 172; 0xFF to byte 34 and 0 to byte 35; 0 to halfwords 72, 74, 76 and
                            // 78; and 127 to halfwords 88, 90, 92 and 94. No other bytes of the
                            // 176-byte record are written.
                            mem.WriteU32(unchecked(c.V0 + 152u), 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.V0 + 152u), 0u);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            // Only the low byte of V1 is stored, so the 255 here lands as 0xFF at
                            // offset 34.
                            c.V1 = 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            uint __addu_before_2__ = c.A0;
                            uint __addu_before_3__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_2__) + ((uint)__addu_before_3__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_2__, __addu_before_3__);
                            mem.WriteU8(unchecked(c.V0 + 34u), unchecked((byte)(c.V1)));
                            // Byte stores are reported with InvalidateMem instead of a store
                            // record, so the tracker drops whatever it held for that address.
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.V0 + 34u), c.V1);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before_4__ = c.A0;
                            uint __addu_before_5__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_4__) + ((uint)__addu_before_5__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_4__, __addu_before_5__);
                            mem.WriteU8(unchecked(c.V0 + 35u), unchecked((byte)(unchecked(0))));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.V0 + 35u), 0u);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before_6__ = c.A0;
                            uint __addu_before_7__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_6__) + ((uint)__addu_before_7__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_6__, __addu_before_7__);
                            mem.WriteU16(unchecked(c.V0 + 72u), unchecked((ushort)(unchecked(0))));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.V0 + 72u), 0u);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before_8__ = c.A0;
                            uint __addu_before_9__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_8__) + ((uint)__addu_before_9__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_8__, __addu_before_9__);
                            mem.WriteU16(unchecked(c.V0 + 74u), unchecked((ushort)(unchecked(0))));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.V0 + 74u), 0u);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before_10__ = c.A0;
                            uint __addu_before_11__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_10__) + ((uint)__addu_before_11__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_10__, __addu_before_11__);
                            mem.WriteU32(unchecked(c.V0 + 156u), 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.V0 + 156u), 0u);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before_12__ = c.A0;
                            uint __addu_before_13__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_12__) + ((uint)__addu_before_13__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_12__, __addu_before_13__);
                            mem.WriteU32(unchecked(c.V0 + 160u), 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.V0 + 160u), 0u);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before_14__ = c.A0;
                            uint __addu_before_15__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_14__) + ((uint)__addu_before_15__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_14__, __addu_before_15__);
                            mem.WriteU16(unchecked(c.V0 + 76u), unchecked((ushort)(unchecked(0))));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.V0 + 76u), 0u);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before_16__ = c.A0;
                            uint __addu_before_17__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_16__) + ((uint)__addu_before_17__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_16__, __addu_before_17__);
                            mem.WriteU32(unchecked(c.V0 + 172u), 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.V0 + 172u), 0u);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before_18__ = c.A0;
                            uint __addu_before_19__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_18__) + ((uint)__addu_before_19__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_18__, __addu_before_19__);
                            mem.WriteU32(unchecked(c.V0 + 168u), 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.V0 + 168u), 0u);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before_20__ = c.A0;
                            uint __addu_before_21__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_20__) + ((uint)__addu_before_21__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_20__, __addu_before_21__);
                            mem.WriteU32(unchecked(c.V0 + 164u), 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.V0 + 164u), 0u);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before_22__ = c.A0;
                            uint __addu_before_23__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_22__) + ((uint)__addu_before_23__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_22__, __addu_before_23__);
                            mem.WriteU16(unchecked(c.V0 + 78u), unchecked((ushort)(unchecked(0))));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.V0 + 78u), 0u);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before_24__ = c.A0;
                            uint __addu_before_25__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_24__) + ((uint)__addu_before_25__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_24__, __addu_before_25__);
                            // Offsets 88, 90 and 92 take 127 from T0 here; offset 94 is written
                            // separately after the bound check.
                            mem.WriteU16(unchecked(c.V0 + 88u), unchecked((ushort)(c.T0)));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, unchecked(c.V0 + 88u), c.T0);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addu_before_26__ = c.A0;
                            uint __addu_before_27__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_26__) + ((uint)__addu_before_27__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_26__, __addu_before_27__);
                            mem.WriteU16(unchecked(c.V0 + 90u), unchecked((ushort)(c.T0)));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, unchecked(c.V0 + 90u), c.T0);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint __addiu_before_1__ = c.A2;
                            // A2 counts records done in this slot and is incremented before the
                            // bound check below.
                            c.A2 = unchecked(c.A2 + 1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, __addiu_before_1__);
                            uint __addu_before_28__ = c.A0;
                            uint __addu_before_29__ = c.V0;
                            c.V0 = unchecked(((uint)__addu_before_28__) + ((uint)__addu_before_29__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __addu_before_28__, __addu_before_29__);
                            mem.WriteU16(unchecked(c.V0 + 92u), unchecked((ushort)(c.T0)));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, unchecked(c.V0 + 92u), c.T0);
                            // V1 keeps the current record's address so the offset-94 store can
                            // still reach it after A0 has moved to the next record.
                            c.V1 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // The inner bound is reread from memory on every record, not taken
                            // once per slot.
                            c.V0 = unchecked((uint)(unchecked((short)(mem.ReadU16(unchecked((uint)(unchecked(c.V0 + unchecked((uint)-8078))))))))) /* lh */;;
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked((uint)(unchecked(c.V0 + unchecked((uint)-8078)))), c.V0);
                            uint __addu_before_30__ = c.A0;
                            uint __addu_before_31__ = c.V1;
                            c.V1 = unchecked(((uint)__addu_before_30__) + ((uint)__addu_before_31__));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, __addu_before_30__, __addu_before_31__);
                            uint __addiu_before_2__ = c.A0;
                            // Moves to the next 176-byte record in the slot.
                            c.A0 = unchecked(c.A0 + 176u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)176, c.A0, __addiu_before_2__);
                            uint __slt_before_2__ = c.A2;
                            uint __slt_before_3__ = unchecked(c.V0);
                            // Continues while records done is below the size; the offset-94 store
                            // runs before each continue and once more after the break, so the last
                            // record also gets it.
                            c.V0 = unchecked(((int)(__slt_before_2__)) < (int)((int)(__slt_before_3__)) ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, __slt_before_2__, __slt_before_3__);
                            if (c.V0 == 0) break;
                            mem.WriteU16(unchecked(c.V1 + 94u), unchecked((ushort)(c.T0)));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, unchecked(c.V1 + 94u), c.T0);
                        } while (true);
                        mem.WriteU16(unchecked(c.V1 + 94u), unchecked((ushort)(c.T0)));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(8, unchecked(c.V1 + 94u), c.T0);
                    }
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The outer bound is reread on every slot, like the inner one.
                    c.V0 = unchecked((uint)(unchecked((short)(mem.ReadU16(unchecked((uint)(unchecked(c.V0 + unchecked((uint)-8080))))))))) /* lh */;;
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked((uint)(unchecked(c.V0 + unchecked((uint)-8080)))), c.V0);
                    uint __addiu_before_3__ = c.A3;
                    c.A3 = unchecked(c.A3 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, __addiu_before_3__);
                    uint __slt_before_4__ = c.A3;
                    uint __slt_before_5__ = c.V0;
                    // Continues while slots done is below the count; T1 advances after this check
                    // and once more after the loop, ending one entry past the last slot processed.
                    c.V0 = unchecked(((int)(__slt_before_4__)) < (int)((int)(__slt_before_5__)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 2, c.V0, __slt_before_4__, __slt_before_5__);
                    if (c.V0 == 0) break;
                    uint __addiu_before_4__ = c.T1;
                    c.T1 = unchecked(c.T1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)4, c.T1, __addiu_before_4__);
                } while (true);
                uint __addiu_before_5__ = c.T1;
                c.T1 = unchecked(c.T1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)4, c.T1, __addiu_before_5__);
            }
            uint __addiu_before_6__ = c.SP;
            // Releases the 24-byte frame reserved at entry, restoring SP to its value on entry.
            c.SP = unchecked(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __addiu_before_6__);
            return;
        }
    }
}
