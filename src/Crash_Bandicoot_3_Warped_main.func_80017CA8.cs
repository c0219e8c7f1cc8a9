/*
 * Dispatches on a selector in A1 through a 21-entry word table in emulated memory, acting on the
 * object pointed to by A0 with A2 as an argument, and leaves the result in V0. Selectors of 21 or
 * more return 1 at once. Most table targets forward to another recompiled routine. Two targets
 * form a matched pair on a word cursor kept at offset 188 of the A0 object: one packs nine bytes
 * of a table entry into three words pushed at that cursor, and the other pops those words in
 * reverse and writes the bytes back. Register and memory steps are mirrored to the PGXP tracker
 * when CPU tracking is on, and byte loads and stores only invalidate the tracked values.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using static Recompiled.Crash_Bandicoot_3_Warped_warpscus;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes the object pointer in A0, the selector in A1 and the argument in A2. For targets that
    /// forward to a callee, V0 is whatever that callee left there.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017CA8(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory object passed in is not a PSMemory.
        PSMemory mem = (PSMemory)m;
        // Opens a 24-byte frame and saves RA at SP+16, because the nested calls below overwrite
        // RA. The epilogue restores RA and the frame.
        uint before_0 = c.SP; c.SP -= 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, before_0);
        mem.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // T0 keeps the object pointer because A0 is reused as a call argument in several cases.
        // The cursor cases reach offset 188 through T0.
        c.T0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
        // The compare is unsigned, so any value that would be negative as a signed number also
        // counts as out of range.
        uint before_1 = c.A1; c.V0 = (uint)(c.A1 < 21U ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 21, c.V0, before_1);
        uint before_2, before_3, before_4, after_2, before_5, before_6, before_7, before_8, before_9, before_10, before_11, before_12, before_13, before_14, before_15, before_16, before_17, before_18, before_19, before_20, before_21, before_22, before_23, before_24, before_25, before_26, before_27, before_28, before_29, before_30, before_31, before_32, before_33, before_34, before_35, before_36, before_37, before_38, before_39, before_40, before_41, before_42, before_43, before_44, before_45, before_46, before_47, before_48, before_49, before_50, before_51, before_52, before_53, before_54, before_55, before_56, before_57, before_58, before_59, before_60, before_61, before_62, before_63, before_64, before_65, before_66, before_67, before_68, before_69, before_70, before_71, before_72, before_73, before_74, before_75, before_76, before_77, before_78, before_79, before_80, before_81, before_82, before_83, before_84;
        // V0 == 0 means the selector is 21 or more; no table lookup happens and the result is 1.
        if (c.V0 == 0U)
        {
            // A3 takes the incoming A2 in both branches. The cursor cases overwrite A2, and the
            // forwarding cases pass this saved copy in A0.
            c.A3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.A3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            // Builds the table base from an upper half plus a signed 16-bit offset, as LUI with
            // ADDIU would. Each table entry is a 4-byte target address.
            c.V0 = 2147549184U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            before_2 = c.V0; c.V0 += 792U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(792)), c.V0, before_2);
            // The selector is scaled by 4, so selector 5 reads the word 20 bytes past the table
            // base.
            before_3 = c.A1; c.V1 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, before_3);
            before_4 = c.V1; after_2 = c.V0; c.V1 = before_4 + after_2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, before_4, after_2);
            c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // The loaded word is a code address. Each case matches one known target, which turns
            // the indirect jump into a direct call.
            switch (c.V0)
            {
                case 2147581152U:
                    // Calls func_80071590 with 128 in A0, then forces the result to 1, whatever
                    // the call returned.
                    c.A0 = 128U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // RA is set to the address after the call site, as a jump-and-link would. The
                    // same step comes before each direct call below.
                    c.RA = 2147581160U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80071590(c, m);
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                case 2147581168U:
                    // Passes the original A2 argument as the first argument; the callee's V0
                    // becomes this method's result.
                    c.A0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
                    c.RA = 2147581176U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800717D8(c, m);
                    break;
                case 2147581184U:
                    // No arguments are set up here, so the callee sees A0, A1 and A2 as they
                    // arrived in this method.
                    c.RA = 2147581192U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800718D0(c, m);
                    break;
                case 2147581200U:
                    c.RA = 2147581208U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80071930(c, m);
                    break;
                case 2147581216U:
                    c.RA = 2147581224U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80071974(c, m);
                    break;
                case 2147581232U:
                    c.A0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
                    c.RA = 2147581240U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80071C8C(c, m);
                    break;
                case 2147581248U:
                    c.A0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
                    c.RA = 2147581256U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80072094(c, m);
                    break;
                case 2147581264U:
                    // Reads a pointer from the GP-relative global area. If it is zero, no call is
                    // made and the result is 1.
                    c.V1 = mem.ReadU32(c.GP + 144); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 144, c.V1);
                    if (c.V1 == 0U)
                    {
                        before_5 = c.A3; c.A0 = c.A3 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 7, 3, c.A0, before_5);
                        c.V0 = 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        // This shift-and-add chain multiplies A3 by 1420 without a multiply: 8a,
                        // then 9a, 72a and 71a, then 71a plus 284a gives 355a, and a final shift
                        // by 2 gives 1420a.
                        before_6 = c.A3; c.A0 = c.A3 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 7, 3, c.A0, before_6);
                        before_7 = c.A0; before_8 = c.A3; c.A0 = before_7 + before_8; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 7, c.A0, before_7, before_8);
                        before_9 = c.A0; c.A0 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, before_9);
                        before_10 = c.A0; before_11 = c.A3; c.A0 = before_10 - before_11; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 7, c.A0, before_10, before_11);
                        before_12 = c.A0; c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, before_12);
                        before_13 = c.A0; before_14 = c.V0; c.A0 = before_13 + before_14; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, before_13, before_14);
                        before_15 = c.A0; c.A0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, before_15);
                        // For example, A3 = 2 gives 2840 + 1780 = 4620 bytes past the pointer read
                        // from GP+144.
                        before_16 = c.A0; c.A0 = c.A0 + 1780U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(1780)), c.A0, before_16);
                        before_17 = c.V1; before_18 = c.A0; c.A0 = before_17 + before_18; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, before_17, before_18);
                        // A1 = 0 is the second argument to func_80071ABC. func_800719D8 then runs
                        // with the registers as the first call left them.
                        c.A1 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.RA = 2147581320U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80071ABC(c, m);
                        c.RA = 2147581328U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800719D8(c, m);
                        // Pending interrupts are serviced before the result is set to 0.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                    break;
                case 2147581336U:
                    c.A0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
                    c.RA = 2147581344U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80071D38(c, m);
                    break;
                case 2147581352U:
                    c.A0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
                    c.RA = 2147581360U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80071DA8(c, m);
                    break;
                case 2147581368U:
                    c.A0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
                    c.RA = 2147581376U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80071880(c, m);
                    break;
                case 2147581384U:
                    // Splits A3 into a high part (arithmetic shift right by 8, keeping the sign)
                    // and a low byte used later. For example, A3 = 773 gives high 3 and low 5.
                    before_19 = c.A3; c.V1 = (uint)((int)c.A3 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 8, c.V1, before_19);
                    // The unsigned compare against 40 also sends negative high parts to the
                    // out-of-range path.
                    before_20 = c.V1; c.V0 = (uint)(c.V1 < 40U ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 40, c.V0, before_20);
                    // V0 == 0 means the high part is 40 or more, or negative. In that case three
                    // zero words are pushed in place of entry bytes.
                    if (c.V0 == 0U)
                    {
                        before_21 = c.V1; c.A1 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 3, c.A1, before_21);
                        // Reads the cursor once. Each zero word is stored at the cursor, and the
                        // cursor is rewritten after each store, ending 12 bytes past where it
                        // started.
                        c.V0 = mem.ReadU32(c.T0 + 188); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 188, c.V0);
                        mem.WriteU32(c.V0, 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0U);
                        before_56 = c.V0; c.V0 = c.V0 + 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(4), c.V0, before_56);
                        before_57 = c.V0; c.V1 = c.V0 + 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(4), c.V1, before_57);
                        mem.WriteU32(c.T0 + 188, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 188, c.V0);
                        mem.WriteU32(c.V0, 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0U);
                        mem.WriteU32(c.T0 + 188, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 188, c.V1);
                        mem.WriteU32(c.V0 + 4, 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 4, 0U);
                        before_58 = c.V0; c.V0 = c.V0 + 8U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(8), c.V0, before_58);
                        mem.WriteU32(c.T0 + 188, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 188, c.V0);
                    }
                    else
                    {
                        // The entry address is base + 36 × high + 9 × low, so entries are 9 bytes
                        // long and each step of the high part skips four entries. For high 3 and
                        // low 5, the entry is at base + 153.
                        before_22 = c.V1; c.A1 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 3, c.A1, before_22);
                        before_23 = c.A1; before_24 = c.V1; c.A1 = before_23 + before_24; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, before_23, before_24);
                        before_25 = c.A1; c.A1 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, before_25);
                        before_26 = c.A3; c.V0 = c.A3 & 255U; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 255, c.V0, before_26);
                        before_27 = c.V0; c.V1 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, before_27);
                        before_28 = c.V1; before_29 = c.V0; c.V1 = before_28 + before_29; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, before_28, before_29);
                        // The table base is an upper half minus 20248, the sign-extended ADDIU
                        // form.
                        c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        before_30 = c.V0; c.V0 -= 20248U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-20248)), c.V0, before_30);
                        before_31 = c.V1; before_32 = c.V0; c.V1 = before_31 + before_32; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, before_31, before_32);
                        before_33 = c.A1; before_34 = c.V1; c.A1 = before_33 + before_34; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, before_33, before_34);
                        // A2 holds the current cursor. Three words are pushed in order (bytes 7–8,
                        // then bytes 3–6, then bytes 0–2), and the cursor at T0+188 is rewritten
                        // after each word.
                        c.A2 = mem.ReadU32(c.T0 + 188); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T0 + 188, c.A2);
                        // Byte loads drop PGXP tracking for the destination register instead of
                        // recording a load.
                        c.V0 = mem.ReadU8(c.A1 + 8); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = mem.ReadU8(c.A1 + 7); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        before_35 = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, before_35);
                        before_36 = c.V1; before_37 = c.V0; c.V1 = before_36 | before_37; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, before_36, before_37);
                        // The first word holds byte 7 in bits 0–7 and byte 8 in bits 8–15; its
                        // upper half is zero.
                        mem.WriteU32(c.A2, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2, c.V1);
                        before_38 = c.A2; c.A2 += 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(4), c.A2, before_38);
                        mem.WriteU32(c.T0 + 188, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T0 + 188, c.A2);
                        // The second word packs bytes 3, 4, 5 and 6 from the low bits to the high
                        // bits.
                        c.V1 = mem.ReadU8(c.A1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = mem.ReadU8(c.A1 + 3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A0 = mem.ReadU8(c.A1 + 5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        before_39 = c.V1; c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, before_39);
                        before_40 = c.V0; before_41 = c.V1; c.V0 = before_40 | before_41; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, before_40, before_41);
                        before_42 = c.A0; c.A0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, before_42);
                        c.V1 = mem.ReadU8(c.A1 + 6); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        before_43 = c.V0; before_44 = c.A0; c.V0 = before_43 | before_44; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, before_43, before_44);
                        before_45 = c.V1; c.V1 = c.V1 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, before_45);
                        before_46 = c.V0; before_47 = c.V1; c.V0 = before_46 | before_47; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, before_46, before_47);
                        // A2 was already advanced by 4, so this word lands directly after the
                        // first one.
                        mem.WriteU32(c.A2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                        before_48 = c.A2; c.V0 = c.A2 + 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)(4), c.V0, before_48);
                        mem.WriteU32(c.T0 + 188, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 188, c.V0);
                        // The third word packs bytes 0, 1 and 2, with a zero top byte.
                        c.A0 = mem.ReadU8(c.A1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.V1 = mem.ReadU8(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = mem.ReadU8(c.A1 + 2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        before_49 = c.A0; c.A0 = c.A0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, before_49);
                        before_50 = c.V1; before_51 = c.A0; c.V1 = before_50 | before_51; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, before_50, before_51);
                        before_52 = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, before_52);
                        before_53 = c.V1; before_54 = c.V0; c.V1 = before_53 | before_54; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, before_53, before_54);
                        // It is stored at A2+4 because A2 has so far moved only once. The step
                        // after it adds 8, bringing the total advance to 12.
                        mem.WriteU32(c.A2 + 4, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 4, c.V1);
                        before_55 = c.A2; c.A2 += 8U; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(8), c.A2, before_55);
                        mem.WriteU32(c.T0 + 188, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T0 + 188, c.A2);
                    }
                    // Both branches meet here. The result is the last word pushed: the packed
                    // bytes 0–2, or 0 on the out-of-range path.
                    c.V0 = mem.ReadU32(c.T0 + 188); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 188, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4, c.V0);
                    break;
                case 2147581628U:
                    // This is the pop counterpart. It uses the same high/low split and the same
                    // limit of 40, so a push and a pop with the same A3 pair up.
                    before_59 = c.A3; c.A2 = (uint)((int)c.A3 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 7, 8, c.A2, before_59);
                    before_60 = c.A2; c.V0 = (uint)(c.A2 < 40U ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 6, 40, c.V0, before_60);
                    // On the out-of-range path, the three words are discarded by moving the cursor
                    // back 12 bytes, and no entry bytes are written.
                    if (c.V0 == 0U)
                    {
                        before_61 = c.A2; c.A0 = c.A2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 3, c.A0, before_61);
                        c.V0 = mem.ReadU32(c.T0 + 188); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 188, c.V0);
                        before_84 = c.V0; c.V0 = c.V0 - 12U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-12)), c.V0, before_84);
                        mem.WriteU32(c.T0 + 188, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 188, c.V0);
                    }
                    else
                    {
                        before_62 = c.A2; c.A0 = c.A2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 3, c.A0, before_62);
                        before_63 = c.A0; before_64 = c.A2; c.A0 = before_63 + before_64; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, before_63, before_64);
                        // Each pop reads the cursor, stores cursor − 4, then loads the word at
                        // that lower address. The last word pushed is popped first.
                        c.V1 = mem.ReadU32(c.T0 + 188); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 188, c.V1);
                        before_65 = c.A0; c.A0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, before_65);
                        before_66 = c.V1; c.V0 = c.V1 - 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-4)), c.V0, before_66);
                        mem.WriteU32(c.T0 + 188, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 188, c.V0);
                        before_67 = c.A3; c.V0 = c.A3 & 255U; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 255, c.V0, before_67);
                        // The first popped word restores bytes 0–2, each from a successive 8-bit
                        // field; its top byte is ignored.
                        c.A1 = mem.ReadU32(c.V1 - 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 - 4, c.A1);
                        before_68 = c.V0; c.V1 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, before_68);
                        before_69 = c.V1; before_70 = c.V0; c.V1 = before_69 + before_70; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, before_69, before_70);
                        c.V0 = 2147942400U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        before_71 = c.V0; c.V0 -= 20248U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-20248)), c.V0, before_71);
                        before_72 = c.V1; before_73 = c.V0; c.V1 = before_72 + before_73; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, before_72, before_73);
                        before_74 = c.A0; before_75 = c.V1; c.A0 = before_74 + before_75; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, before_74, before_75);
                        // Byte 1 gets bits 8–15, byte 0 gets bits 0–7, and byte 2 gets bits 16–23.
                        before_76 = c.A1; c.V0 = c.A1 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 8, c.V0, before_76);
                        mem.WriteU8(c.A0 + 1, unchecked((byte)(c.V0))); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 1, c.V0);
                        before_77 = c.A1; c.V0 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 16, c.V0, before_77);
                        mem.WriteU8(c.A0, unchecked((byte)(c.A1))); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A1);
                        mem.WriteU8(c.A0 + 2, unchecked((byte)(c.V0))); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2, c.V0);
                        c.V1 = mem.ReadU32(c.T0 + 188); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 188, c.V1);
                        before_78 = c.V1; c.V0 = c.V1 - 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-4)), c.V0, before_78);
                        mem.WriteU32(c.T0 + 188, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 188, c.V0);
                        // The second pop restores bytes 3 through 6 from all 32 bits, lowest byte
                        // first.
                        c.A1 = mem.ReadU32(c.V1 - 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 - 4, c.A1);
                        before_79 = c.A1; c.V0 = c.A1 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 8, c.V0, before_79);
                        mem.WriteU8(c.A0 + 4, unchecked((byte)(c.V0))); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, c.V0);
                        before_80 = c.A1; c.V0 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 16, c.V0, before_80);
                        mem.WriteU8(c.A0 + 5, unchecked((byte)(c.V0))); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5, c.V0);
                        before_81 = c.A1; c.V0 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 24, c.V0, before_81);
                        mem.WriteU8(c.A0 + 3, unchecked((byte)(c.A1))); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.A1);
                        mem.WriteU8(c.A0 + 6, unchecked((byte)(c.V0))); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 6, c.V0);
                        c.V1 = mem.ReadU32(c.T0 + 188); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 188, c.V1);
                        before_82 = c.V1; c.V0 = c.V1 - 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-4)), c.V0, before_82);
                        mem.WriteU32(c.T0 + 188, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 188, c.V0);
                        // The third pop restores byte 7 from bits 0–7 and byte 8 from bits 8–15;
                        // its upper half is ignored.
                        c.A1 = mem.ReadU32(c.V1 - 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 - 4, c.A1);
                        before_83 = c.A1; c.V0 = c.A1 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 8, c.V0, before_83);
                        mem.WriteU8(c.A0 + 7, unchecked((byte)(c.A1))); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7, c.A1);
                        mem.WriteU8(c.A0 + 8, unchecked((byte)(c.V0))); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8, c.V0);
                    }
                    // Both pop paths service pending interrupts and return 0.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    break;
                // This target has no effect other than returning 1.
                case 2147581828U:
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                // Any other table word is passed as a call target to Dispatcher.Call, and the
                // method returns right after that call.
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // Restores the saved RA and releases the 24-byte frame; V0 still carries the result chosen
        // above.
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint before_85 = c.SP; c.SP += 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(24), c.SP, before_85);
    }
}
