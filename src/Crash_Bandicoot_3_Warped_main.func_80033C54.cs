/*
 * Applies one command word to the records of a table of 80-byte slots and leaves a result in V0,
 * using the emulated CPU context for its inputs: A0 picks which slots are affected, A1 holds three
 * flag bits plus a command index, A2 points at the argument data and A3 is an owner value. After
 * an enable test, a loop starts at a slot index read from GP+0x28C and runs up to slot 23. For
 * each selected slot it sets record flag bits from the top of A1, then jumps through a table
 * indexed 0 to 14 to copy or convert the argument into the record. Cases that fill the stack block
 * at SP+0x10 lead to a SpuSetVoiceAttr_main call for that slot's voice bit. A non-negative
 * selector stops after the first processed slot and returns 0, or -1 when nothing matched; a
 * negative one visits every slot and returns 0, and some cases return a query result instead.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Register roles on entry: A0 is the selector (kept in S2), A1 the command word (S6), A2
        /// the argument pointer (S1) and A3 the owner value (FP). Most register and memory steps
        /// are mirrored into PgxpCpu while Pgxp.CpuTracking is on. The result is left in V0, and
        /// the callee-saved registers are put back by RestoreFrame on the exits that call it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80033C54(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory makes
            // this line throw InvalidCastException.
            var mem = (PSMemory)m;
            // Builds the address 0x80070000 - 28900 = 0x80068F1C in two steps and reads the global
            // word there; its bit 0x1000 is only tested after the registers have been saved.
            c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 28900u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28900u, c.V0);
            // Opens a 200-byte frame. The callee-saved registers go in its top 0x28 bytes (SP+0xA0
            // to SP+0xC4), and the space below holds locals: the attribute block at SP+0x10,
            // copies of the argument vector at SP+0x78 and SP+0x88, and the jump-table offset at
            // SP+0x98.
            uint __t0 = c.SP; c.SP = c.SP - 0xc8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-200), c.SP, __t0);
            // Each callee-saved register is stored before it is overwritten with an argument, so
            // RestoreFrame can hand the caller's values back on every exit that goes through it.
            mem.WriteU32(c.SP + 0xa8u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0xa8u, c.S2);
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 0xb8u, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0xb8u, c.S6);
            c.S6 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
            mem.WriteU32(c.SP + 0xa4u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0xa4u, c.S1);
            c.S1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            mem.WriteU32(c.SP + 0xc0u, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0xc0u, c.FP);
            c.FP = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 7, c.FP);
            // RA has to be saved because the nested calls below (func_8003328C, func_800202CC,
            // func_800142B4, func_80033000, SpuSetVoiceAttr_main) overwrite c.RA with their return
            // addresses.
            mem.WriteU32(c.SP + 0xc4u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0xc4u, c.RA);
            mem.WriteU32(c.SP + 0xbcu, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0xbcu, c.S7);
            mem.WriteU32(c.SP + 0xb4u, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0xb4u, c.S5);
            mem.WriteU32(c.SP + 0xb0u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0xb0u, c.S4);
            mem.WriteU32(c.SP + 0xacu, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0xacu, c.S3);
            // When global bit 0x1000 is set, the owner is not examined and processing goes on.
            // When it is clear, the owner's word at FP+0x100 must have bit 0x40000 set.
            var t0 = c.V0; c.V0 = c.V0 & 0x1000u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4096, c.V0, t0);
            if (c.V0 != 0u)
            {
                // S0 is saved on both paths; it only becomes the current record pointer inside the
                // slot loop.
                mem.WriteU32(c.SP + 0xa0u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0xa0u, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + 0xa0u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0xa0u, c.S0);
                // This path dereferences FP, so here A3 must point at readable memory. With the
                // global bit set, FP is only used as a value to compare against each slot's owner
                // field.
                c.V0 = mem.ReadU32(c.FP + 0x100u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 0x100u, c.V0);
                c.V1 = 0x40000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                var flags = c.V0;
                var mask = c.V1;
                c.V0 = flags & mask; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, flags, mask);
                // Owner not enabled: the method returns 0 without visiting any slot.
                if (c.V0 == 0u)
                {
                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    RestoreFrame();
                    return;
                }
                c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            var selector = c.S2;
            // A signed compare: selectors below -98 are rejected with result 0, while -98 and
            // everything above go on. For example, A0 = -99 gives V0 = 1 and an early return, and
            // A0 = -2 passes.
            c.V0 = (int)c.S2 < -98 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, -98, c.V0, selector);
            if (c.V0 != 0u)
            {
                c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                RestoreFrame();
                return;
            }
            c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // S3 is the first slot index, taken from GP+0x28C, so slots before it are never
            // visited. It stays the current slot number for the whole loop and later gives the
            // voice bit written at SP+0x10.
            c.S3 = mem.ReadU32(c.GP + 0x28cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.GP + 0x28cu, c.S3);
            c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var i = c.V1;
            // V1 = 0x80070000 - 14376 = 0x8006C7D8, the base that the slot offset is added to
            // below.
            c.V1 = c.V1 - 14376u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-14376), c.V1, i);
            var u2 = c.S3;
            // S5 = base + S3*80, computed as ((S3 << 2) + S3) << 4. For example, S3 = 3 gives 12,
            // then 15, then 240, so S5 = base + 240.
            c.V0 = c.S3 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, u2);
            var u3 = c.V0;
            var u4 = c.S3;
            c.V0 = u3 + u4; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, u3, u4);
            var u5 = c.V0;
            c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, u5);
            var u6 = c.V0;
            var u7 = c.V1;
            c.S5 = u6 + u7; if (Pgxp.CpuTracking) PgxpCpu.Add(21, 2, 3, c.S5, u6, u7);
            var u8 = c.S3;
            // If the starting index is already 24 or more, the loop is skipped entirely and
            // control goes to the final result: -1 for a non-negative selector, 0 for a negative
            // one.
            c.V0 = (int)c.S3 < 24 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)24, c.V0, u8);
            if (c.V0 == 0u)
            {
                c.V0 = 0x0fff0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x0fff0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var t1 = c.V0;
                // The mask 0x0FFFFFFF keeps the low 28 bits of the command word as the case index
                // S7. Bits 31, 30 and 29 are flags applied to each record. Example: A1 =
                // 0xC0000003 gives S7 = 3 with bits 31 and 30 set.
                c.V0 = c.V0 | 0xffffu; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, t1);
                var t2 = c.S6;
                var t3 = c.V0;
                c.S7 = t2 & t3; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(23, 22, 2, c.S7, t2, t3);
                var t4 = c.S7;
                // The byte offset into the jump table (index * 4) is computed once and parked at
                // SP+0x98, because T0 and T1 are reused by the cases and calls. For example, S7 =
                // 3 gives 12.
                c.T0 = c.S7 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 23, 2, c.T0, t4);
                mem.WriteU32(c.SP + 0x98u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x98u, c.T0);
                var t5 = c.S5;
                // S4 = S5 + 16 and both advance by 80 per slot. So S4 - 4 is the slot's word at
                // +12 (the owner field), and S4 + 0x14 is the slot's word at +0x24.
                c.S4 = c.S5 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 21, (short)16, c.S4, t5);
                while (true)
                {
                    // Interrupts get one poll at the top of each slot visit, before the selection
                    // test.
                    Interrupts.Poll(c, m);
                    // selected and checkOwner encode the selector rule. 0 picks a fixed record on
                    // the first slot visited. -2 picks every slot. -1 picks slots whose word at
                    // +12 equals FP. Any other value picks slots whose first word equals the
                    // selector.
                    bool selected = true;
                    bool checkOwner = false;
                    if (c.S2 == 0u)
                    {
                        c.V0 = 0xfffffffeu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0xfffffffeu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.S2 == c.V0)
                        {
                            c.V0 = 0xffffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 0xffffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Only a selector of exactly -1 (0xFFFFFFFF) switches to owner
                            // matching; other values fall through to the slot id compare.
                            checkOwner = c.S2 == c.V0;
                            if (!checkOwner)
                            {
                                // Compares the slot's first word, its id, with the selector. A
                                // negative id between -98 and -3 can match as well, and then the
                                // loop keeps going after processing it.
                                c.V0 = mem.ReadU32(c.S5); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0);
                                selected = c.V0 == c.S2;
                            }
                        }
                    }
                    // For selector -1 this confirms checkOwner. For 0, -2 or an id match it leaves
                    // checkOwner false, so no owner test follows.
                    if (selected && !checkOwner)
                    {
                        c.V0 = 0xffffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        checkOwner = c.S2 == c.V0;
                    }
                    if (selected && checkOwner)
                    {
                        // S4 - 4 is slot offset +12; the slot is taken only when that word equals
                        // the owner value in FP.
                        c.V0 = mem.ReadU32(c.S4 - 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 - 4u, c.V0);
                        selected = c.V0 == c.FP;
                    }
                    if (selected)
                    {
                        // For a nonzero selector the record starts 4 bytes into the slot. Selector
                        // 0 works instead on one fixed record at 0x80070000 - 12424 = 0x8006CF78,
                        // whatever slot the loop is on.
                        if (c.S2 != 0u)
                        {
                            var t6 = c.S5;
                            c.S0 = c.S5 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 21, (short)4, c.S0, t6);
                        }
                        else
                        {
                            var t7 = c.S5;
                            c.S0 = c.S5 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 21, (short)4, c.S0, t7);
                            c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            var t8 = c.V0;
                            c.S0 = c.V0 - 12424u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-12424), c.S0, t8);
                        }
                        if (c.S2 != 0u)
                        {
                            // For a nonzero selector, bit 3 of the record's flag word must be set
                            // or the slot is skipped. Selector 0's fixed record is not tested.
                            c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                            var t9 = c.V0;
                            c.V0 = c.V0 >> 3; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, t9);
                            var t10 = c.V0;
                            c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t10);
                            selected = c.V0 != 0u;
                        }
                    }
                    if (selected)
                    {
                        // Bit 31 of A1 sets bit 0 of the record flags, bit 30 sets bit 1 and bit
                        // 29 sets bit 2. These three bits are only set here, never cleared.
                        // Example: A1 = 0xA0000005 sets bits 0 and 2 and runs case index 5.
                        if ((int)c.S6 >= 0)
                        {
                            c.V0 = 0x40000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 0x40000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                            var t11 = c.V0;
                            c.V0 = c.V0 | 1u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, t11);
                            mem.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                            c.V0 = 0x40000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        var t12 = c.S6;
                        var t13 = c.V0;
                        c.V0 = t12 & t13; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 22, 2, c.V0, t12, t13);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 0x20000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            // Because record bit 2 is set here before the switch, a command with
                            // A1 bit 29 set always takes the bit-2 branches of the cases that test
                            // it.
                            c.V0 = 0x20000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                            var t14 = c.V0;
                            c.V0 = c.V0 | 2u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2, c.V0, t14);
                            mem.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                            c.V0 = 0x20000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        var t15 = c.S6;
                        var t16 = c.V0;
                        c.V0 = t15 & t16; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 22, 2, c.V0, t15, t16);
                        if (c.V0 == 0u)
                        {
                            var t17 = c.S7;
                            // The index compare is unsigned. An index of 15 or more runs no case:
                            // SP+0x14 is zeroed, no attribute call follows, and the slot only
                            // receives the flag bits.
                            c.V0 = c.S7 < 15u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 23, 15, c.V0, t17);
                        }
                        else
                        {
                            var t18 = c.S7;
                            c.V0 = c.S7 < 15u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 23, 15, c.V0, t18);
                            c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                            var t19 = c.V0;
                            c.V0 = c.V0 | 4u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 4, c.V0, t19);
                            mem.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                            var t20 = c.S7;
                            c.V0 = c.S7 < 15u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 23, 15, c.V0, t20);
                        }
                        if (c.V0 == 0u)
                        {
                            // SP+0x14 is cleared for every dispatch. A case that does not set it
                            // therefore causes no SpuSetVoiceAttr_main call for this slot.
                            mem.WriteU32(c.SP + 0x14u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0u);
                        }
                        else
                        {
                            mem.WriteU32(c.SP + 0x14u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0u);
                            c.V0 = 0x80010000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.T1 = mem.ReadU32(c.SP + 0x98u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x98u, c.T1);
                            var t21 = c.V0;
                            // Table base 0x80010000 + 1548 = 0x8001060C. The entry used is the
                            // word at base + index*4; index 3, for instance, reads the word at
                            // 0x80010618.
                            c.V0 = c.V0 + 1548u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1548, c.V0, t21);
                            var t22 = c.T1;
                            var t23 = c.V0;
                            c.V0 = t22 + t23; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 2, c.V0, t22, t23);
                            c.V0 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                            var target = c.V0;
                            // The address read from the table chooses the case body. Several cases
                            // share code through adjacent entry addresses, which is why some
                            // labels are grouped and tested again inside.
                            switch (target)
                            {
                                case 0x80033E1Cu:
                                    // Bit 2 of the record flags picks between the branch that sets
                                    // a target and step, and the branch that writes the value
                                    // directly at +0x1A.
                                    c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                                    var t24 = c.V0;
                                    c.V0 = c.V0 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, t24);
                                    var t25 = c.V0;
                                    c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t25);
                                    if (c.V0 != 0u)
                                    {
                                        // The signed halfword at GP+0x278 times the argument word
                                        // at S1 forms a 64-bit product. Only its low 32 bits (LO)
                                        // are used below.
                                        c.V1 = (uint)(short)mem.ReadU16(c.GP + 0x278u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.GP + 0x278u, c.V1);
                                        c.V0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                        var t26 = c.V0;
                                        var t27 = c.V1;
                                        long product1 = (long)(int)t26 * (long)(int)t27;
                                        c.LO = (uint)product1;
                                        c.HI = (uint)(product1 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t26, t27, true);
                                        // The divisor at GP+0x188 is copied into the record at
                                        // +0x3C. Case 0x8003416C stores this word and turns 0 into
                                        // 1.
                                        c.A0 = mem.ReadU32(c.GP + 0x188u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x188u, c.A0);
                                        mem.WriteU32(c.S0 + 0x3cu, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 0x3cu, c.A0);
                                        c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                                        var t28 = c.T0;
                                        // A logical shift by 14; the halfword store then keeps 16
                                        // bits. Example: 8192 * 4096 = 33554432, and >> 14 gives
                                        // 2048.
                                        c.V0 = c.T0 >> 14; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 14, c.V0, t28);
                                        if (c.S2 == 0u)
                                        {
                                            // With selector 0 only the target at +0x38 is written;
                                            // no step is computed for the fixed record.
                                            mem.WriteU16(c.S0 + 0x38u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x38u, c.V0);
                                        }
                                        else
                                        {
                                            mem.WriteU16(c.S0 + 0x38u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x38u, c.V0);
                                            // Step = (target at +0x38 - current at +0x1A) /
                                            // divisor, using signed halfwords, and stored at
                                            // +0x40. Example: (2048 - 1024) / 4 = 256.
                                            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x38u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x38u, c.V0);
                                            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x1au); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x1au, c.V1);
                                            var t29 = c.V0;
                                            var t30 = c.V1;
                                            c.V0 = t29 - t30; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t29, t30);
                                            var t31 = c.V0;
                                            var t32 = c.A0;
                                            // Emulates signed divide. A zero divisor leaves LO and
                                            // HI as they were, and Bios.Break is raised after.
                                            // int.MinValue / -1 is special-cased to LO 0x80000000,
                                            // HI 0, because C# would throw OverflowException
                                            // there.
                                            if (t32 != 0u)
                                            {
                                                if (t31 == 0x80000000u && t32 == 0xffffffffu)
                                                {
                                                    c.LO = 0x80000000u;
                                                    c.HI = 0u;
                                                }
                                                else
                                                {
                                                    c.LO = (uint)((int)t31 / (int)t32);
                                                    c.HI = (uint)((int)t31 % (int)t32);
                                                }
                                            }
                                            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 4, c.HI, c.LO, t31, t32, true);
                                            // The divide-error checks come after the division:
                                            // Break on a zero divisor, and on -1 with dividend
                                            // 0x80000000.
                                            if (c.A0 == 0u) Bios.Break(c, m);
                                            c.At = 0xffffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                            if (c.A0 != c.At)
                                            {
                                                c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                            }
                                            else
                                            {
                                                c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                                if (c.V0 == c.At) Bios.Break(c, m);
                                            }
                                            c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                                            mem.WriteU32(c.S0 + 0x40u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x40u, c.V0);
                                        }
                                        c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                                        var t33 = c.V0;
                                        // Bit 6 (64) of the record flags is set once the target,
                                        // divisor and step have been stored.
                                        c.V0 = c.V0 | 64u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, t33);
                                        mem.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                                        break;
                                    }
                                    // Bit 2 clear: the same scaled product goes straight into the
                                    // record's value at +0x1A.
                                    c.V1 = (uint)(short)mem.ReadU16(c.GP + 0x278u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.GP + 0x278u, c.V1);
                                    c.V0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                    var t34 = c.V0;
                                    var t35 = c.V1;
                                    long product2 = (long)(int)t34 * (long)(int)t35;
                                    c.LO = (uint)product2;
                                    c.HI = (uint)(product2 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t34, t35, true);
                                    c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                                    var t36 = c.T0;
                                    c.V0 = c.T0 >> 14; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 14, c.V0, t36);
                                    if (c.S2 == 0u)
                                    {
                                        mem.WriteU16(c.S0 + 0x1au, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x1au, c.V0);
                                        break;
                                    }
                                    mem.WriteU16(c.S0 + 0x1au, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x1au, c.V0);
                                    // SP+0x14 was zeroed before dispatch, so OR-ing 3 leaves it at
                                    // 3; that nonzero mask triggers the attribute call after the
                                    // switch.
                                    c.V0 = mem.ReadU32(c.SP + 0x14u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x14u, c.V0);
                                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    var t37 = c.V0;
                                    c.V0 = c.V0 | 3u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 3, c.V0, t37);
                                    mem.WriteU32(c.SP + 0x14u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14u, c.V0);
                                    // func_8003328C receives the record in A0, the record's +32
                                    // area in A1 and the signed halfword just written at +0x1A in
                                    // A2.
                                    c.A2 = (uint)(short)mem.ReadU16(c.A0 + 0x1au); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0 + 0x1au, c.A2);
                                    var t38 = c.A0;
                                    c.A1 = c.A0 + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, (short)32, c.A1, t38);
                                    c.RA = 0x80033EF4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_8003328C(c, m);
                                    c.T1 = mem.ReadWordLeft(c.T1, c.V0 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                                    c.T1 = mem.ReadWordRight(c.T1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                                    mem.WriteWordLeft(c.SP + 0x1bu, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1bu, c.T1);
                                    mem.WriteWordRight(c.SP + 0x18u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x18u, c.T1);
                                    break;
                                case 0x80033F10u:
                                    // Same bit-2 split as the case above, but for the halfword at
                                    // +0x1E and the record fields +0x3A, +0x44 and +0x48.
                                    c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                                    var t39 = c.V0;
                                    c.V0 = c.V0 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, t39);
                                    var t40 = c.V0;
                                    c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t40);
                                    if (c.V0 != 0u)
                                    {
                                        // ReadU16 is not sign-extended, and the AND with 0xFFFF
                                        // keeps A0 to 16 bits. The step is (new - current at
                                        // +0x1E) / divisor, which is signed after the subtraction.
                                        // Example: (3000 - 1000) / 8 = 250.
                                        c.V0 = mem.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
                                        mem.WriteU16(c.S0 + 0x3au, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x3au, c.V0);
                                        var t41 = c.V0;
                                        c.A0 = c.V0 & 0xffffu; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 65535, c.A0, t41);
                                        c.V0 = mem.ReadU16(c.S0 + 0x1eu); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x1eu, c.V0);
                                        c.V1 = mem.ReadU32(c.GP + 0x188u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x188u, c.V1);
                                        var t42 = c.A0;
                                        var t43 = c.V0;
                                        c.A0 = t42 - t43; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, t42, t43);
                                        var t44 = c.A0;
                                        var t45 = c.V1;
                                        if (t45 != 0u)
                                        {
                                            if (t44 == 0x80000000u && t45 == 0xffffffffu)
                                            {
                                                c.LO = 0x80000000u;
                                                c.HI = 0u;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int)t44 / (int)t45);
                                                c.HI = (uint)((int)t44 % (int)t45);
                                            }
                                        }
                                        if (Pgxp.CpuTracking) PgxpCpu.Div(4, 3, c.HI, c.LO, t44, t45, true);
                                        if (c.V1 == 0u) Bios.Break(c, m);
                                        c.At = 0xffffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                        if (c.V1 != c.At)
                                        {
                                            c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                        }
                                        else
                                        {
                                            c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                            if (c.A0 == c.At) Bios.Break(c, m);
                                        }
                                        c.A0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                                        c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                                        // Stores the divisor at +0x44, sets flag bit 7 (128) and
                                        // the quotient at +0x48. The flag word is read before the
                                        // store and written back after it.
                                        mem.WriteU32(c.S0 + 0x44u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x44u, c.V1);
                                        var t46 = c.V0;
                                        c.V0 = c.V0 | 128u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 128, c.V0, t46);
                                        mem.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                                        mem.WriteU32(c.S0 + 0x48u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 0x48u, c.A0);
                                        break;
                                    }
                                    // Bit 2 clear: the halfword argument is written directly as
                                    // the record's value at +0x1E.
                                    c.V0 = mem.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
                                    if (c.S2 == 0u)
                                    {
                                        mem.WriteU16(c.S0 + 0x1eu, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x1eu, c.V0);
                                        break;
                                    }
                                    mem.WriteU16(c.S0 + 0x1eu, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x1eu, c.V0);
                                    // Here SP+0x14 becomes exactly 16, replacing the cleared value
                                    // rather than OR-ing into it.
                                    c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    mem.WriteU32(c.SP + 0x14u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14u, c.V0);
                                    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V1 = mem.ReadU16(c.S0 + 0x1eu); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x1eu, c.V1);
                                    // The multiplier is the global word at 0x80070000 - 28492 =
                                    // 0x800690B4.
                                    c.V0 = mem.ReadU32(c.V0 - 28492u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28492u, c.V0);
                                    var t47 = c.V1;
                                    var t48 = c.V0;
                                    long product3 = (long)(int)t47 * (long)(int)t48;
                                    c.LO = (uint)product3;
                                    c.HI = (uint)(product3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, t47, t48, true);
                                    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                                    // Adding 4095 before the arithmetic shift makes negative
                                    // products divide by 4096 rounding toward zero. Example: -4097
                                    // becomes -2, and >> 12 gives -1; without the bias, -4097 >>
                                    // 12 would give -2.
                                    if ((int)c.V0 < 0)
                                    {
                                        var t49 = c.V0;
                                        c.V0 = c.V0 + 4095u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4095, c.V0, t49);
                                    }
                                    var t50 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, t50);
                                    // The scaled result goes into the attribute block at SP+0x24,
                                    // which is passed to SpuSetVoiceAttr_main after the switch.
                                    mem.WriteU16(c.SP + 0x24u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x24u, c.V0);
                                    break;
                                case 0x80033FCCu:
                                case 0x80033FF4u:
                                    // Entry 0x80033FCC copies the three argument words to SP+0x78
                                    // and calls func_800202CC with that copy in A0, S1 in A1 and 1
                                    // in A2, then continues into the 0x80033FF4 body. A table
                                    // entry of 0x80033FF4 skips that call.
                                    if (target == 0x80033FCCu)
                                    {
                                        c.T0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1, c.T0);
                                        c.T1 = mem.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S1 + 4u, c.T1);
                                        c.T2 = mem.ReadU32(c.S1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S1 + 8u, c.T2);
                                        mem.WriteU32(c.SP + 0x78u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x78u, c.T0);
                                        mem.WriteU32(c.SP + 0x7cu, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x7cu, c.T1);
                                        mem.WriteU32(c.SP + 0x80u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x80u, c.T2);
                                        var t51 = c.SP;
                                        c.A0 = c.SP + 0x78u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)120, c.A0, t51);
                                        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                        c.A2 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                        c.RA = 0x80033FF4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_800202CC(c, m);
                                    }
                                    // The three words at S1 are read again after the possible
                                    // call, so the copy at SP+0x88 and the record fields below
                                    // take whatever S1 holds at that point.
                                    c.T0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1, c.T0);
                                    c.T1 = mem.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S1 + 4u, c.T1);
                                    c.T2 = mem.ReadU32(c.S1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S1 + 8u, c.T2);
                                    mem.WriteU32(c.SP + 0x88u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x88u, c.T0);
                                    mem.WriteU32(c.SP + 0x8cu, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x8cu, c.T1);
                                    mem.WriteU32(c.SP + 0x90u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x90u, c.T2);
                                    c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                                    var t52 = c.V0;
                                    c.V0 = c.V0 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, t52);
                                    var t53 = c.V0;
                                    c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t53);
                                    // With record bit 2 set, the case ends after the stack copy:
                                    // the record is not updated and SP+0x14 stays 0.
                                    if (c.V0 != 0u) break;
                                    c.T0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1, c.T0);
                                    c.T1 = mem.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S1 + 4u, c.T1);
                                    c.T2 = mem.ReadU32(c.S1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S1 + 8u, c.T2);
                                    // Stores the three-word vector into the record at +0x20 to
                                    // +0x28.
                                    mem.WriteU32(c.S0 + 0x20u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 0x20u, c.T0);
                                    mem.WriteU32(c.S0 + 0x24u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0 + 0x24u, c.T1);
                                    mem.WriteU32(c.S0 + 0x28u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S0 + 0x28u, c.T2);
                                    if (c.S2 == 0u)
                                    {
                                        var t54 = c.S0;
                                        c.A1 = c.S0 + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)32, c.A1, t54);
                                        break;
                                    }
                                    var t55 = c.S0;
                                    c.A1 = c.S0 + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)32, c.A1, t55);
                                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.T0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1, c.T0);
                                    c.T1 = mem.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S1 + 4u, c.T1);
                                    c.T2 = mem.ReadU32(c.S1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S1 + 8u, c.T2);
                                    mem.WriteU32(c.S4 + 0x14u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S4 + 0x14u, c.T0);
                                    mem.WriteU32(c.S4 + 0x18u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S4 + 0x18u, c.T1);
                                    mem.WriteU32(c.S4 + 0x1cu, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S4 + 0x1cu, c.T2);
                                    // SP+0x14 = 3 so the attribute call runs. func_8003328C gets
                                    // the record in A0, record + 32 in A1 and the signed halfword
                                    // at +0x1A in A2.
                                    mem.WriteU32(c.SP + 0x14u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14u, c.V0);
                                    c.A2 = (uint)(short)mem.ReadU16(c.A0 + 0x1au); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0 + 0x1au, c.A2);
                                    c.RA = 0x80034074u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_8003328C(c, m);
                                    c.T0 = mem.ReadWordLeft(c.T0, c.V0 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                    c.T0 = mem.ReadWordRight(c.T0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                    mem.WriteWordLeft(c.SP + 0x1bu, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1bu, c.T0);
                                    mem.WriteWordRight(c.SP + 0x18u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x18u, c.T0);
                                    break;
                                case 0x80034090u:
                                    // Copies one byte of argument into the record at +0x18; no
                                    // attribute call follows.
                                    c.V0 = mem.ReadU8(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    mem.WriteU8(c.S0 + 0x18u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x18u, c.V0);
                                    break;
                                case 0x8003409Cu:
                                    // Stores the argument word at record +0x8. Case 0x800340A8
                                    // later reads that word as an address and loads fields at
                                    // +0xDC and +0xE0 through it.
                                    c.V0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                    mem.WriteU32(c.S0 + 0x8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x8u, c.V0);
                                    break;
                                case 0x800340A8u:
                                    // A query case that returns directly with a result in V0. An
                                    // argument word of exactly 256 takes a flag test; any other
                                    // value goes through func_800142B4.
                                    c.V1 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                                    c.V0 = 256u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 == c.V0)
                                    {
                                        c.A0 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                        Interrupts.Poll(c, m);
                                        // Returns 1 when bits 4 and 18 of the record flags (mask
                                        // 0x40010) are both clear, otherwise 0.
                                        c.V1 = 0x40000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                        c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                                        var t56 = c.V1;
                                        c.V1 = c.V1 | 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 16, c.V1, t56);
                                        var t57 = c.V0;
                                        var t58 = c.V1;
                                        c.V0 = t57 & t58; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t57, t58);
                                        var t59 = c.V0;
                                        c.V0 = c.V0 < 1u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, t59);
                                        RestoreFrame();
                                        return;
                                    }
                                    c.A0 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                    c.A1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                    c.RA = 0x800340C4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // func_800142B4 is called with S4 (slot + 16), 1 and 0; its
                                    // result in V0 becomes A0 for the checks below.
                                    func_800142B4(c, m);
                                    c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                                    var t60 = c.A0;
                                    // Only results below -254, taken as signed, go on; anything
                                    // from -254 up returns 0. A value with bit 31 set, such as
                                    // 0x80100000, counts as below -254.
                                    c.V0 = (int)c.A0 < -254 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)(-254), c.V0, t60);
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                        RestoreFrame();
                                        return;
                                    }
                                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                    // The word at result + 0xC must be at least 2, otherwise the
                                    // result is 0.
                                    c.V0 = mem.ReadU32(c.A0 + 0xcu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0xcu, c.V0);
                                    var t61 = c.V0;
                                    c.V0 = (int)c.V0 < 2 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, t61);
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                        RestoreFrame();
                                        return;
                                    }
                                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                    // Position = word at +0xDC minus word at +0xE0 of the object
                                    // that record +0x8 points at, plus 2. A negative position
                                    // returns 0.
                                    c.V0 = mem.ReadU32(c.S0 + 0x8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x8u, c.V0);
                                    c.V1 = mem.ReadU32(c.V0 + 0xdcu); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0xdcu, c.V1);
                                    c.V0 = mem.ReadU32(c.V0 + 0xe0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xe0u, c.V0);
                                    c.A0 = mem.ReadU32(c.A0 + 0x14u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x14u, c.A0);
                                    var t62 = c.V1;
                                    var t63 = c.V0;
                                    c.V1 = t62 - t63; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t62, t63);
                                    var t64 = c.V1;
                                    c.V1 = c.V1 + 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2, c.V1, t64);
                                    if ((int)c.V1 < 0)
                                    {
                                        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                        RestoreFrame();
                                        return;
                                    }
                                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                    // The position must also be below the count stored at the
                                    // start of the table that result + 0x14 points at, otherwise 0
                                    // is returned.
                                    c.V0 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                                    var t65 = c.V1;
                                    var t66 = c.V0;
                                    c.V0 = (int)t65 < (int)t66 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, t65, t66);
                                    if (c.V0 == 0u)
                                    {
                                        var t67 = c.V1;
                                        c.V0 = c.V1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, t67);
                                        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                        RestoreFrame();
                                        return;
                                    }
                                    var t68 = c.V1;
                                    // The position is non-negative here, so the sign bit added is
                                    // 0 and the byte index is position / 2. Example: position 5
                                    // reads the byte at table + 4 + 2.
                                    c.V0 = c.V1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, t68);
                                    var t69 = c.V1;
                                    var t70 = c.V0;
                                    c.V0 = t69 + t70; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t69, t70);
                                    var t71 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t71);
                                    var t72 = c.A0;
                                    var t73 = c.V0;
                                    c.V0 = t72 + t73; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t72, t73);
                                    c.A0 = mem.ReadU8(c.V0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    var t74 = c.V1;
                                    c.V0 = c.V1 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, t74);
                                    // Two 4-bit entries per byte: an odd position returns the high
                                    // nibble, an even one the low nibble. Example: byte 0x3A gives
                                    // 3 for position 5 and 10 (0xA) for position 4.
                                    if (c.V0 != 0u)
                                    {
                                        var t75 = c.A0;
                                        c.V0 = c.A0 & 15u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 15, c.V0, t75);
                                        Interrupts.Poll(c, m);
                                        var t76 = c.A0;
                                        c.V0 = c.A0 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 4, c.V0, t76);
                                        RestoreFrame();
                                        return;
                                    }
                                    var t77 = c.A0;
                                    c.V0 = c.A0 & 15u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 15, c.V0, t77);
                                    RestoreFrame();
                                    return;
                                case 0x80034144u:
                                    // S1 is tested as a pointer. When it is nonzero, its word is
                                    // stored at record +0x10. When it is null, the case instead
                                    // returns 1 if the stored word differs from 0x6396347F and 0
                                    // if it equals it.
                                    if (c.S1 == 0u)
                                    {
                                        c.V1 = 0x63960000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    }
                                    else
                                    {
                                        c.V1 = 0x63960000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                        c.V0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                        mem.WriteU32(c.S0 + 0x10u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x10u, c.V0);
                                        break;
                                    }
                                    c.V0 = mem.ReadU32(c.S0 + 0x10u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x10u, c.V0);
                                    var t78 = c.V1;
                                    c.V1 = c.V1 | 0x347fu; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 13439, c.V1, t78);
                                    var t79 = c.V0;
                                    var t80 = c.V1;
                                    c.V0 = t79 ^ t80; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t79, t80);
                                    var t81 = 0u;
                                    var t82 = c.V0;
                                    c.V0 = t81 < t82 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, t81, t82);
                                    RestoreFrame();
                                    return;
                                case 0x8003416Cu:
                                    // Sets the global divisor at GP+0x188 used by cases 0x80033E1C
                                    // and 0x80033F10; a 0 argument is stored as 1 instead.
                                    c.V0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                    mem.WriteU32(c.GP + 0x188u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x188u, c.V0);
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        break;
                                    }
                                    c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    mem.WriteU32(c.GP + 0x188u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x188u, c.V0);
                                    break;
                                case 0x8003418Cu:
                                    // Copies the halfword argument to record +0x1C and sets flag
                                    // bit 4 (16), which case 0x800340A8 tests in its 256 branch.
                                    c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                                    c.V1 = mem.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                                    var t83 = c.V0;
                                    c.V0 = c.V0 | 16u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 16, c.V0, t83);
                                    mem.WriteU16(c.S0 + 0x1cu, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 0x1cu, c.V1);
                                    mem.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                                    break;
                                case 0x800341A4u:
                                case 0x800341F4u:
                                case 0x80034210u:
                                    // All three cases rewrite one field of the record flags from
                                    // the argument word, sharing the final merge and store after
                                    // the if-chain.
                                    if (target == 0x800341A4u)
                                    {
                                        c.A0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                                        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        // An argument of 1 takes the low 4 bits of func_80033000's
                                        // result; any other value uses its own low 4 bits. The 4
                                        // bits move to bits 9 to 12, which the mask 0xFFFFE1FF
                                        // clears first. Example: 5 << 9 = 0xA00.
                                        if (c.A0 != c.V0)
                                        {
                                            c.V0 = 0xffffe1ffu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        }
                                        else
                                        {
                                            c.V0 = 0xffffe1ffu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            c.RA = 0x800341BCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            func_80033000(c, m);
                                            // If func_80033000 leaves RA pointing elsewhere, this
                                            // method returns at once without restoring its frame.
                                            if (c.RA != 0x800341BCu) return;
                                            c.V1 = 0xffffe1ffu; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                            var t84 = c.V0;
                                            c.V0 = c.V0 & 15u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, t84);
                                            c.A0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                                            var t85 = c.V0;
                                            c.V0 = c.V0 << 9; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, t85);
                                            var t86 = c.A0;
                                            var t87 = c.V1;
                                            c.A0 = t86 & t87; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, t86, t87);
                                            var t88 = c.A0;
                                            var t89 = c.V0;
                                            c.A0 = t88 | t89; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, t88, t89);
                                            mem.WriteU32(c.S0, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0, c.A0);
                                            break;
                                        }
                                        c.V1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                                        var t90 = c.V1;
                                        var t91 = c.V0;
                                        c.V1 = t90 & t91; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t90, t91);
                                        var t92 = c.A0;
                                        c.V0 = c.A0 & 15u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 15, c.V0, t92);
                                        var t93 = c.V0;
                                        c.V0 = c.V0 << 9; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, t93);
                                    }
                                    else if (target == 0x800341F4u)
                                    {
                                        // Bit 8 of the argument becomes bit 14 of the flags (<< 6,
                                        // then & 0x4000). Example: argument 0x100 sets bit 14, and
                                        // argument 0 clears it.
                                        c.A0 = 0xffffbfffu; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                        c.V1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                                        c.V0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                        var t94 = c.V1;
                                        var t95 = c.A0;
                                        c.V1 = t94 & t95; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, t94, t95);
                                        var t96 = c.V0;
                                        c.V0 = c.V0 << 6; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, t96);
                                        var t97 = c.V0;
                                        c.V0 = c.V0 & 0x4000u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16384, c.V0, t97);
                                    }
                                    else
                                    {
                                        // Bit 8 of the argument becomes bit 13 of the flags (<< 5,
                                        // then & 0x2000), with bit 13 cleared first.
                                        c.A0 = 0xffffdfffu; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                        c.V1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                                        c.V0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                        var t98 = c.V1;
                                        var t99 = c.A0;
                                        c.V1 = t98 & t99; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, t98, t99);
                                        var t100 = c.V0;
                                        c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, t100);
                                        var t101 = c.V0;
                                        c.V0 = c.V0 & 0x2000u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8192, c.V0, t101);
                                    }
                                    // Merges the new field into the flags, whose old field bits
                                    // were masked off above.
                                    var t102 = c.V1;
                                    var t103 = c.V0;
                                    c.V1 = t102 | t103; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t102, t103);
                                    mem.WriteU32(c.S0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                                    break;
                                case 0x80034234u:
                                    // Copies one byte of argument into the record at +0x19.
                                    c.V0 = mem.ReadU8(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    mem.WriteU8(c.S0 + 0x19u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x19u, c.V0);
                                    break;
                                case 0x80034240u:
                                    // Accepts the command without changing the record; SP+0x14
                                    // stays 0.
                                    break;
                                default:
                                    // Any table address not listed above is handed to the
                                    // dispatcher, and this method returns right after it.
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                            }
                        }
                        // A nonzero attribute mask at SP+0x14 means the case filled the stack
                        // block, so the slot's voice attributes are applied.
                        c.V0 = mem.ReadU32(c.SP + 0x14u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x14u, c.V0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            var t104 = c.S3;
                            var t105 = c.V0;
                            // The voice mask is 1 << slot index, shifted within 0 to 31. Slot 5
                            // gives 0x20, and since the loop stops at slot 23 the bit always fits.
                            c.V0 = t105 << ((int)t104 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)t104 & 31, c.V0, t105);
                            mem.WriteU32(c.SP + 0x10u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
                            var t106 = c.SP;
                            c.A0 = c.SP + 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t106);
                            c.RA = 0x80034260u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // A0 points at the stack block: +0 is the voice mask, +4 the attribute
                            // mask, and fields such as SP+0x18 and SP+0x24 are filled by the
                            // cases.
                            SpuSetVoiceAttr_main(c, m);
                            // Returns at once, without RestoreFrame, if SpuSetVoiceAttr_main
                            // leaves RA at another address.
                            if (c.RA != 0x80034260u) return;
                        }
                        // A non-negative selector (0 or a slot id) is done after its first
                        // processed slot and reports 0. Negative selectors keep scanning.
                        if ((int)c.S2 >= 0)
                        {
                            c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            RestoreFrame();
                            return;
                        }
                        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                    var t107 = c.S3;
                    // Advances the slot number and S4 together; S5 follows below, so all three
                    // stay on the same slot.
                    c.S3 = c.S3 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, t107);
                    var t108 = c.S4;
                    c.S4 = c.S4 + 80u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)80, c.S4, t108);
                    var t109 = c.S3;
                    c.V0 = (int)c.S3 < 24 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)24, c.V0, t109);
                    // Slot 23 is the last one visited; reaching 24 ends the loop.
                    if (c.V0 == 0u) break;
                    var t110 = c.S5;
                    c.S5 = c.S5 + 80u; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)80, c.S5, t110);
                }
                var t111 = c.S5;
                c.S5 = c.S5 + 80u; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)80, c.S5, t111);
            }
            // The loop ran out. A non-negative selector found no slot it could process and gets
            // -1; -1 and -2 (and other negative ids) get 0.
            if ((int)c.S2 >= 0)
            {
                c.V0 = 0xffffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                RestoreFrame();
                return;
            }
            c.V0 = 0xffffffffu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            RestoreFrame();

            // Reloads RA, FP and S0 to S7 from the same frame offsets used at entry, then pops the
            // 200 bytes. It must run with SP still at the frame opened at entry, or the caller's
            // registers come back wrong.
            void RestoreFrame()
            {
                c.RA = mem.ReadU32(c.SP + 0xc4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0xc4u, c.RA);
                c.FP = mem.ReadU32(c.SP + 0xc0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0xc0u, c.FP);
                c.S7 = mem.ReadU32(c.SP + 0xbcu); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0xbcu, c.S7);
                c.S6 = mem.ReadU32(c.SP + 0xb8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0xb8u, c.S6);
                c.S5 = mem.ReadU32(c.SP + 0xb4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0xb4u, c.S5);
                c.S4 = mem.ReadU32(c.SP + 0xb0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0xb0u, c.S4);
                c.S3 = mem.ReadU32(c.SP + 0xacu); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0xacu, c.S3);
                c.S2 = mem.ReadU32(c.SP + 0xa8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0xa8u, c.S2);
                c.S1 = mem.ReadU32(c.SP + 0xa4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0xa4u, c.S1);
                c.S0 = mem.ReadU32(c.SP + 0xa0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0xa0u, c.S0);
                var spBefore = c.SP;
                c.SP = c.SP + 0xc8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)200, c.SP, spBefore);
            }
        }
    }
}
