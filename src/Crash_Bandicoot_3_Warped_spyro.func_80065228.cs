/*
 * Works on a structure whose address arrives in A0 and is kept in S0 for the whole call, and sets
 * flags in the six bytes at S0+87 through S0+92 after handing that range to bzero. When the
 * halfword at S0+230 and the pointer at S0+40 are both nonzero, it walks a table of five-byte
 * records (address at S0+4, count in the byte at S0+233). For each record it sets to 1 the flags
 * whose tag byte at S0+93+i equals the record index, provided a masked byte test passes and the
 * record's cost keeps a shared global counter below 61. Otherwise the byte at S0+232, the halfword
 * and the byte at S0+52 choose among setting only the first flag, all six, or the first two at a
 * cost of 10 on the same counter. S0 and RA are saved in a 24-byte stack frame and restored at the
 * one exit label.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro 
{
    /// <summary>
    /// Inputs and effects pass only through CpuContext registers and memory; the caller's S0 and RA
    /// come back from the frame, while A0-A3, T0-T3, V0, V1 and At may be left holding working
    /// values.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80065228(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint prev = c.SP;
        // Opens a 24-byte frame; offsets 16 and 20 hold S0 and RA until the epilogue at
        // L_8006590C.
        c.SP = c.SP - 24;
        // Each Pgxp line mirrors the step before it to PgxpCpu using register numbers (29 SP, 16
        // S0, 4 A0, 31 RA), only when CpuTracking is on; byte loads are reported as Invalidate
        // rather than with a value.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, prev);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the structure address for the whole call, because A0 is reused as a call
        // argument and loop cursor.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        prev = c.S0;
        // A0 = S0+87 and A1 = 6 are the bzero arguments: the six flag bytes at offsets 87 to 92
        // that later steps set to 1.
        c.A0 = c.S0 + 87;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)87, c.A0, prev);
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.A1 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // RA is given a fixed return address before the call; the caller's RA was saved at SP+20
        // first and is reloaded at exit.
        c.RA = 2147897924;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        bzero(c, m);
        // The halfword at S0+230 gates the table route; if it or the pointer at S0+40 is zero,
        // control reaches the fallback after this block.
        c.V0 = mem.ReadU16(c.S0 + 230);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 230, c.V0);
        if (c.V0 != 0) {
            c.V0 = mem.ReadU32(c.S0 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40, c.V0);
            if (c.V0 != 0) {
                c.V0 = mem.ReadU8(c.S0 + 52);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // T1 becomes min(byte at S0+52, 6), the number of slots scanned: a value of 3
                // gives T1 = 3, while 9 fails the < 7 test and T1 stays 6, so scans never pass the
                // six flags.
                uint pre_slt_2 = c.V0;
                c.V0 = c.V0 < 7 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)7, c.V0, pre_slt_2);
                if (c.V0 != 0) goto L_80065348;
                c.T1 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                goto L_8006534C;
            L_80065348:
                c.T1 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                c.T1 = mem.ReadU8(c.S0 + 52);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            L_8006534C:
                c.V0 = mem.ReadU8(c.S0 + 233);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0) goto L_80065424;
                c.T0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                goto L_8006590C;
L_80065424:
                c.T0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                c.T3 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                c.T2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
L_80065434:
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                uint pre_addu_0 = c.T2;
                uint pre_addu_1 = c.V0;
                c.V0 = c.T2 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 2, c.V0, pre_addu_0, pre_addu_1);
                // Byte 2 of the record picks the mask A3: zero gives 1, testing only bit 0 of each
                // pointed byte; nonzero gives 255, accepting any nonzero byte.
                c.V0 = mem.ReadU8(c.V0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0) goto L_80065484;
                c.A3 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                goto L_80065488;
L_80065484:
                c.A3 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.A3 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
L_80065488:
                prev = c.S0;
                // A1 walks the tag bytes from S0+93 and A0 the bytes at the pointer from S0+40,
                // both at slot i = V1; with T1 = 0 the scan is skipped and A2 stays 0.
                c.A1 = c.S0 + 93;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)93, c.A1, prev);
                c.A0 = mem.ReadU32(c.S0 + 40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 40, c.A0);
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                if (c.T1 == 0) goto L_800655A8;
L_800654C4:
                Interrupts.Poll(c, m);
                // A slot matches when its tag equals the record index T0 and its pointed byte
                // shares a bit with mask A3; the first match leaves the scan through L_80065664.
                c.V0 = mem.ReadU8(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != c.T0) goto L_800654E0;
                c.V0 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint pre_and_2 = c.V0;
                uint pre_and_3 = c.A3;
                c.V0 = c.V0 & c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, pre_and_2, pre_and_3);
                if (c.V0 != 0) goto L_80065664;
L_800654E0:
                prev = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                prev = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                // Signed compare against T1 ends the scan after T1 slots; A0 is advanced on both
                // branches so it stays aligned with A1.
                c.V0 = (int)c.V1 < (int)c.T1 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 9, c.V0, c.V1, c.T1);
                if (c.V0 == 0) goto L_800655A4;
                prev = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
                goto L_800654C4;
L_800655A4:
                prev = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
L_800655A8:
                Interrupts.Poll(c, m);
                // Only a record with a match is charged: byte 3 of the record is added to the
                // shared global word, and the sum is stored only if it is below 61.
                if (c.A2 == 0) goto L_80065828;
                c.V0 = mem.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                pre_addu_0 = c.T2;
                pre_addu_1 = c.V0;
                c.V0 = c.T2 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 2, c.V0, pre_addu_0, pre_addu_1);
                c.V1 = mem.ReadU8(c.V0 + 3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 4092);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4092, c.V0);
                pre_addu_0 = c.V0;
                pre_addu_1 = c.V1;
                c.V1 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, pre_addu_0, pre_addu_1);
                uint pre_slti = c.V1;
                // Example: global 50 plus byte 3 = 8 gives 58, stored, and flags are set; byte 3 =
                // 12 gives 62, nothing is stored and L_800656E0 clears A2, so this record sets no
                // flags.
                c.V0 = (int)c.V1 < 61 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)61, c.V0, pre_slti);
                if (c.V0 == 0) goto L_800656E0;
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 4092, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 4092, c.V1);
                goto L_800656E8;
// Reached on the first match; A2 = 1 sends control back to the budget check.
L_80065664:
                c.A2 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                goto L_800655A8;
L_800656E0:
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
// Second pass over the same T1 slots, rewinding A1 to the tags at S0+93 and A0 to the flag bytes
// at S0+87.
L_800656E8:
                if (c.A2 == 0) goto L_80065828;
                prev = c.S0;
                c.A1 = c.S0 + 93;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)93, c.A1, prev);
                prev = c.S0;
                c.A0 = c.S0 + 87;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)87, c.A0, prev);
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                if (c.T1 == 0) goto L_80065828;
L_80065744:
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Every slot whose tag equals T0 gets flag 1 at S0+87+i with no mask test, so one
                // record may set several flags.
                if (c.V0 == c.T0) goto L_8006576C;
                prev = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                goto L_8006579C;
L_8006576C:
                prev = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                mem.WriteU8(c.A0, (byte)c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T3);
L_8006579C:
                prev = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                c.V0 = (int)c.V1 < (int)c.T1 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 9, c.V0, c.V1, c.T1);
                if (c.V0 == 0) goto L_8006581C;
                prev = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
                goto L_80065744;
L_8006581C:
                prev = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
L_80065828:
                c.V0 = mem.ReadU8(c.S0 + 233);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.T0;
                c.T0 = c.T0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, prev);
                uint pre_slt_0 = c.T0;
                uint pre_slt_1 = c.V0;
                c.V0 = (int)pre_slt_0 < (int)pre_slt_1 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, pre_slt_0, pre_slt_1);
                if (c.V0 == 0) goto L_80065904;
                prev = c.T2;
                // T2 steps by the 5-byte record size; it is also stepped on the final path, where
                // it is not used again.
                c.T2 = c.T2 + 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)5, c.T2, prev);
                goto L_80065434;
L_80065904:
                prev = c.T2;
                c.T2 = c.T2 + 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, (short)5, c.T2, prev);
                goto L_8006590C;
            }
        }
        // Reached only when the halfword at S0+230 or the pointer at S0+40 is zero, since every
        // table path leaves by goto to L_8006590C.
        c.V1 = mem.ReadU8(c.S0 + 232);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint pre_addiu_139 = c.V1;
        // Unsigned V1-4 < 2 holds only for 4 or 5; for 3, V1-4 wraps to a large value and fails.
        // Values 4, 5 and 7 go to L_800658F0, all others to L_80065930.
        c.V0 = c.V1 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-4, c.V0, pre_addiu_139);
        uint pre_sltiu = c.V0;
        c.V0 = c.V0 < 2 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, pre_sltiu);
        if (c.V0 == 0) goto L_800658E8;
        c.V0 = 7;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_800658F0;
L_800658E8:
        c.V0 = 7;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) goto L_80065930;
L_800658F0:
        c.V0 = mem.ReadU16(c.S0 + 230);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 230, c.V0);
        if (c.V0 != 0) goto L_80065930;
        c.V0 = mem.ReadU8(c.S0 + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint pre_sltiu_539 = c.V0;
        c.V0 = c.V0 < 2 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, pre_sltiu_539);
        if (c.V0 == 0) goto L_8006597C;
        c.V1 = 64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        goto L_80065930;
L_8006597C:
        c.V1 = 64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // The first pointed byte must have top bits 01 (for example 90 & 192 = 64) and the second
        // must have bit 0 set, or the call returns.
        c.A0 = mem.ReadU32(c.S0 + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 40, c.A0);
        c.V0 = mem.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint pre_andi = c.V0;
        c.V0 = c.V0 & 192;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)192, c.V0, pre_andi);
        if (c.V0 != c.V1) goto L_8006590C;
        c.V0 = mem.ReadU8(c.A0 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint pre_andi_o1 = c.V0;
        c.V0 = c.V0 & 1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, pre_andi_o1);
        if (c.V0 == 0) goto L_8006590C;
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The global is charged 10 here: at 45 it becomes 55 and flags 87 and 88 are set; at 51
        // the sum 61 fails and the call returns via L_800659DC with nothing changed.
        c.V0 = mem.ReadU32(c.V0 - 4092);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4092, c.V0);
        uint pre_addiu = c.V0;
        c.V0 = c.V0 + 10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10, c.V0, pre_addiu);
        uint pre_slti_10 = c.V0;
        c.V0 = (int)c.V0 < 61 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)61, c.V0, pre_slti_10);
        if (c.V0 == 0) goto L_800659DC;
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.S0 + 88, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 88, c.V0);
        mem.WriteU8(c.S0 + 87, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 87, c.V0);
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4092);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4092, c.V0);
        uint pre_addiu_649 = c.V0;
        c.V0 = c.V0 + 10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10, c.V0, pre_addiu_649);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 4092, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4092, c.V0);
        goto L_8006590C;
L_80065930:
        c.V1 = mem.ReadU8(c.S0 + 232);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) goto L_800659C4;
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // For other values a nonzero halfword returns without setting any flag.
        c.V0 = mem.ReadU16(c.S0 + 230);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 230, c.V0);
        if (c.V0 == 0) goto L_800659F8;
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_8006590C;
L_800659C4:
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.S0 + 87, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 87, c.V0);
        goto L_8006590C;
L_800659DC:
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_8006590C;
L_800659F8:
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Sets all six flags from S0+92 down to S0+87: V1 counts 5 down to 0 while A0 runs from
        // S0+5 to S0 and is written at A0+87, stopping once V1 goes negative, so exactly six
        // writes.
        c.V1 = 5;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        prev = c.S0;
        c.A0 = c.S0 + 5;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)5, c.A0, prev);
L_80065A0C:
        Interrupts.Poll(c, m);
        mem.WriteU8(c.A0 + 87, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 87, c.V0);
        prev = c.V1;
        c.V1 = c.V1 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, prev);
        if ((int)c.V1 < 0) goto L_80065A44;
        prev = c.A0;
        c.A0 = c.A0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-1, c.A0, prev);
        goto L_80065A0C;
L_80065A44:
        prev = c.A0;
        c.A0 = c.A0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-1, c.A0, prev);
L_8006590C:
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        prev = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, prev);
        return;
    }
}
