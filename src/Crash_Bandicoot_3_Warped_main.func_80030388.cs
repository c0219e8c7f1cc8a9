/*
 * Runs one routine of the emulated MIPS program against a CpuContext and PSMemory. It takes a
 * structure pointer in A0 and keeps it in S4 for the whole call, and first flags whether that
 * pointer is the fixed address 0x80066A44. If the word at 0x80065D5C is nonzero, it walks and
 * processes the entry list of the record that word points to, then clears the word. It then copies
 * 768 words from the argument into the table at 0x8006B688 and clears bit 0 of every entry, and
 * copies the argument's first 36 bytes into the object pointed to by 0x80060A90. Finally it resets
 * fields there and in the block at 0x80068E98, with the flag choosing between fixed and
 * accumulating updates. Register and memory steps are mirrored into PgxpCpu when Pgxp.CpuTracking
 * is on, and the saved registers are restored from the 64-byte frame before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{

    // stack: 0x40, leaf: False
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80030388(CpuContext c, IMemory m)
    {
        // The frame is 64 bytes: callee-saved S0 to S5 and RA sit at SP+32 through SP+56, SP+16
        // and SP+20 carry fifth and sixth call arguments, and SP+24 is a local word whose address
        // is passed to two calls.
        var ps = (PSMemory)m;
        var sp_0 = c.SP;
        c.SP = unchecked(c.SP - 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-64)), c.SP, sp_0);
        // S4 is saved before it is overwritten, because from here on it holds the argument pointer
        // while A0 is reused for every call.
        ps.WriteU32(unchecked(c.SP + 48u), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.SP + 48u), c.S4);
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S0 must be stored before the lui below replaces it.
        ps.WriteU32(unchecked(c.SP + 32u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 32u), c.S0);
        // S0 becomes 0x80066A44 (0x80060000 + 27204). Here it is only compared against the
        // argument, and after the next two calls it is rebased by -3508.
        c.S0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        var t15_9 = c.S0;
        c.S0 = unchecked(c.S0 + 27204u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)27204), c.S0, t15_9);
        // A3 is loaded from 0x800691AC (0x80070000 - 28244) as the fourth argument of
        // func_800302AC. Nothing between here and that call writes A3.
        c.A3 = ps.ReadU32(unchecked(c.V0 - 28244u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, unchecked(c.V0 - 28244u), c.A3);
        var t1_11 = c.S4;
        var t2_12 = c.S0;
        // The XOR is zero only when the argument equals 0x80066A44, so the sltiu sets S5 to 1 in
        // exactly that case and to 0 otherwise. S5 outlives all calls and later chooses the table
        // adjustment, the 26/27 argument and the fixed versus incremental updates.
        c.V0 = t1_11 ^ t2_12;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 20, 16, c.V0, t1_11, t2_12);
        ps.WriteU32(unchecked(c.SP + 52u), c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, unchecked(c.SP + 52u), c.S5);
        var t1_14 = c.V0;
        c.S5 = c.V0 < 1u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(21, 2, (ushort)1, c.S5, t1_14);
        ps.WriteU32(unchecked(c.SP + 56u), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 56u), c.RA);
        ps.WriteU32(unchecked(c.SP + 44u), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 44u), c.S3);
        ps.WriteU32(unchecked(c.SP + 40u), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 40u), c.S2);
        ps.WriteU32(unchecked(c.SP + 36u), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 36u), c.S1);
        // func_800302AC gets the argument's words at +48 and +56 and the S5 flag in A2.
        c.A0 = ps.ReadU32(unchecked(c.S4 + 48u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.S4 + 48u), c.A0);
        c.A1 = ps.ReadU32(unchecked(c.S4 + 56u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.S4 + 56u), c.A1);
        c.A2 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
        // RA gets the address a MIPS jal at this call site would leave. The same pattern precedes
        // every call below.
        c.RA = 0x800303D4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800302AC(c, m);
        // func_8001E34C is called with A0, A2 and A3 zero and A1 = 4864. A fifth argument of 0 is
        // written to SP+16, the o32 slot for stack arguments.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 4864u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        c.A3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
        ps.WriteU32(unchecked(c.SP + 16u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 16u), 0u);
        c.RA = 0x800303ECu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001E34C(c, m);
        // 0x80066A44 - 3508 gives S0 = 0x80065C90. The shared path below rebuilds this same base
        // as 0x80060000 + 23696. Its +204 word gates the following block.
        var t1_62 = c.S0;
        c.S0 = unchecked(c.S0 - 3508u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-3508)), c.S0, t1_62);
        c.V0 = ps.ReadU32(unchecked(c.S0 + 204u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 204u), c.V0);
        // When the +204 word is zero the whole block is skipped. Both branches leave V0 =
        // 0x80060000 so the join can add 23696.
        if (c.V0 == 0u)
        {
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S1 counts list entries for the loop below.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.RA = 0x80030408u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001AC74(c, m);
            // The +204 word is passed with A1 = -1 (0xFFFFFFFF) to func_8001AE64. It is read again
            // afterwards rather than reused, so any change the call makes to it is picked up.
            c.A0 = ps.ReadU32(unchecked(c.S0 + 204u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.S0 + 204u), c.A0);
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x80030414u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001AE64(c, m);
            c.V0 = ps.ReadU32(unchecked(c.S0 + 204u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 204u), c.V0);
            // S3 is the pointer stored at offset 16 of that record. Its word at +400 is a signed
            // entry count, and the entries are 4-byte slots starting at +404.
            c.S3 = ps.ReadU32(unchecked(c.V0 + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.V0 + 16u), c.S3);
            // Stores -1 at base+208.
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(unchecked(c.S0 + 208u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 208u), c.V0);
            c.V0 = ps.ReadU32(unchecked(c.S3 + 400u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S3 + 400u), c.V0);
            // A count of zero or below skips the loop entirely.
            if ((int)(c.V0) > 0)
            {
                // S2 is the byte offset of the current slot: 404, 408, 412 and so on. For entry i,
                // S0 = S3 + 404 + 4*i, so S0 no longer holds the base and the join rebuilds it in
                // V0 instead.
                c.S2 = 404u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                while (true)
                {
                    // Interrupts.Poll is called at the top of every pass of each loop in this
                    // function.
                    Interrupts.Poll(c, m);
                    var t3_120 = c.S3;
                    var t4_121 = c.S2;
                    c.S0 = t3_120 + t4_121;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 19, 18, c.S0, t3_120, t4_121);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 0x8003044Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_8001440C is asked about each slot with A1 = 0. A nonzero result sends
                    // the same slot to func_800142B4 with A1 = 1 and A2 = 0, and that call's
                    // result goes straight to func_8002157C.
                    func_8001440C(c, m);
                    if (c.V0 == 0u)
                    {
                        c.A1 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    }
                    else
                    {
                        c.A1 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.RA = 0x80030460u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800142B4(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.RA = 0x80030468u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002157C(c, m);
                    }
                    // The count is re-read from S3+400 on every pass rather than cached. The loop
                    // continues while the incremented index is signed-less-than it, so a count of
                    // 3 visits the slots at +404, +408 and +412.
                    c.V0 = ps.ReadU32(unchecked(c.S3 + 400u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S3 + 400u), c.V0);
                    var t1_165 = c.S1;
                    c.S1 = unchecked(c.S1 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, t1_165);
                    var t3_167 = c.S1;
                    var t4_168 = c.V0;
                    c.V0 = (int)(t3_167) < (int)(t4_168) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, t3_167, t4_168);
                    if (c.V0 == 0u) break;
                    var t1_174 = c.S2;
                    c.S2 = unchecked(c.S2 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)4), c.S2, t1_174);
                }
                var t1_178 = c.S2;
                c.S2 = unchecked(c.S2 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)4), c.S2, t1_178);
            }
            var t1_181 = c.S4;
            // func_80014788 receives the argument address +3148. That follows the 768-word area
            // copied below (72 + 3072 = 3144) and the argument's +3144 word.
            c.A0 = unchecked(c.S4 + 3148u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, unchecked((short)3148), c.A0, t1_181);
            c.RA = 0x80030484u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80014788(c, m);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // func_800165F8 gets the word stored at 0x80061A84 (0x80060000 + 6788).
            c.A0 = ps.ReadU32(unchecked(c.V0 + 6788u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.V0 + 6788u), c.A0);
            c.RA = 0x80030494u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800165F8(c, m);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        var t1_202 = c.V0;
        // V0 = 0x80065C90 on both paths. Its +196 word becomes SetGeomScreen_main's argument, and
        // its +204 and +212 words are zeroed. The +204 word that gated the block above is read
        // again later as 0x80065D5C.
        c.V0 = unchecked(c.V0 + 23696u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)23696), c.V0, t1_202);
        c.A0 = ps.ReadU32(unchecked(c.V0 + 196u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.V0 + 196u), c.A0);
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        ps.WriteU32(unchecked(c.V0 + 204u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.V0 + 204u), 0u);
        ps.WriteU32(unchecked(c.V0 + 212u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.V0 + 212u), 0u);
        c.RA = 0x800304B0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetGeomScreen_main(c, m);
        c.RA = 0x800304B8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80026038(c, m);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var t2_253 = c.V0;
        // A0 walks the destination table at 0x8006B688 (0x80070000 - 18808), and V1 walks the
        // argument, reading from V1+72.
        c.A0 = unchecked(c.V0 - 18808u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(-18808)), c.A0, t2_253);
        c.V1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
        // Copies 768 words, argument bytes 72 through 3143, into the table. S1 starts at 0 and the
        // loop ends when the incremented count reaches 768, so the last store lands at 0x8006B688
        // + 3068.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(unchecked(c.V1 + 72u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V1 + 72u), c.V0);
            var t4_258 = c.V1;
            c.V1 = unchecked(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, t4_258);
            var t3_259 = c.S1;
            c.S1 = unchecked(c.S1 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, t3_259);
            ps.WriteU32(c.A0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
            var t3_262 = c.S1;
            c.V0 = c.S1 < 768u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 17, (ushort)768, c.V0, t3_262);
            if (c.V0 == 0u) break;
            var t4_264 = c.A0;
            c.A0 = unchecked(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, t4_264);
        }
        var t4_267 = c.A0;
        c.A0 = unchecked(c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, t4_267);
        // One table entry is adjusted before the bit-0 pass only when the argument is not
        // 0x80066A44. Both paths reset S1 to 0 for that pass.
        if (c.S5 != 0u)
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var t2_279 = c.V0;
            // A2 = 0x80068E98 (0x80070000 - 29032), the same block later addressed as 0x80069034 -
            // 412. Its +372 word selects a table entry, and a value of zero or below leaves the
            // table alone.
            c.A2 = unchecked(c.V0 - 29032u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)(-29032)), c.A2, t2_279);
            c.V1 = ps.ReadU32(unchecked(c.A2 + 372u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A2 + 372u), c.V1);
            if ((int)(c.V1) <= 0)
            {
                c.A1 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            }
            else
            {
                c.A1 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                var t20_283 = c.A1;
                c.A1 = unchecked(c.A1 - 18808u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-18808)), c.A1, t20_283);
                var t1_284 = c.V1;
                // The entry index is the +372 word shifted right by 8, then scaled by 4 to a byte
                // offset. For 0x0305 the index is 3, so the entry at 0x8006B688 + 12 is used.
                c.V1 = c.V1 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, t1_284);
                var t1_286 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t1_286);
                var t3_290 = c.V1;
                var t4_291 = c.A1;
                c.V1 = t3_290 + t4_291;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t3_290, t4_291);
                c.V0 = ps.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // Masking with 0xFFFFFFFD clears bit 1 of that entry.
                c.A0 = 4294967293u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                var t1_296 = c.V0;
                var t2_297 = c.A0;
                c.V0 = t1_296 & t2_297;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t1_296, t2_297);
                ps.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                // The same address is recomputed from a fresh read of +372, then OR 8 sets bit 3.
                // The entry ends with bit 1 clear and bit 3 set.
                c.V0 = ps.ReadU32(unchecked(c.A2 + 372u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A2 + 372u), c.V0);
                var t1_302 = c.V0;
                c.V0 = c.V0 >> 8;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, t1_302);
                var t1_304 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t1_304);
                var t3_308 = c.V0;
                var t4_309 = c.A1;
                c.V0 = t3_308 + t4_309;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t3_308, t4_309);
                c.V1 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                var t1_312 = c.V1;
                c.V1 = c.V1 | 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)8, c.V1, t1_312);
                ps.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
        }
        // A0 = 0xFFFFFFFE, so this pass clears bit 0 in all 768 table words, including any entry
        // just adjusted. Because it runs after the copy, no copied value keeps bit 0.
        c.A0 = 4294967294u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var t3_322 = c.V0;
        c.V1 = unchecked(c.V0 - 18808u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-18808)), c.V1, t3_322);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            var t1_325 = c.S1;
            c.S1 = unchecked(c.S1 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, t1_325);
            var t1_326 = c.V0;
            var t2_327 = c.A0;
            c.V0 = t1_326 & t2_327;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t1_326, t2_327);
            ps.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            var t1_331 = c.S1;
            // This count check is signed, unlike the unsigned one in the copy loop. With S1
            // running from 1 to 768, both give the same result.
            c.V0 = (int)(c.S1) < 768 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)768), c.V0, t1_331);
            if (c.V0 == 0u) break;
            var t4_333 = c.V1;
            c.V1 = unchecked(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, t4_333);
        }
        var t4_336 = c.V1;
        c.V1 = unchecked(c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, t4_336);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Loads the pointer at 0x80061044 and passes its +8 word to func_80020F04.
        c.V0 = ps.ReadU32(c.V0 + 4164u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 4164u), c.V0);
        c.A0 = ps.ReadU32(c.V0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.V0 + 8u), c.A0);
        c.RA = 0x80030588u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80020F04(c, m);
        var t1_351 = c.SP;
        // S0 = SP+24 is a local slot that receives the argument's +36 word. Its address, not its
        // value, goes to func_800142B4 with A1 = A2 = 1, and later to func_8001440C.
        c.S0 = unchecked(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)24), c.S0, t1_351);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = ps.ReadU32(unchecked(c.S4 + 36u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S4 + 36u), c.V0);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        ps.WriteU32(unchecked(c.SP + 24u), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP + 24u), c.V0);
        c.RA = 0x800305A4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800142B4(c, m);
        // The returned pointer R stays in A2.
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
        // Computes R + 16 + 4*(3k + j), where k is the argument's +40 word and j is the +388 word
        // of the pointer at R+16; k*2 + k gives 3k. For example, k = 2 and j = 5 give index 11 and
        // a read from R + 60.
        c.A0 = ps.ReadU32(unchecked(c.S4 + 40u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.S4 + 40u), c.A0);
        c.V1 = ps.ReadU32(unchecked(c.A2 + 16u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A2 + 16u), c.V1);
        var t1_365 = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, t1_365);
        c.V1 = ps.ReadU32(unchecked(c.V1 + 388u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 + 388u), c.V1);
        var t2_368 = c.V0;
        var t3_369 = c.A0;
        c.V0 = t2_368 + t3_369;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t2_368, t3_369);
        var t2_370 = c.V0;
        var t3_371 = c.V1;
        c.V0 = t2_370 + t3_371;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t2_370, t3_371);
        var t1_372 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t1_372);
        var t2_374 = c.A2;
        var t3_375 = c.V0;
        c.V0 = t2_374 + t3_375;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, t2_374, t3_375);
        c.A1 = ps.ReadU32(unchecked(c.V0 + 16u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.V0 + 16u), c.A1);
        // The fourth argument is 26 when the argument is 0x80066A44 and 27 otherwise.
        if (c.S5 != 0u)
        {
            c.A3 = 26u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        }
        else
        {
            c.A3 = 26u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A3 = 27u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        }
        // func_800215E8 gets R, the looked-up word, the argument's +44 word, and 26 or 27.
        c.A0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
        c.A2 = ps.ReadU32(unchecked(c.S4 + 44u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, unchecked(c.S4 + 44u), c.A2);
        c.RA = 0x800305E8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800215E8(c, m);
        // func_8001440C is given the same SP+24 slot with A1 = 1.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x800305F4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001440C(c, m);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // P, the pointer at 0x80060A90, is the destination for the next copy. If P is zero,
        // func_8001A42C is called first with A0 = 0x80068ED0, zeros in A1 to A3 and stack
        // arguments 0 and 1. P is then read again, so the copy uses whatever value the call leaves
        // there.
        c.V0 = ps.ReadU32(unchecked(c.V0 + 2704u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 2704u), c.V0);
        if (c.V0 != 0u)
        {
            c.V1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
        }
        else
        {
            c.V1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
            c.A0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var t1_403 = c.A0;
            c.A0 = unchecked(c.A0 - 28976u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-28976)), c.A0, t1_403);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(unchecked(c.SP + 16u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 16u), 0u);
            ps.WriteU32(unchecked(c.SP + 20u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP + 20u), c.V0);
            c.RA = 0x8003062Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001A42C(c, m);
            c.V1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(unchecked(c.V0 + 2704u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 2704u), c.V0);
        }
        // Copies 16 bytes per pass from the argument to P+96 until the source reaches argument
        // +32, which takes two passes, then copies one more word. In all, argument bytes 0 to 35
        // land in P+96 to P+131. The equality test relies on the source advancing exactly 16 from
        // its start.
        var t1_435 = c.S4;
        c.A0 = unchecked(c.S4 + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, unchecked((short)32), c.A0, t1_435);
        var t1_437 = c.V0;
        c.V0 = unchecked(c.V0 + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)96), c.V0, t1_437);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.T0 = ps.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
            c.T1 = ps.ReadU32(unchecked(c.V1 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.V1 + 4u), c.T1);
            c.T2 = ps.ReadU32(unchecked(c.V1 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.V1 + 8u), c.T2);
            c.T3 = ps.ReadU32(unchecked(c.V1 + 12u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, unchecked(c.V1 + 12u), c.T3);
            ps.WriteU32(c.V0, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0, c.T0);
            ps.WriteU32(unchecked(c.V0 + 4u), c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.V0 + 4u), c.T1);
            ps.WriteU32(unchecked(c.V0 + 8u), c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.V0 + 8u), c.T2);
            ps.WriteU32(unchecked(c.V0 + 12u), c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, unchecked(c.V0 + 12u), c.T3);
            var t4_451 = c.V1;
            c.V1 = unchecked(c.V1 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, t4_451);
            if (c.V1 == c.A0) break;
            var t2_453 = c.V0;
            c.V0 = unchecked(c.V0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, t2_453);
        }
        // Copies the ninth word, argument +32, to P+128.
        var t2_456 = c.V0;
        c.V0 = unchecked(c.V0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, t2_456);
        c.T0 = ps.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
        ps.WriteU32(c.V0, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0, c.T0);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = ps.ReadU32(unchecked(c.A1 + 2704u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.A1 + 2704u), c.A1);
        // 0x80065D5C is base 0x80065C90 + 204, the word zeroed before SetGeomScreen_main. Whatever
        // it holds now is stored at P+24.
        c.V0 = ps.ReadU32(c.V0 + 23900u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 23900u), c.V0);
        c.V1 = ps.ReadU32(unchecked(c.A1 + 168u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A1 + 168u), c.V1);
        // P+112 was just filled with the argument's +16 word by the copy above, so P+148 receives
        // that value.
        c.A0 = ps.ReadU32(unchecked(c.A1 + 112u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A1 + 112u), c.A0);
        c.A2 = ps.ReadU32(unchecked(c.A1 + 88u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, unchecked(c.A1 + 88u), c.A2);
        ps.WriteU32(unchecked(c.A1 + 24u), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A1 + 24u), c.V0);
        // Zeroes P+272, P+132, P+136, P+140 and P+260.
        ps.WriteU32(unchecked(c.A1 + 272u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.A1 + 272u), 0u);
        ps.WriteU32(unchecked(c.A1 + 132u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.A1 + 132u), 0u);
        ps.WriteU32(unchecked(c.A1 + 136u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.A1 + 136u), 0u);
        ps.WriteU32(unchecked(c.A1 + 140u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.A1 + 140u), 0u);
        ps.WriteU32(unchecked(c.A1 + 260u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.A1 + 260u), 0u);
        // If P+88 holds a pointer Q, both Q+88 and P+88 are zeroed. P+148 is written on either
        // path.
        if (c.A2 == 0u)
        {
            ps.WriteU32(unchecked(c.A1 + 148u), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.A1 + 148u), c.A0);
        }
        else
        {
            ps.WriteU32(unchecked(c.A1 + 148u), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.A1 + 148u), c.A0);
            ps.WriteU32(unchecked(c.A2 + 88u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.A2 + 88u), 0u);
            ps.WriteU32(unchecked(c.A1 + 88u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.A1 + 88u), 0u);
        }
        // V1 = 0x0C01FFFF, with the upper half 0x0C01 from lui and the lower half 0xFFFF from ori.
        // It is stored at B+112 on both paths below.
        c.V1 = 0x0C010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var t2_533 = c.V1;
        c.V1 = unchecked(c.V1 | 65535u);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)65535), c.V1, t2_533);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80069034 is B+412, where B = 0x80068E98. This zeroes that word, B+104 and the word at
        // 0x80060AB4, and A0 becomes B.
        ps.WriteU32(unchecked(c.V0 - 28620u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.V0 - 28620u), 0u);
        var t2_538 = c.V0;
        c.V0 = unchecked(c.V0 - 28620u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-28620)), c.V0, t2_538);
        var t2_540 = c.V0;
        c.A0 = unchecked(c.V0 - 412u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(-412)), c.A0, t2_540);
        ps.WriteU32(unchecked(c.V0 - 308u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.V0 - 308u), 0u);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(unchecked(c.At + 2740u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.At + 2740u), 0u);
        // When the argument is 0x80066A44, B+116 is set to 256 only if it was zero. Otherwise
        // B+116 grows by 256, and B+528 is reset to 0 if the argument's +52 word is nonzero or
        // grows by 256 if it is zero; for example 512 becomes 768.
        if (c.S5 != 0u)
        {
            ps.WriteU32(unchecked(c.A0 + 112u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.A0 + 112u), c.V1);
            c.V0 = ps.ReadU32(unchecked(c.A0 + 116u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + 116u), c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = 256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU32(unchecked(c.A0 + 116u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A0 + 116u), c.V0);
            }
        }
        else
        {
            ps.WriteU32(unchecked(c.A0 + 112u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.A0 + 112u), c.V1);
            c.V0 = ps.ReadU32(unchecked(c.A0 + 116u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + 116u), c.V0);
            var t2_563 = c.V0;
            c.V0 = unchecked(c.V0 + 256u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)256), c.V0, t2_563);
            ps.WriteU32(unchecked(c.A0 + 116u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A0 + 116u), c.V0);
            c.V0 = ps.ReadU32(unchecked(c.S4 + 52u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S4 + 52u), c.V0);
            if (c.V0 != 0u)
            {
                ps.WriteU32(unchecked(c.A0 + 528u), 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.A0 + 528u), 0u);
            }
            else
            {
                c.V0 = ps.ReadU32(unchecked(c.A0 + 528u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + 528u), c.V0);
                var t2_572 = c.V0;
                c.V0 = unchecked(c.V0 + 256u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)256), c.V0, t2_572);
                ps.WriteU32(unchecked(c.A0 + 528u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A0 + 528u), c.V0);
            }
        }
        // func_8002FDC4 is called with A0 = 0.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x80030740u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002FDC4(c, m);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Copies the argument's +3144 word to B+344 and its +60 word to B+776.
        c.V1 = ps.ReadU32(unchecked(c.S4 + 3144u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.S4 + 3144u), c.V1);
        var t2_604 = c.V0;
        c.V0 = unchecked(c.V0 - 29032u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-29032)), c.V0, t2_604);
        ps.WriteU32(unchecked(c.V0 + 344u), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.V0 + 344u), c.V1);
        c.V1 = ps.ReadU32(unchecked(c.S4 + 60u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.S4 + 60u), c.V1);
        ps.WriteU32(unchecked(c.V0 + 776u), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.V0 + 776u), c.V1);
        // Restores RA and S0 to S5 from the frame and releases the 64 bytes, so the caller's
        // callee-saved registers are as they were on entry.
        c.RA = ps.ReadU32(unchecked(c.SP + 56u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 56u), c.RA);
        c.S5 = ps.ReadU32(unchecked(c.SP + 52u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, unchecked(c.SP + 52u), c.S5);
        c.S4 = ps.ReadU32(unchecked(c.SP + 48u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 48u), c.S4);
        c.S3 = ps.ReadU32(unchecked(c.SP + 44u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 44u), c.S3);
        c.S2 = ps.ReadU32(unchecked(c.SP + 40u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 40u), c.S2);
        c.S1 = ps.ReadU32(unchecked(c.SP + 36u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 36u), c.S1);
        c.S0 = ps.ReadU32(unchecked(c.SP + 32u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 32u), c.S0);
        var sp_616 = c.SP;
        c.SP = unchecked(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, sp_616);
        return;
    }

}
