/*
 * Runs one MIPS routine against a CpuContext register file and PSMemory, and mirrors each register
 * operation to PgxpCpu when CpuTracking is set. It builds a 48-byte stack frame that saves RA and
 * S0 to S2, then branches on the sign of the word at 0x8006F87C. When that word is non-negative,
 * it runs a series of helper calls on a local buffer at SP+16 to decide whether to pick one of
 * three 56-byte table entries at random. It then hands the chosen entry to func_800346FC and
 * copies three fields of the record pointed to by 0x80073124 into globals. When the word is
 * negative, it copies a table byte indexed by the word at 0x80074D38 unless that value is
 * excluded; both paths then check field +48 of the record, which may run three more calls, before
 * the saved registers are restored.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80034790(CpuContext c, IMemory m) {
        // The cast requires the IMemory passed in to be a PSMemory; callees still receive the
        // original m.
        PSMemory mem = (PSMemory)m;
        uint tA;
        uint tB;
        // 0x80070000 minus 1924 addresses 0x8006F87C; the word read there picks the branch at the
        // signed test below.
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0 - 1924u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 1924u, c.V0); }
        tA = c.SP;
        // Reserves 48 bytes: SP+16 is a local buffer handed to the helpers, and SP+32 to SP+44
        // hold S0, S1, S2 and RA, which are restored from the same slots at the end.
        c.SP = c.SP - 48u;
        // Each guarded PgxpCpu call repeats the preceding operation with MIPS register numbers (2
        // is V0, 29 is SP, 31 is RA) and the prior value kept in tA or tB; when editing an
        // operation, keep its mirror call matching.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-48, c.SP, tA); }
        mem.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40u, c.S2); }
        // S2 starts at 0 and serves first as the flag, later as the table index; as a saved
        // register its value survives the helper calls.
        c.S2 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        mem.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44u, c.RA); }
        mem.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36u, c.S1); }
        // Signed test, so a word with the top bit set, such as 0x80000000, takes the else branch.
        if ((int)c.V0 >= 0) {
            // S0 is saved separately in each branch, before either branch overwrites it.
            mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
            c.S1 = 0x80070000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
            tA = c.S1;
            // S1 becomes 0x80073124, a pointer word that is read again at several later points;
            // the record it points to supplies fields +12, +16, +20, +48 and +52.
            c.S1 = c.S1 + 12580u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)12580, c.S1, tA); }
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
            bool setFlag;
            // A null pointer skips every helper call in this branch and sets the flag directly.
            if (c.V0 == 0u) {
                tA = c.S1;
                // Both branches move S1 to 0x80073060, an address passed again as an argument
                // later.
                c.S1 = c.S1 - 196u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)-196, c.S1, tA); }
                setFlag = true;
            } else {
                tA = c.S1;
                c.S1 = c.S1 - 196u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)-196, c.S1, tA); }
                tA = c.SP;
                // First call: func_80016D88 with A0 = local buffer, A1 = 0x80073060, A2 =
                // 0x80074CC0 (0x80070000 + 19648).
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, tA); }
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                c.S0 = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                tA = c.S0;
                c.S0 = c.S0 + 19648u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)19648, c.S0, tA); }
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
                c.RA = 0x80034848u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80016D88(c, m);
                tA = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, tA); }
                c.A1 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.RA = 0x80034854u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // func_800167F8 on the buffer with A1 = 1; its V0 result is moved into S0 below
                // and serves as the baseline for two comparisons.
                func_800167F8(c, m);
                tA = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, tA); }
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                tA = c.S0;
                // A2 is computed from S0 (0x80074CC0 + 140) before the next step overwrites S0
                // with the call result; swapping these two steps would pass a different address.
                c.A2 = c.S0 + 140u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 16, (short)140, c.A2, tA); }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                c.RA = 0x80034868u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80016D88(c, m);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 + 12580u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 12580u, c.V0); }
                // Field +52 of the current record, compared signed against the first func_800167F8
                // result.
                c.V0 = mem.ReadU32(c.V0 + 52u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 52u, c.V0); }
                tA = c.V0;
                tB = c.S0;
                c.V0 = ((int)tA < (int)tB) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 16, c.V0, tA, tB); }
                bool checkLimit;
                // If field +52 is not less than that result, control goes straight to the limit
                // check; otherwise func_800167F8 runs again and the limit is checked only when the
                // second result is not less than the first. Example: first 10, field 5, second 8
                // gives 8 < 10, so the flag is set without a limit check.
                if (c.V0 == 0u) {
                    tA = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, tA); }
                    checkLimit = true;
                } else {
                    tA = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, tA); }
                    c.A1 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.RA = 0x80034890u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800167F8(c, m);
                    tA = c.V0;
                    tB = c.S0;
                    c.V0 = ((int)tA < (int)tB) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 16, c.V0, tA, tB); }
                    checkLimit = c.V0 == 0u;
                }
                if (checkLimit) {
                    c.A1 = 0x80070000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                    tA = c.A1;
                    c.A1 = c.A1 + 19648u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)19648, c.A1, tA); }
                    tA = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, tA); }
                    c.RA = 0x800348ACu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // func_800170A0 works on the buffer with 0x80074CC0, and the word it leaves at
                    // SP+20 decides the flag.
                    func_800170A0(c, m);
                    c.V0 = mem.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 20u, c.V0); }
                    tA = c.V0;
                    // The flag is set when that word is 241 or more; 240 leaves it clear.
                    c.V0 = ((int)c.V0 < 241) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)241, c.V0, tA); }
                    setFlag = c.V0 == 0u;
                } else {
                    setFlag = true;
                }
            }
            if (setFlag) {
                c.S2 = 0x00000001u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            }
            bool runRandom;
            // With the flag set, the random pick always runs; otherwise it runs unless the word at
            // 0x80073090 equals 0x8000000E.
            if (c.S2 != 0u) {
                c.V1 = 0x80000000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                runRandom = true;
            } else {
                c.V1 = 0x80000000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 + 12432u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 12432u, c.V0); }
                tA = c.V1;
                c.V1 = c.V1 | 0xEu;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)14, c.V1, tA); }
                runRandom = c.V0 != c.V1;
            }
            if (runRandom) {
                c.RA = 0x800348E8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                rand(c, m);
                tA = c.V0;
                // Scales a 12-bit random value into 0..2 as ((r & 0xFFF) * 3) >> 12. Example: 1000
                // gives 3000 >> 12 = 0, 2048 gives 1, and 4095 gives 12285 >> 12 = 2.
                c.S2 = c.V0 & 0xFFFu;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 2, (ushort)0xFFFu, c.S2, tA); }
                tA = c.S2;
                c.V0 = c.S2 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 1, c.V0, tA); }
                tA = c.V0;
                tB = c.S2;
                c.V0 = tA + tB;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, tA, tB); }
                tA = c.V0;
                c.S2 = unchecked((uint)((int)c.V0 >> 12));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 2, 12, c.S2, tA); }
                c.S0 = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                tA = c.S0;
                c.S0 = c.S0 + 12580u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)12580, c.S0, tA); }
                tA = c.S2;
                // S2 * 8 - S2 then * 8 gives S2 * 56, the byte offset of entry S2 in a table of
                // 56-byte entries.
                c.V0 = c.S2 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 3, c.V0, tA); }
                tA = c.V0;
                tB = c.S2;
                c.V0 = tA - tB;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 18, c.V0, tA, tB); }
                tA = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, tA); }
                c.A1 = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                tA = c.A1;
                // A1 = 0x80070000 - 30284 = 0x800689B4, the table base; it stays in A1 so the
                // entry address computed after the branch can reuse it.
                c.A1 = c.A1 - 30284u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)-30284, c.A1, tA); }
                c.V1 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, c.V1); }
                tA = c.V0;
                tB = c.A1;
                c.V0 = tA + tB;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, tA, tB); }
                // If the current pointer already equals the chosen entry, the index advances by
                // one modulo 3, so the same entry is not picked twice in a row.
                if (c.V1 != c.V0) {
                    c.V0 = 0x55550000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                } else {
                    c.V0 = 0x55550000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    tA = c.V0;
                    // Multiplying by 0x55555556 and taking HI divides by 3: q = HI of (S2+1) *
                    // 0x55555556, the subtracted sign term is 0 for these non-negative values, and
                    // S2 = (S2+1) - 3q. Example: S2 = 2 gives V1 = 3, q = 1, S2 = 0; S2 = 0 gives
                    // S2 = 1.
                    c.V0 = c.V0 | 0x5556u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)0x5556u, c.V0, tA); }
                    tA = c.S2;
                    c.V1 = c.S2 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 18, (short)1, c.V1, tA); }
                    tA = c.V1;
                    tB = c.V0;
                    // The signed 64-bit product is split into LO and HI, as the MIPS mult
                    // instruction does.
                    long tNm = (long)(int)tA * (long)(int)tB;
                    c.LO = (uint)tNm;
                    c.HI = (uint)(tNm >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, tA, tB, true); }
                    tA = c.V1;
                    c.V0 = unchecked((uint)((int)c.V1 >> 31));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 31, c.V0, tA); }
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); }
                    tA = c.A3;
                    tB = c.V0;
                    c.S2 = tA - tB;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(18, 7, 2, c.S2, tA, tB); }
                    tA = c.S2;
                    c.V0 = c.S2 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 1, c.V0, tA); }
                    tA = c.V0;
                    tB = c.S2;
                    c.V0 = tA + tB;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, tA, tB); }
                    tA = c.V1;
                    tB = c.V0;
                    c.S2 = tA - tB;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(18, 3, 2, c.S2, tA, tB); }
                }
                tA = c.S2;
                // A0 = table base + S2 * 56, the address of the chosen entry, which is passed to
                // func_800346FC.
                c.A0 = c.S2 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 18, 3, c.A0, tA); }
                tA = c.A0;
                tB = c.S2;
                c.A0 = tA - tB;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 18, c.A0, tA, tB); }
                tA = c.A0;
                c.A0 = c.A0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, tA); }
                tA = c.A0;
                tB = c.A1;
                c.A0 = tA + tB;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 5, c.A0, tA, tB); }
                c.RA = 0x8003495Cu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800346FC(c, m);
                // The pointer at 0x80073124 is read again after func_800346FC rather than reused
                // from V1, so any change that call made to it is picked up.
                c.A1 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0, c.A1); }
                c.A0 = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                tA = c.A0;
                c.A0 = c.A0 + 19648u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)19648, c.A0, tA); }
                c.RA = 0x80034970u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80016CFC(c, m);
                c.V1 = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // Copies fields +12, +16 and +20 of the current record to 0x80074DE4, 0x80074DE0
                // and 0x80074DDC, in descending address order.
                c.V1 = mem.ReadU32(c.V1 + 12580u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 12580u, c.V1); }
                c.V0 = mem.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 12u, c.V0); }
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU32(c.At + 19940u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 19940u, c.V0); }
                c.V0 = mem.ReadU32(c.V1 + 16u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 16u, c.V0); }
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU32(c.At + 19936u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 19936u, c.V0); }
                c.V0 = mem.ReadU32(c.V1 + 20u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 20u, c.V0); }
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU32(c.At + 19932u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 19932u, c.V0); }
            }
        } else {
            mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // V1 = word at 0x80074D38; the chain below copies a table byte for it unless it is 6,
            // 15, 16, 29, 32, 33 or 34.
            c.V1 = mem.ReadU32(c.V1 + 19768u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 19768u, c.V1); }
            c.V0 = 0x00000006u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) {
                c.V0 = 0x00000010u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                c.V0 = 0x00000010u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 == c.V0) {
                    tA = c.V1;
                    c.V0 = c.V1 - 32u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)-32, c.V0, tA); }
                } else {
                    tA = c.V1;
                    c.V0 = c.V1 - 32u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)-32, c.V0, tA); }
                    tB = c.V0;
                    // The unsigned test on V1 - 32 matches only 32 and 33; a smaller value such as
                    // 31 wraps to 0xFFFFFFFF and fails.
                    c.V0 = (c.V0 < 2u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, tB); }
                    if (c.V0 != 0u) {
                        c.V0 = 0x00000022u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    } else {
                        c.V0 = 0x00000022u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 == c.V0) {
                            c.V0 = 0x0000000Fu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        } else {
                            c.V0 = 0x0000000Fu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (c.V1 == c.V0) {
                                c.V0 = 0x0000001Du;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            } else {
                                c.V0 = 0x0000001Du;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (c.V1 != c.V0) {
                                    c.V0 = 0x80070000u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    c.V0 = mem.ReadU32(c.V0 + 19768u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 19768u, c.V0); }
                                    c.At = 0x80060000u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                                    tA = c.At;
                                    tB = c.V0;
                                    c.At = tA + tB;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, tA, tB); }
                                    // Reads the byte at 0x80066418 + V1, one byte per value, and
                                    // stores it zero-extended as a word at 0x800730F8; the PGXP
                                    // value for V0 is invalidated instead of recorded.
                                    c.V0 = mem.ReadU8(c.At + 25624u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                    c.At = 0x80070000u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                                    mem.WriteU32(c.At + 12536u, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 12536u, c.V0); }
                                }
                            }
                        }
                    }
                }
            }
        }
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0 + 12580u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 12580u, c.V0); }
        // Shared tail for both paths: reads field +48 of the record at 0x80073124, and only the
        // value 1 triggers the three calls.
        c.V1 = mem.ReadU32(c.V0 + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 48u, c.V1); }
        c.V0 = 0x00000001u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0) {
            tA = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, tA); }
        } else {
            tA = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, tA); }
            c.A1 = 0x80070000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            tA = c.A1;
            c.A1 = c.A1 + 19648u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)19648, c.A1, tA); }
            c.S0 = 0x80070000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            tA = c.S0;
            c.S0 = c.S0 + 12384u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)12384, c.S0, tA); }
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
            c.RA = 0x800349D4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Unlike the first func_80016D88 call, A1 is 0x80074CC0 and A2 is 0x80073060 here, so
            // the two addresses are in swapped order.
            func_80016D88(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x800349DCu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80030EF0(c, m);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // The func_80030EF0 result for 0x80073060 is stored at 0x80073120, the word just
            // before the pointer at 0x80073124.
            mem.WriteU32(c.At + 12576u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 12576u, c.V0); }
            c.RA = 0x800349ECu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800312E0(c, m);
        }
        // Restores from the slots written in the prologue; SP is adjusted last because these loads
        // address through it.
        c.RA = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44u, c.RA); }
        c.S2 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40u, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
        tA = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, tA); }
    }
}
