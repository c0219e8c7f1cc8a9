/*
 * Game routine that runs on a CpuContext register file and PSMemory. It takes an object pointer in
 * A0 and a value in A2 that it passes on. A1 and A3 point to two signed words, and two more
 * arguments come on the stack. When the A1 word is nonzero it calls func_80036694, using flags and
 * a range chosen from the object's byte at offset 59. It may then scale that word to three
 * quarters and subtracts the fifth argument with a floor of zero. Unless that call returned 2, a
 * non-null A3 word that is not 0xFFFF is added to the object's word at offset 20, reduced by the
 * sixth argument and clamped at -260, around calls to func_800353E8 and func_800505DC. Each Pgxp
 * call runs only when CpuTracking is set and records the step just before it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

// ReSharper disable unused
public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Returns in V0 the value held in S3. That is 0 when the A1 word is zero, otherwise
    /// func_80036694's result, which becomes 3 when the later limit check against offset 20 fires.
    /// S0 to S5 and RA are saved in the 56-byte frame and restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036950(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory) m;

        uint sp0 = c.SP;
        c.SP = c.SP - 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-56)), c.SP, sp0); }
        mem.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32u, c.S2); }
        // S2 keeps the object pointer, S0 the A1 word pointer and S1 the A3 pointer across calls.
        // The original A2 moves into A1 so it reaches func_80036694 as its second argument.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        mem.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        c.A1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 6, c.A1); }
        mem.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); }
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
        mem.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36u, c.S3); }
        // S3 holds the return value and stays 0 if func_80036694 is never called.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
        mem.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 40u, c.S4); }
        // The frame sits 56 bytes below the caller's SP, so offsets 72 and 76 read the caller's
        // SP+16 and SP+20, which are the fifth and sixth arguments. S4 is later subtracted from
        // the A1 word and S5 from the A3 word.
        c.S4 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 72u, c.S4); }
        // T0 starts as the flag value 33 and A3 as 300. They become the sixth stack argument and
        // the fourth register argument of func_80036694.
        c.T0 = 33u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
        mem.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 44u, c.S5); }
        c.S5 = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 76u, c.S5); }
        c.A3 = 300u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        // A null A3 pointer, or one whose word equals 0xFFFF, switches T0 to 37. RA is stored on
        // both branches before any call can overwrite it.
        if (c.S1 == 0u) {
            mem.WriteU32(c.SP + 48u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 48u, c.RA); }
            c.T0 = 37u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
        }
        else {
            mem.WriteU32(c.SP + 48u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 48u, c.RA); }
            c.V1 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1, c.V1); }
            uint sllResult1 = 0u;
            c.V0 = 0xffffu;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, sllResult1); }
            if (c.V1 == c.V0) {
                c.T0 = 37u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            }
        }
        // The byte at offset 59 picks the final flags and range. A value of 254 forces T0 to 1 and
        // leaves A3 at 300, and 0 leaves both unchanged. Any other byte clears bit 5 of T0 (33
        // becomes 1, 37 becomes 5) and sets A3 to the byte times four, except 255, which sets A3
        // to 0. For example, a byte of 10 gives A3 = 40.
        c.V1 = mem.ReadU8(c.S2 + 59u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 254u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 == c.V0) {
            c.T0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
        }
        else {
            if (c.V1 == 0u) {
                // V0 is loaded with the mask here but not applied, so T0 keeps 33 or 37.
                c.V0 = 4294967263u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else {
                c.V0 = 4294967263u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                uint aluLhs2 = c.T0;
                uint aluRhs2 = c.V0;
                c.T0 = aluLhs2 & aluRhs2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 8, 2, c.T0, unchecked((uint)(aluLhs2)), unchecked((uint)(aluRhs2))); }
                c.V0 = 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 != c.V0) {
                    uint sllRt3 = c.V1;
                    uint sllResult3 = c.V1 << 2;
                    c.A3 = unchecked((uint)(sllResult3));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 3, 2, c.A3, unchecked((uint)(sllRt3))); }
                }
                else {
                    // For 255 the shifted value is computed but then discarded, and A3 ends as 0.
                    uint sllRt4 = c.V1;
                    uint sllResult4 = c.V1 << 2;
                    c.A3 = unchecked((uint)(sllResult4));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 3, 2, c.A3, unchecked((uint)(sllRt4))); }
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                }
            }
        }
        // A zero A1 word skips the whole call and adjustment block, leaving S3 at 0 so the
        // function returns 0.
        c.V0 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
        if (c.V0 == 0u) {
            c.V0 = 500u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        else {
            c.V0 = 500u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The value 500 and the flags in T0 go into the outgoing fifth and sixth argument
            // slots at SP+16 and SP+20. func_80036694 then receives the object, the passed-through
            // value, the current A1 word and the A3 range.
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
            mem.WriteU32(c.SP + 20u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 20u, c.T0); }
            c.A2 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0, c.A2); }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            c.RA = 0x80036A04u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80036694(c, m);
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
            c.V0 = 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // A result of 4 starts a lookup. func_800167F8 is called on address 0x800735D0 with 0,
            // and its V0 is then passed to func_800160B0 together with the word read from
            // 0x800735D8.
            if (c.S3 == c.V0) {
                c.A0 = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint labelPartner21 = c.A0;
                c.A0 = c.A0 + 13776u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)13776), c.A0, unchecked((uint)(labelPartner21))); }
                c.A1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.RA = 0x80036A24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800167F8(c, m);
                c.A0 = 0x80070000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.A0 = mem.ReadU32(c.A0 + 13784u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 13784u, c.A0); }
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                c.A2 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.RA = 0x80036A38u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800160B0(c, m);
                // Subtracting 36 and comparing unsigned below 185 tests 36 <= result <= 220 in one
                // step. Results under 36 wrap to large unsigned values and fail the test.
                uint aluLhs23 = c.V0;
                c.V0 = c.V0 - 36u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-36)), c.V0, unchecked((uint)(aluLhs23))); }
                uint sltiuLhs23 = c.V0;
                c.V0 = (c.V0 < 185u) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)185), c.V0, sltiuLhs23); }
                if (c.V0 != 0u) {
                    c.V1 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, c.V1); }
                    // A zero or negative word is left unchanged, because the shift here only fills
                    // V0, which is not stored.
                    if ((int) c.V1 <= 0) {
                        uint sllRt24 = c.V1;
                        uint sllResult24 = (c.V1 << 1);
                        c.V0 = unchecked((uint)(sllResult24));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, unchecked((uint)(sllRt24))); }
                    }
                    else {
                        // A positive word becomes three quarters of itself: V0 = word*2 + word,
                        // then an arithmetic shift right by 2. Adding 3 first rounds a negative
                        // product toward zero, which can occur only if word*3 overflows. Example:
                        // 100 gives 300, then 75; 7 gives 21, then 5.
                        uint sllRt25 = c.V1;
                        uint sllResult25 = (c.V1 << 1);
                        c.V0 = unchecked((uint)(sllResult25));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, unchecked((uint)(sllRt25))); }
                        uint aluLhs26 = c.V0;
                        uint aluRhs26 = c.V1;
                        c.V0 = aluLhs26 + aluRhs26;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, unchecked((uint)(aluLhs26)), unchecked((uint)(aluRhs26))); }
                        if ((int) c.V0 < 0) {
                            uint aluLhs27 = c.V0;
                            c.V0 = c.V0 + 3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)3, c.V0, unchecked((uint)(aluLhs27))); }
                        }
                        uint sra28 = c.V0;
                        c.V0 = unchecked((uint)((int)c.V0 >> 2));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, unchecked((uint)(sra28))); }
                        mem.WriteU32(c.S0, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                    }
                }
            }
            // The fifth argument is subtracted from the A1 word whenever the starting word was
            // nonzero. A negative difference is stored and then overwritten with 0, so the word
            // ends at zero or above. Example: 75 minus 100 stores 0.
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            uint aluLhs29 = c.V0;
            uint aluRhs29 = c.S4;
            c.V0 = aluLhs29 - aluRhs29;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 20, c.V0, unchecked((uint)(aluLhs29)), unchecked((uint)(aluRhs29))); }
            if ((int) c.V0 >= 0) {
                mem.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
            }
            else {
                mem.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                mem.WriteU32(c.S0, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0, 0u); }
            }
        }
        // A result of 2 skips all adjustment of the A3 word. V0 already equals S3 in that case, so
        // the return value is still S3.
        c.V0 = 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.S3 != c.V0) {
            // A null A3 pointer or a word of 0xFFFF also skips the adjustment. The 0xFFFF loaded
            // into V0 is replaced by S3 below.
            if (c.S1 == 0u) {
                uint labelHiPartner34 = 0u;
                c.V0 = 0xffffu;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, unchecked((uint)(labelHiPartner34))); }
            }
            else {
                uint labelHiPartner35 = 0u;
                c.V0 = 0xffffu;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, unchecked((uint)(labelHiPartner35))); }
                c.V1 = mem.ReadU32(c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1, c.V1); }
                if (c.V1 == c.V0) {
                    c.V0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
                }
                else {
                    c.V0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
                    // func_800353E8 is called with the object and 600. Whatever V0 holds when it
                    // returns is kept in A0 and used as the base of the limit compared below.
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    c.A1 = 600u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.RA = 0x80036AB8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800353E8(c, m);
                    // The A3 word is added to the object's word at offset 20, then reduced by the
                    // sixth argument and written back.
                    c.V1 = mem.ReadU32(c.S2 + 20u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 20u, c.V1); }
                    c.A0 = mem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
                    uint aluLhs40 = c.V1;
                    uint aluRhs40 = c.A0;
                    c.V1 = aluLhs40 + aluRhs40;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, unchecked((uint)(aluLhs40)), unchecked((uint)(aluRhs40))); }
                    mem.WriteU32(c.S2 + 20u, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 20u, c.V1); }
                    c.V1 = mem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1, c.V1); }
                    uint aluLhs41 = c.V1;
                    uint aluRhs41 = c.S5;
                    c.V1 = aluLhs41 - aluRhs41;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 21, c.V1, unchecked((uint)(aluLhs41)), unchecked((uint)(aluRhs41))); }
                    mem.WriteU32(c.S1, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
                    uint aluLhs42 = c.V1;
                    // Results below -260 are clamped to -260, stored as 0xFFFFFEFC. Example: a
                    // word of -200 minus 100 gives -300, which is stored as -260.
                    c.V1 = ((int)c.V1 < unchecked((short)(-260))) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 3, unchecked((short)(-260)), c.V1, unchecked((uint)(aluLhs42))); }
                    if (c.V1 == 0u) {
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                    }
                    else {
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                        c.V0 = 4294967036u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mem.WriteU32(c.S1, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
                    }
                    // Once the A3 word is zero or negative, the limit is A0 plus the signed
                    // halfword at offset 56. If the offset-20 word is below that limit, it is
                    // raised to the limit and the return value becomes 3.
                    c.V0 = mem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                    if ((int) c.V0 <= 0) {
                        c.V1 = unchecked((uint)(short)mem.ReadU16(c.S2 + 56u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 56u, c.V1); }
                        c.V0 = mem.ReadU32(c.S2 + 20u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 20u, c.V0); }
                        uint aluLhs52 = c.A0;
                        uint aluRhs52 = c.V1;
                        c.V1 = aluLhs52 + aluRhs52;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 4, 3, c.V1, unchecked((uint)(aluLhs52)), unchecked((uint)(aluRhs52))); }
                        uint aluLhs53 = c.V0;
                        uint aluRhs53 = c.V1;
                        c.V0 = ((int)aluLhs53 < (int)aluRhs53) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, unchecked((uint)(aluLhs53)), unchecked((uint)(aluRhs53))); }
                        if (c.V0 != 0u) {
                            mem.WriteU32(c.S2 + 20u, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 20u, c.V1); }
                            c.S3 = 3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                        }
                    }
                    // func_800505DC is called with the object on every path that reached
                    // func_800353E8.
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    c.RA = 0x80036B28u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800505DC(c, m);
                }
            }
            // V0 carries S3 out as the return value. The restores below touch only the saved S
            // registers, RA and SP.
            c.V0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
        }
        // Registers are reloaded from the same frame offsets they were saved to, and then the
        // 56-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 48u, c.RA); }
        c.S5 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 44u, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 40u, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36u, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32u, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
        uint sp84 = c.SP;
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, unchecked((uint)(sp84))); }
    }
}
