/*
 * Filters an array of entry pointers through the GTE, then transforms and tests the packed
 * vertices and face records of one kept entry. It saves S0–S7, GP, SP, FP and RA in a fixed area,
 * loads the five words at A1 into GTE control registers 0–4 with 5–7 zeroed, and lists the entries
 * whose transformed point passes a per-entry limit. With the five words at A2 loaded instead, it
 * walks that list writing a screen word plus four comparison bits per vertex at 528482304, and
 * sends each face whose vertices share no bit to func_8004C9F4. It finishes in func_8004CF1C or
 * func_8004CEA4.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004C6C8(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory implementation makes it throw
        // InvalidCastException before anything is written.
        PSMemory mem = (PSMemory)m;
        // At becomes 2147942400 + 16448, the base of a 12-word register save area; the same base
        // is rebuilt in A0 near the end to store RA at offset 84.
        c.At = 2147942400u;
        // Each guarded PgxpCpu call mirrors the operation just performed, passing register numbers
        // (1 = At, 16 = S0, 31 = RA and so on) and the values held before the operation in the
        // _pre_ locals; they run only while Pgxp.CpuTracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint _pre_sw_addi_rs103 = c.At;
        c.At = c.At + 16448u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 16448, c.At, _pre_sw_addi_rs103);
        // S0–S7 go to offsets 0–28, then GP, SP, FP and RA to 32–44; every one of these registers
        // is overwritten further down.
        mem.WriteU32(c.At, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At, c.S0);
        mem.WriteU32(c.At + 4u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At + 4u, c.S1);
        mem.WriteU32(c.At + 8u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At + 8u, c.S2);
        mem.WriteU32(c.At + 12u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At + 12u, c.S3);
        mem.WriteU32(c.At + 16u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At + 16u, c.S4);
        mem.WriteU32(c.At + 20u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.At + 20u, c.S5);
        mem.WriteU32(c.At + 24u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At + 24u, c.S6);
        mem.WriteU32(c.At + 28u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.At + 28u, c.S7);
        mem.WriteU32(c.At + 32u, c.GP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(28, c.At + 32u, c.GP);
        mem.WriteU32(c.At + 36u, c.SP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(29, c.At + 36u, c.SP);
        mem.WriteU32(c.At + 40u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.At + 40u, c.FP);
        mem.WriteU32(c.At + 44u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.At + 44u, c.RA);
        // A1 points to five words copied as they are into GTE control registers 0–4, which hold
        // the rotation matrix; 5–7, the translation, are zeroed, so the first pass rotates without
        // translating.
        c.T3 = mem.ReadU32(c.A1 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A1 + 0u, c.T3);
        c.T4 = mem.ReadU32(c.A1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A1 + 4u, c.T4);
        c.T5 = mem.ReadU32(c.A1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A1 + 8u, c.T5);
        c.T6 = mem.ReadU32(c.A1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A1 + 12u, c.T6);
        c.T7 = mem.ReadU32(c.A1 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.A1 + 16u, c.T7);
        Gte.WriteControl(0, c.T3);
        Gte.WriteControl(1, c.T4);
        Gte.WriteControl(2, c.T5);
        Gte.WriteControl(3, c.T6);
        Gte.WriteControl(4, c.T7);
        Gte.WriteControl(5, 0u);
        Gte.WriteControl(6, 0u);
        Gte.WriteControl(7, 0u);
        // A0 points to a pair of words: the word at +4 is the start of an array of entry pointers
        // and the word at +0 is its count.
        c.T3 = mem.ReadU32(c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A0 + 4u, c.T3);
        c.At = mem.ReadU32(c.A0 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A0 + 0u, c.At);
        // T5 is the write cursor of the kept-entry list at 2147942400 − 25636; RA is later reset
        // to this same address to read the list back.
        c.T5 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
        uint _pre_sw_addi_rs104 = c.T5;
        c.T5 = c.T5 - 25636u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, unchecked((short)-25636), c.T5, _pre_sw_addi_rs104);
        uint _pre_sw_addi_rs105 = c.T5;
        c.T5 = c.T5 + 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 0, c.T5, _pre_sw_addi_rs105);
        // T4 = start + count × 4 marks the end of the pointer array; for count 3 and start P it is
        // P + 12, so the loop below takes three entries.
        uint _pre_sll_rd14 = c.At;
        c.At = c.At << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, (byte)(2 & 31u), c.At, _pre_sll_rd14);
        uint _pre_addu_rs14 = c.T3;
        uint _pre_addu_rt14 = c.At;
        c.T4 = _pre_addu_rs14 + _pre_addu_rt14;
        if (Pgxp.CpuTracking) PgxpCpu.Add(12, 11, 1, c.T4, _pre_addu_rs14, _pre_addu_rt14);
        // Interrupts.Poll runs at the head of every pass of each loop in this method, so pending
        // interrupts get serviced during long walks.
        do {
            Interrupts.Poll(c, m);
            // A count of 0 makes start equal end, so the first test exits and the list holds only
            // the terminator.
            if (c.T3 == c.T4) {
                c.T6 = mem.ReadU32(c.T3 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T3 + 0u, c.T6);
                break;
            }
            c.T6 = mem.ReadU32(c.T3 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T3 + 0u, c.T6);
            uint _pre_addi_rs107 = c.T3;
            c.T3 = c.T3 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 4, c.T3, _pre_addi_rs107);
            // The entry's first word goes whole into GTE data register 0 and the sign-extended
            // high half of its second word into data register 1, forming the point that Rtps
            // transforms.
            c.At = mem.ReadU32(c.T6 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T6 + 0u, c.At);
            c.V0 = mem.ReadU32(c.T6 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T6 + 4u, c.V0);
            Gte.Write(0, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 1, c.At);
            uint _pre_sra_rt218 = c.V0;
            c.At = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 2, 16, c.At, _pre_sra_rt218);
            Gte.Write(1, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 1, c.At);
            uint _pre_sll_rd219 = c.V0;
            // At keeps the sign-extended low half of the second word as the entry's limit; for a
            // second word of 0x0005FF38 data register 1 gets 5 and the limit is −200.
            c.At = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 2, (byte)(16 & 31u), c.At, _pre_sll_rd219);
            uint _pre_sra_rt219 = c.At;
            c.At = (uint)((int)c.At >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 16, c.At, _pre_sra_rt219);
            Gte.Rtps(12, false);
            c.V1 = mem.ReadU32(c.T6 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T6 + 20u, c.V1);
            c.V0 = Gte.Read(19);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 19, c.V0);
            // Data register 27 is read after the transform and the limit subtracted; a signed
            // result above zero keeps the entry. With register 27 = 300 and limit −200 the result
            // is 500, kept; with 150 and limit 200 it is −50, dropped.
            c.V0 = Gte.Read(27);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 27, c.V0);
            uint _pre_subu_rs15 = c.V0;
            uint _pre_subu_rt15 = c.At;
            c.V0 = _pre_subu_rs15 - _pre_subu_rt15;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 1, c.V0, _pre_subu_rs15, _pre_subu_rt15);
            if ((int)c.V0 <= 0) {
                uint _pre_addi_rs230 = c.V1;
                c.A0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 1, c.A0, _pre_addi_rs230);
            } else {
                uint _pre_addi_rs231 = c.V1;
                c.A0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 1, c.A0, _pre_addi_rs231);
                // A kept entry's pointer is stored at the cursor and the cursor moves one word, so
                // the list preserves the order of the input array.
                mem.WriteU32(c.T5 + 0u, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.T5 + 0u, c.T6);
                if (c.A0 == 0u) {
                    uint _pre_addi_rs232 = c.T5;
                    c.T5 = c.T5 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 4, c.T5, _pre_addi_rs232);
                } else {
                    uint _pre_addi_rs233 = c.T5;
                    c.T5 = c.T5 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 4, c.T5, _pre_addi_rs233);
                }
            }
        } while (true);
        // A zero word terminates the list; the second pass stops when it reads it.
        mem.WriteU32(c.T5 + 0u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.T5 + 0u, 0u);
        // The second pass loads the five words at A2 into control registers 0–4; registers 5–7 are
        // not rewritten and stay zero from the first load.
        c.At = mem.ReadU32(c.A2 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.A2 + 0u, c.At);
        c.V0 = mem.ReadU32(c.A2 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4u, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 8u, c.V1);
        c.A0 = mem.ReadU32(c.A2 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 12u, c.A0);
        c.A1 = mem.ReadU32(c.A2 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 16u, c.A1);
        Gte.WriteControl(0, c.At);
        Gte.WriteControl(1, c.V0);
        Gte.WriteControl(2, c.V1);
        Gte.WriteControl(3, c.A0);
        Gte.WriteControl(4, c.A1);
        // FP is loaded from the word at 2147942400 − 2108; after FP += 4, GP equals the stored
        // value + 4 and SP equals the stored value itself.
        c.FP = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(30, c.FP);
        uint _pre_sw_addi_rs106 = c.FP;
        c.FP = c.FP - 2108u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)-2108), c.FP, _pre_sw_addi_rs106);
        c.FP = mem.ReadU32(c.FP + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.FP + 0u, c.FP);
        // RA is reused as the read cursor over the kept-entry list, starting at the same address
        // T5 started from.
        c.RA = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(31, c.RA);
        uint _pre_sw_addi_rs1081 = c.RA;
        c.RA = c.RA - 25636u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, unchecked((short)-25636), c.RA, _pre_sw_addi_rs1081);
        uint _pre_sw_addi_rs1082 = c.RA;
        c.RA = c.RA + 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 0, c.RA, _pre_sw_addi_rs1082);
        uint _pre_addi_rs1071 = c.FP;
        c.FP = c.FP + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 4, c.FP, _pre_addi_rs1071);
        uint _pre_addi_rs1072 = c.FP;
        c.GP = c.FP + 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(28, 30, 0, c.GP, _pre_addi_rs1072);
        uint _pre_addi_rs1073 = c.FP;
        c.SP = c.FP - 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 30, -4, c.SP, _pre_addi_rs1073);
        c.T9 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(25, c.T9);
        // Four words at 2147942400 + 27560 become the comparison limits: A3 and T0 for the screen
        // word as read, A2 and T1 for the same word shifted left 16.
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint _pre_sw_addi_rs1083 = c.V1;
        c.V1 = c.V1 + 27560u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)27560), c.V1, _pre_sw_addi_rs1083);
        c.A3 = mem.ReadU32(c.V1 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 0u, c.A3);
        c.T0 = mem.ReadU32(c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 4u, c.T0);
        c.T1 = mem.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 8u, c.T1);
        c.A2 = mem.ReadU32(c.V1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 12u, c.A2);
        // The outer loop tests one list entry per pass and repeats only while S0, the flags common
        // to all of that entry's vertices, is non-zero.
        do {
            Interrupts.Poll(c, m);
            // Each pass takes the next list pointer into S3 and advances RA; the zero terminator
            // ends the method through func_8004CF1C.
            c.S3 = mem.ReadU32(c.RA + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.RA + 0u, c.S3);
            uint _pre_addi_rs1084 = c.RA;
            c.RA = c.RA + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, 4, c.RA, _pre_addi_rs1084);
            if (c.S3 == 0u) {
                c.At = mem.ReadU32(c.S3 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S3 + 8u, c.At);
                func_8004CF1C(c, m);
                return;
            }
            // The entry header: the word at +8 gives two signed 16-bit bases, S6 from its high
            // half and S5 from its low half; the word at +12 gives S4 from its signed high half
            // and the vertex count from its low half.
            c.At = mem.ReadU32(c.S3 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S3 + 8u, c.At);
            c.V0 = mem.ReadU32(c.S3 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 12u, c.V0);
            uint _pre_sra_rt220 = c.At;
            c.S6 = (uint)((int)c.At >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(22, 1, 16, c.S6, _pre_sra_rt220);
            uint _pre_sll_rd220 = c.At;
            c.S5 = c.At << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 1, (byte)(16 & 31u), c.S5, _pre_sll_rd220);
            uint _pre_sra_rt221 = c.S5;
            c.S5 = (uint)((int)c.S5 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 21, 16, c.S5, _pre_sra_rt221);
            uint _pre_sra_rt222 = c.V0;
            c.S4 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 16, c.S4, _pre_sra_rt222);
            uint _pre_addi_rs231 = c.S3;
            // Packed vertex words start at S3 + 24; S2 = S3 + 24 + count × 4 + 8 is the S1 value
            // that stops the inner loop, e.g. count 10 gives S3 + 72.
            c.S1 = c.S3 + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, 24, c.S1, _pre_addi_rs231);
            uint _pre_andi_rt31 = c.V0;
            c.S2 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 2, 65535, c.S2, _pre_andi_rt31);
            uint _pre_sll_rd1291 = c.S2;
            c.S2 = c.S2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, (byte)(2 & 31u), c.S2, _pre_sll_rd1291);
            uint _pre_addu_rs16 = c.S2;
            uint _pre_addu_rt16 = c.S1;
            c.S2 = _pre_addu_rs16 + _pre_addu_rt16;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 17, c.S2, _pre_addu_rs16, _pre_addu_rt16);
            uint _pre_addi_rs232 = c.S2;
            c.S2 = c.S2 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, _pre_addi_rs232);
            // T8, the word at +16, is kept for the face stage that follows this loop.
            c.T8 = mem.ReadU32(c.S3 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S3 + 16u, c.T8);
            // S7 restarts at the code buffer 528482304 for every entry, so the buffer holds only
            // the codes of the entry being tested; S0 starts all-ones so the AND below keeps just
            // the bits every vertex shares.
            c.S7 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
            c.S0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            // The first vertex is unpacked before the loop so one vertex is always loaded ahead:
            // bits 21–31 are added to S4, bits 10–20 subtracted from S5 and bits 0–9 subtracted
            // from S6. For word 0x00200401 each field is 1, giving S4 + 1, S5 − 1 and S6 − 1.
            c.At = mem.ReadU32(c.S1 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1 + 0u, c.At);
            uint _pre_addi_rs233 = c.S1;
            c.S1 = c.S1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, _pre_addi_rs233);
            uint _pre_srl_rt114 = c.At;
            c.V0 = c.At >> 21;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, (byte)(21 & 31u), c.V0, _pre_srl_rt114);
            uint _pre_srl_rt115 = c.At;
            c.V1 = c.At >> 10;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 1, (byte)(10 & 31u), c.V1, _pre_srl_rt115);
            uint _pre_andi_rt32 = c.V1;
            c.V1 = c.V1 & 2047u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 2047, c.V1, _pre_andi_rt32);
            uint _pre_andi_rt33 = c.At;
            c.A0 = c.At & 1023u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 1, 1023, c.A0, _pre_andi_rt33);
            uint _pre_addu_rs17 = c.V0;
            uint _pre_addu_rt17 = c.S4;
            c.V0 = _pre_addu_rs17 + _pre_addu_rt17;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, _pre_addu_rs17, _pre_addu_rt17);
            uint _pre_subu_rs18 = c.S5;
            uint _pre_subu_rt18 = c.V1;
            c.V1 = _pre_subu_rs18 - _pre_subu_rt18;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 21, 3, c.V1, _pre_subu_rs18, _pre_subu_rt18);
            uint _pre_subu_rs19 = c.S6;
            uint _pre_subu_rt19 = c.A0;
            c.A0 = _pre_subu_rs19 - _pre_subu_rt19;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 22, 4, c.A0, _pre_subu_rs19, _pre_subu_rt19);
            uint _pre_sll_rd1292 = c.A0;
            // S6 − field is moved to the upper halfword and added to S5 − field, producing the
            // pair written to data register 0, while the S4 sum goes to data register 1.
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, (byte)(16 & 31u), c.A0, _pre_sll_rd1292);
            uint _pre_addu_rs20 = c.V1;
            uint _pre_addu_rt20 = c.A0;
            c.V1 = _pre_addu_rs20 + _pre_addu_rt20;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _pre_addu_rs20, _pre_addu_rt20);
            Gte.Write(1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
            Gte.Write(0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
            // The next packed word is fetched one step ahead, so S1 is already S3 + 32 when the
            // inner loop starts.
            c.At = mem.ReadU32(c.S1 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1 + 0u, c.At);
            uint _pre_addi_rs234 = c.S1;
            c.S1 = c.S1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, _pre_addi_rs234);
            do {
                Interrupts.Poll(c, m);
                // Rtps transforms the vertex loaded on the previous step while the following
                // vertex is decoded, so iteration k produces the code of vertex k.
                Gte.Rtps(12, false);
                uint _pre_srl_rt116 = c.At;
                c.V0 = c.At >> 21;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, (byte)(21 & 31u), c.V0, _pre_srl_rt116);
                uint _pre_srl_rt117 = c.At;
                c.V1 = c.At >> 10;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 1, (byte)(10 & 31u), c.V1, _pre_srl_rt117);
                uint _pre_andi_rt34 = c.V1;
                c.V1 = c.V1 & 2047u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 2047, c.V1, _pre_andi_rt34);
                uint _pre_andi_rt35 = c.At;
                c.A0 = c.At & 1023u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 1, 1023, c.A0, _pre_andi_rt35);
                uint _pre_addu_rs21 = c.V0;
                uint _pre_addu_rt21 = c.S4;
                c.V0 = _pre_addu_rs21 + _pre_addu_rt21;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, _pre_addu_rs21, _pre_addu_rt21);
                uint _pre_subu_rs22 = c.S5;
                uint _pre_subu_rt22 = c.V1;
                c.V1 = _pre_subu_rs22 - _pre_subu_rt22;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 21, 3, c.V1, _pre_subu_rs22, _pre_subu_rt22);
                uint _pre_subu_rs23 = c.S6;
                uint _pre_subu_rt23 = c.A0;
                c.A0 = _pre_subu_rs23 - _pre_subu_rt23;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 22, 4, c.A0, _pre_subu_rs23, _pre_subu_rt23);
                uint _pre_sll_rd1293 = c.A0;
                c.A0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, (byte)(16 & 31u), c.A0, _pre_sll_rd1293);
                uint _pre_addu_rs24 = c.V1;
                uint _pre_addu_rt24 = c.A0;
                c.V1 = _pre_addu_rs24 + _pre_addu_rt24;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _pre_addu_rs24, _pre_addu_rt24);
                c.At = mem.ReadU32(c.S1 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1 + 0u, c.At);
                Gte.Write(1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
                // Data register 14 is read between the two writes, giving the screen word of the
                // vertex just transformed before the next vertex replaces register 0.
                c.V0 = Gte.Read(14);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 14, c.V0);
                Gte.Write(0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
                uint _pre_sll_rd1294 = c.V0;
                // A0 starts as that screen word shifted left 5, leaving bits 0–4 clear for the
                // flags added below.
                c.A0 = c.V0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, (byte)(5 & 31u), c.A0, _pre_sll_rd1294);
                uint _pre_subu_rs25 = c.V0;
                uint _pre_subu_rt25 = c.A3;
                // Flag 1 is added when the screen word minus A3 is not positive, and flag 2 when
                // the word minus T0 is not negative; both compare the full signed 32-bit word, in
                // which the upper halfword dominates.
                c.A1 = _pre_subu_rs25 - _pre_subu_rt25;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 7, c.A1, _pre_subu_rs25, _pre_subu_rt25);
                if ((int)c.A1 > 0) {
                    uint _pre_subu_rs26 = c.V0;
                    uint _pre_subu_rt26 = c.T0;
                    c.A1 = _pre_subu_rs26 - _pre_subu_rt26;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 8, c.A1, _pre_subu_rs26, _pre_subu_rt26);
                } else {
                    uint _pre_subu_rs27 = c.V0;
                    uint _pre_subu_rt27 = c.T0;
                    c.A1 = _pre_subu_rs27 - _pre_subu_rt27;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 8, c.A1, _pre_subu_rs27, _pre_subu_rt27);
                    uint _pre_addi_rs240 = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, _pre_addi_rs240);
                }
                if ((int)c.A1 < 0) {
                    uint _pre_sll_rd1296 = c.V0;
                    // Shifting left 16 moves the lower halfword to the top; flag 4 is added when
                    // that minus A2 is not positive and flag 8 when it minus T1 is not negative. A
                    // shifted value equal to A2 gives 0 and so sets flag 4.
                    c.A1 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, (byte)(16 & 31u), c.A1, _pre_sll_rd1296);
                } else {
                    uint _pre_sll_rd1297 = c.V0;
                    c.A1 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, (byte)(16 & 31u), c.A1, _pre_sll_rd1297);
                    uint _pre_addi_rs241 = c.A0;
                    c.A0 = c.A0 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, _pre_addi_rs241);
                }
                uint _pre_subu_rs28 = c.A1;
                uint _pre_subu_rt28 = c.A2;
                c.V1 = _pre_subu_rs28 - _pre_subu_rt28;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 6, c.V1, _pre_subu_rs28, _pre_subu_rt28);
                if ((int)c.V1 > 0) {
                    uint _pre_subu_rs29 = c.A1;
                    uint _pre_subu_rt29 = c.T1;
                    c.A1 = _pre_subu_rs29 - _pre_subu_rt29;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 9, c.A1, _pre_subu_rs29, _pre_subu_rt29);
                } else {
                    uint _pre_subu_rs30 = c.A1;
                    uint _pre_subu_rt30 = c.T1;
                    c.A1 = _pre_subu_rs30 - _pre_subu_rt30;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 9, c.A1, _pre_subu_rs30, _pre_subu_rt30);
                    uint _pre_addi_rs242 = c.A0;
                    c.A0 = c.A0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _pre_addi_rs242);
                }
                if ((int)c.A1 < 0) {
                    uint _pre_addi_rs235 = c.S1;
                    c.S1 = c.S1 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, _pre_addi_rs235);
                } else {
                    uint _pre_addi_rs236 = c.S1;
                    c.S1 = c.S1 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, _pre_addi_rs236);
                    uint _pre_addi_rs243 = c.A0;
                    c.A0 = c.A0 + 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 8, c.A0, _pre_addi_rs243);
                }
                // S0 accumulates the AND of all codes; after masking with 15 below it is non-zero
                // only if one flag is set on every vertex of the entry.
                uint _pre_and_rd35 = c.S0;
                uint _pre_and_rt35 = c.A0;
                c.S0 = _pre_and_rd35 & _pre_and_rt35;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 4, c.S0, _pre_and_rd35, _pre_and_rt35);
                // Codes are stored in vertex order, one word each, so vertex i's code sits at
                // 528482304 + 4i for the face lookups below.
                mem.WriteU32(c.S7 + 0u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7 + 0u, c.A0);
                // The exit test comes after the first store, so the count must be at least 1; with
                // count 0, S1 is already past S2 after the first pass and never equals it.
                if (c.S1 == c.S2) break;
                uint _pre_addi_rs237 = c.S7;
                c.S7 = c.S7 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 4, c.S7, _pre_addi_rs237);
            } while (true);
            uint _pre_addi_rs238 = c.S7;
            c.S7 = c.S7 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 4, c.S7, _pre_addi_rs238);
            uint _pre_andi_rt36 = c.S0;
            // A shared flag sends the loop on to the next list entry; when no flag is common to
            // all vertices the loop falls through with S2 and T8 still describing this entry.
            c.S0 = c.S0 & 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 15, c.S0, _pre_andi_rt36);
        } while (c.S0 != 0u);
        // S7 returns to the start of the code buffer, which face records index by byte offset.
        c.S7 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        uint _pre_addi_rs244 = c.S2;
        // S4 = S2 − 8 is the address just past the last packed vertex word, the base for the face
        // record offset and for the per-face word lookups.
        c.S4 = c.S2 - 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 18, -8, c.S4, _pre_addi_rs244);
        uint _pre_srl_rt118 = c.T8;
        // T8 packs two values: bits 14 and up are a byte offset from S4 to the first 8-byte face
        // record, and bits 0–12 times 8 are the records' total size. For T8 = (16 << 14) | 3, S5 =
        // S4 + 16 and S6 = S5 + 24, so three records are read.
        c.S5 = c.T8 >> 14;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 24, (byte)(14 & 31u), c.S5, _pre_srl_rt118);
        uint _pre_addu_rs31 = c.S5;
        uint _pre_addu_rt31 = c.S4;
        c.S5 = _pre_addu_rs31 + _pre_addu_rt31;
        if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 20, c.S5, _pre_addu_rs31, _pre_addu_rt31);
        uint _pre_sll_rd1295 = c.T8;
        c.S6 = c.T8 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 24, (byte)(3 & 31u), c.S6, _pre_sll_rd1295);
        uint _pre_andi_rt37 = c.S6;
        c.S6 = c.S6 & 65528u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(22, 22, 65528, c.S6, _pre_andi_rt37);
        uint _pre_addu_rs32 = c.S6;
        uint _pre_addu_rt32 = c.S5;
        c.S6 = _pre_addu_rs32 + _pre_addu_rt32;
        if (Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 21, c.S6, _pre_addu_rs32, _pre_addu_rt32);
        c.S3 = 2248146944u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        c.S2 = 2214592512u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        c.S1 = 268435456u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint _pre_sw_addi_rs1085 = c.A0;
        c.A0 = c.A0 + 16448u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16448, c.A0, _pre_sw_addi_rs1085);
        // RA, the list cursor now pointing past the entry being processed, is stored at offset 84
        // of the save area before RA is overwritten below.
        mem.WriteU32(c.A0 + 84u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.A0 + 84u, c.RA);
        do {
            Interrupts.Poll(c, m);
            // When S5 reaches S6 every face record is done and the method ends through
            // func_8004CEA4; a T8 whose low 13 bits are zero gives no records and goes there at
            // once.
            if (c.S5 == c.S6) {
                c.T4 = mem.ReadU32(c.S5 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S5 + 0u, c.T4);
                func_8004CEA4(c, m);
                return;
            }
            // The first record word holds three byte offsets into the code buffer: bits 20 and up,
            // bits 12–19 times 4 via the shift by 10 and mask 1020, and bits 2–9 via the mask
            // 1020. For (2 << 22) | (5 << 12) | (7 << 2) they are 8, 20 and 28, the codes of
            // vertices 2, 5 and 7.
            c.T4 = mem.ReadU32(c.S5 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S5 + 0u, c.T4);
            uint _pre_addi_rs239 = c.S5;
            c.S5 = c.S5 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 8, c.S5, _pre_addi_rs239);
            uint _pre_srl_rt119 = c.T4;
            c.T6 = c.T4 >> 20;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 12, (byte)(20 & 31u), c.T6, _pre_srl_rt119);
            uint _pre_srl_rt1110 = c.T4;
            c.T7 = c.T4 >> 10;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 12, (byte)(10 & 31u), c.T7, _pre_srl_rt1110);
            uint _pre_andi_rt38 = c.T7;
            c.T7 = c.T7 & 1020u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, 1020, c.T7, _pre_andi_rt38);
            uint _pre_andi_rt39 = c.T4;
            c.S0 = c.T4 & 1020u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 12, 1020, c.S0, _pre_andi_rt39);
            uint _pre_addu_rs33 = c.T6;
            uint _pre_addu_rt33 = c.S7;
            c.T6 = _pre_addu_rs33 + _pre_addu_rt33;
            if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 23, c.T6, _pre_addu_rs33, _pre_addu_rt33);
            uint _pre_addu_rs34 = c.T7;
            uint _pre_addu_rt34 = c.S7;
            c.T7 = _pre_addu_rs34 + _pre_addu_rt34;
            if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 23, c.T7, _pre_addu_rs34, _pre_addu_rt34);
            uint _pre_addu_rs35 = c.S0;
            uint _pre_addu_rt35 = c.S7;
            c.S0 = _pre_addu_rs35 + _pre_addu_rt35;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, _pre_addu_rs35, _pre_addu_rt35);
            c.At = mem.ReadU32(c.T6 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T6 + 0u, c.At);
            c.V0 = mem.ReadU32(c.T7 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T7 + 0u, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0u, c.V1);
            // T5, the record's second word, holds three byte offsets in the same layout, applied
            // to S4 instead of the code buffer.
            c.T5 = mem.ReadU32(c.S5 - 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S5 - 4u, c.T5);
            uint _pre_and_rs36 = c.At;
            uint _pre_and_rt36 = c.V0;
            // The three codes are ANDed and masked to 31; a non-zero result means one flag is set
            // on all three vertices, and the record is skipped without the further loads.
            c.A0 = _pre_and_rs36 & _pre_and_rt36;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 1, 2, c.A0, _pre_and_rs36, _pre_and_rt36);
            uint _pre_and_rs37 = c.A0;
            uint _pre_and_rt37 = c.V1;
            c.A0 = _pre_and_rs37 & _pre_and_rt37;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, _pre_and_rs37, _pre_and_rt37);
            uint _pre_andi_rt310 = c.A0;
            c.A0 = c.A0 & 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 31, c.A0, _pre_andi_rt310);
            if ((int)c.A0 > 0) {
                uint _pre_srl_rt120 = c.T5;
                c.T6 = c.T5 >> 20;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 13, (byte)(20 & 31u), c.T6, _pre_srl_rt120);
            } else {
                uint _pre_srl_rt14 = c.T5;
                c.T6 = c.T5 >> 20;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 13, (byte)(20 & 31u), c.T6, _pre_srl_rt14);
                uint _pre_addu_rs38 = c.T6;
                uint _pre_addu_rt38 = c.S4;
                c.T6 = _pre_addu_rs38 + _pre_addu_rt38;
                if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 20, c.T6, _pre_addu_rs38, _pre_addu_rt38);
                // Three words are read at S4 plus the second word's offsets and left in T6, T7 and
                // S0 for func_8004C9F4.
                c.T6 = mem.ReadU32(c.T6 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T6 + 0u, c.T6);
                uint _pre_srl_rt121 = c.T5;
                c.T7 = c.T5 >> 10;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 13, (byte)(10 & 31u), c.T7, _pre_srl_rt121);
                uint _pre_andi_rt311 = c.T7;
                c.T7 = c.T7 & 1020u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, 1020, c.T7, _pre_andi_rt311);
                uint _pre_addu_rs39 = c.T7;
                uint _pre_addu_rt39 = c.S4;
                c.T7 = _pre_addu_rs39 + _pre_addu_rt39;
                if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 20, c.T7, _pre_addu_rs39, _pre_addu_rt39);
                c.T7 = mem.ReadU32(c.T7 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T7 + 0u, c.T7);
                uint _pre_andi_rt312 = c.T5;
                c.S0 = c.T5 & 1020u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 13, 1020, c.S0, _pre_andi_rt312);
                uint _pre_addu_rs40 = c.S0;
                uint _pre_addu_rt40 = c.S4;
                c.S0 = _pre_addu_rs40 + _pre_addu_rt40;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 20, c.S0, _pre_addu_rs40, _pre_addu_rt40);
                c.S0 = mem.ReadU32(c.S0 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 + 0u, c.S0);
                uint _pre_sra_rt222 = c.At;
                // Shifting the codes right 5 arithmetically drops the flag bits and restores the
                // screen words, with bits 27–31 copied from bit 26.
                c.At = (uint)((int)c.At >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 5, c.At, _pre_sra_rt222);
                uint _pre_sra_rt223 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, _pre_sra_rt223);
                uint _pre_sra_rt224 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, _pre_sra_rt224);
                // T2 is set to the save area base + 200 and RA to a fixed value before
                // func_8004C9F4; when it returns the loop takes the next record, relying on S4,
                // S5, S6 and S7 keeping their values across the call.
                c.T2 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                uint _pre_sw_addi_rs1086 = c.T2;
                c.T2 = c.T2 + 16648u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 16648, c.T2, _pre_sw_addi_rs1086);
                c.RA = 2147797484u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004C9F4(c, m);
                continue;
            }
        } while (true);
    }
}
