/*
 * Derives two 16-bit values from a pair of coordinates and a limit, and stores them at GP+0x274
 * and GP+0x276. Both coordinates come from the struct in A1 (the word at offset 0, and the word at
 * offset 8 plus 0xFFFB5000). Each is shifted right arithmetically by 6 plus a 4-bit field from the
 * word at A0, or by 11 when A0 is zero. func_8003AE90 turns the pair into a single value S1; above
 * 0x7FFF, ratan2 and func_8003C364 give an angle term, and (limit << 15) / S1 is clamped into
 * 0..limit for each half, otherwise both halves get the limit. Bit 14 of the word at A0 gates a
 * call to func_80048110 with the intermediates, then both halves are capped at 0x3FFF and V0 is
 * set to 0x80060AEC.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003328C(CpuContext c, IMemory m)
    {
        // The rest of the body needs the concrete PSMemory type, so this cast throws
        // InvalidCastException for any other IMemory.
        PSMemory mem = (PSMemory)m;
        uint x;
        uint v0Prev;
        uint v1Prev;
        long mulResult;
        x = c.SP;
        // Opens an 88-byte frame. RA and S0–S7 are saved at 0x30–0x50 and reloaded just before the
        // frame is released, and 0x10–0x28 holds the stacked arguments for func_80048110.
        c.SP -= 88u;
        // Each Pgxp.CpuTracking line mirrors the MIPS operation just performed into the PGXP
        // tracker and leaves the CpuContext untouched.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(/*rt*/ 29, /*rs*/ 29, unchecked((short)0xFFA8), /*resultAfter*/ c.SP, /*regBefore*/ x);
        mem.WriteU32(c.SP + 0x0048, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 22, /*addr*/ c.SP + 0x0048, c.S6);
        // A0 (a pointer, possibly zero) is kept in S6, the struct pointer from A1 moves to A0, and
        // the limit from A2 is kept in S2, so all three survive the calls below.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 22, /*rs*/ 4, /*resultAfter*/ c.S6);
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 4, /*rs*/ 5, /*resultAfter*/ c.A0);
        mem.WriteU32(c.SP + 0x0038, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 18, /*addr*/ c.SP + 0x0038, c.S2);
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 18, /*rs*/ 6, /*resultAfter*/ c.S2);
        mem.WriteU32(c.SP + 0x0050, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 31, /*addr*/ c.SP + 0x0050, c.RA);
        mem.WriteU32(c.SP + 0x004C, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 23, /*addr*/ c.SP + 0x004C, c.S7);
        mem.WriteU32(c.SP + 0x0044, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 21, /*addr*/ c.SP + 0x0044, c.S5);
        mem.WriteU32(c.SP + 0x0040, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 20, /*addr*/ c.SP + 0x0040, c.S4);
        mem.WriteU32(c.SP + 0x003c, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 19, /*addr*/ c.SP + 0x003c, c.S3);
        mem.WriteU32(c.SP + 0x0034, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 17, /*addr*/ c.SP + 0x0034, c.S1);
        // A zero A0 skips the field read and uses the fixed 5, so the shift below becomes 11.
        if (c.S6 == 0u)
        {
            {
                mem.WriteU32(c.SP + 0x0030, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 16, /*addr*/ c.SP + 0x0030, c.S0);
            }
            c.V1 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(/*rt*/ 3, /*result*/ c.V1);
        }
        else
        {
            {
                mem.WriteU32(c.SP + 0x0030, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 16, /*addr*/ c.SP + 0x0030, c.S0);
            }
            // Bits 9–12 of the word at S6 form a 0–15 field. For example, a word of 0x00000600
            // gives (0x600 >> 9) & 0xF = 3, and a shift of 9 below.
            c.V0 = mem.ReadU32(c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 2, /*addr*/ c.S6, /*result*/ c.V0);
            v0Prev = c.V0;
            c.V1 = c.V0 >> 9;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(/*rd*/ 3, /*rt*/ 2, /*sa*/ 9, /*result*/ c.V1, /*regBefore*/ v0Prev);
            v1Prev = c.V1;
            c.V1 = c.V1 & 0xFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(/*rt*/ 3, /*rs*/ 3, /*imm*/ 0xF, /*result*/ c.V1, /*regBefore*/ v1Prev);
        }
        // 0xFFFB0000 | 0x5000 = 0xFFFB5000, which as a signed 32-bit value is -0x4B000 and is
        // added to the word at offset 8 below.
        c.A1 = 0xFFFB0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(/*rt*/ 5, /*result*/ c.A1);
        x = c.A1;
        c.A1 = c.A1 | 0x5000u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(/*rt*/ 5, /*rs*/ 5, /*imm*/ 0x5000, /*result*/ c.A1, /*regBefore*/ x);
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 2, /*addr*/ c.A0, /*result*/ c.V0);
        v1Prev = c.V1;
        // The shift count is field + 6, so it is 6..21, or 11 when S6 is zero. Only the low 5 bits
        // of it are used by the shifts.
        c.V1 = c.V1 + 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(/*rt*/ 3, /*rs*/ 3, /*imm*/ 6, /*result*/ c.V1, /*regBefore*/ v1Prev);
        v1Prev = c.V1;
        v0Prev = c.V0;
        // S3 is the word at offset 0, shifted arithmetically so that its sign is kept.
        c.S3 = (uint)((int)v0Prev >> ((int)v1Prev & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(/*rd*/ 19, /*rt*/ 2, /*sa*/ (int)v1Prev & 31, /*result*/ c.S3, /*regBefore*/ v0Prev);
        c.V0 = mem.ReadU32(c.A0 + 0x0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 2, /*addr*/ c.A0 + 0x0008, /*result*/ c.V0);
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 4, /*rs*/ 19, /*resultAfter*/ c.A0);
        uint add_0X00017688_A, add_0X00017688_B;
        add_0X00017688_A = c.V0;
        add_0X00017688_B = c.A1;
        // The addition wraps in 32 bits with no overflow trap, and the sum is shifted by the same
        // count to give S4.
        c.V0 = add_0X00017688_A + add_0X00017688_B;
        if (Pgxp.CpuTracking) PgxpCpu.Add(/*rd*/ 2, /*rs*/ 2, /*rt*/ 5, /*result*/ c.V0, /*regBefore*/ add_0X00017688_A, /*regBefore2*/ add_0X00017688_B);
        v0Prev = c.V0;
        v1Prev = c.V1;
        c.S4 = (uint)((int)v0Prev >> ((int)v1Prev & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(/*rd*/ 20, /*rt*/ 2, /*sa*/ (int)v1Prev & 31, /*result*/ c.S4, /*regBefore*/ v0Prev);
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 5, /*rs*/ 20, /*resultAfter*/ c.A1);
        c.RA = 0x80033308u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(/*rt*/ 31, /*result*/ c.RA);
        // Called with A0 = S3 and A1 = S4. Its V0 is kept in S1 and decides which branch follows.
        func_8003AE90(c, m);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 17, /*rs*/ 2, /*resultAfter*/ c.S1);
        {
            c.V0 = 0x7FFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(/*rt*/ 2, /*result*/ c.V0);
            uint slt_0X000176BC_A, slt_0X000176BC_B;
            slt_0X000176BC_A = c.V0;
            slt_0X000176BC_B = c.S1;
            // V0 is 1 only when S1 > 0x7FFF as signed, so 0x8000 and above take the computed path
            // and every other value, including negatives, takes the plain path at the bottom.
            c.V0 = (int)slt_0X000176BC_A < (int)slt_0X000176BC_B ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(/*rd*/ 2, /*rs*/ 2, /*rt*/ 17, /*result*/ c.V0, /*regBefore*/ slt_0X000176BC_A, /*regBefore2*/ slt_0X000176BC_B);
        }
        if (c.V0 != 0u)
        {
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 4, /*rs*/ 20, /*resultAfter*/ c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 5, /*rs*/ 19, /*resultAfter*/ c.A1);
            c.RA = 0x80033330u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(/*rt*/ 31, /*result*/ c.RA);
            // The arguments go in as (S4, S3), the reverse of the func_8003AE90 call, and the
            // result is kept in S7.
            ratan2(c, m);
            c.S7 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 23, /*rs*/ 2, /*resultAfter*/ c.S7);
            c.A0 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 4, /*rs*/ 23, /*resultAfter*/ c.A0);
            c.RA = 0x8003333Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(/*rt*/ 31, /*result*/ c.RA);
            func_8003C364(c, m);
            {
                v0Prev = c.V0;
                // S5 = func_8003C364(S7) + 0x1000, used as a weight in the spread below and passed
                // on to func_80048110.
                c.S5 = c.V0 + 0x1000u;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(/*rt*/ 21, /*rs*/ 2, /*imm*/ 4096, /*result*/ c.S5, /*regBefore*/ v0Prev);
                }
            }
            v1Prev = c.S2;
            // The limit is scaled by 2^15, keeping only the low 32 bits. For example, 0x1000 << 15
            // = 0x08000000.
            c.V1 = c.S2 << 15;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(/*rd*/ 3, /*rt*/ 18, /*sa*/ 15, /*result*/ c.V1, /*regBefore*/ v1Prev);
            {
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(/*rt*/ 2, /*result*/ c.V0);
            }
            {
                // Reads the word at 0x80070000 - 0x7084 = 0x80068F7C. If it is zero, the quotient
                // is spread by the angle term; any other value uses the quotient as is.
                c.V0 = mem.ReadU32(c.V0 - 0x7084u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 2, /*addr*/ c.V0 - 0x7084u, /*result*/ c.V0);
            }
            if (c.S1 != 0u)
            {
                // Emulates MIPS DIV without faulting in C#. A zero divisor leaves LO and HI
                // unchanged, and 0x80000000 / -1 gives LO 0x80000000 and HI 0 instead of the .NET
                // overflow exception.
                if (c.V1 == 0x80000000u && c.S1 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V1 / (int)c.S1);
                    c.HI = (uint)((int)c.V1 % (int)c.S1);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(/*rs*/ 3, /*rt*/ 17, /*hiAfter*/ c.HI, /*loAfter*/ c.LO, /*regBefore*/ c.V1, /*regBefore2*/ c.S1, /*signExtend*/ true);
            // These checks follow the divide, as in the MIPS code. A zero divisor, or 0x80000000
            // divided by -1, reaches Bios.Break, while the quotient above is still taken from LO.
            if (c.S1 == 0u)
            {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(/*rt*/ 1, /*result*/ c.At);
            if (c.S1 != c.At)
            {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(/*rt*/ 1, /*result*/ c.At);
            }
            else
            {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(/*rt*/ 1, /*result*/ c.At);
                if (c.V1 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            // S0 = (limit << 15) / S1, truncated toward zero. For example, limit 0x1000 and S1
            // 0x10000 give 0x08000000 / 0x10000 = 0x800.
            c.S0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(/*rd*/ 16, /*result*/ c.S0, /*lo*/ c.LO);
            if (c.V0 == 0u)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 4, /*rs*/ 16, /*resultAfter*/ c.A0);
                // V0 = 0x2000 - S5, so the two weights always add up to 0x2000, which is 2^13.
                c.V0 = 0x2000u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(/*rt*/ 2, /*result*/ c.V0);
                uint sub_0X00017808_A, sub_0X00017808_B;
                sub_0X00017808_A = c.V0;
                sub_0X00017808_B = c.S5;
                c.V0 = sub_0X00017808_A - sub_0X00017808_B;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(/*rd*/ 2, /*rs*/ 2, /*rt*/ 21, /*result*/ c.V0, /*regBefore*/ sub_0X00017808_A, /*regBefore2*/ sub_0X00017808_B);
                // Only LO is read back, so the product is kept to 32 bits.
                mulResult = (long)(int)c.S0 * (int)c.V0;
                c.LO = (uint)mulResult;
                c.HI = (uint)(mulResult >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(/*rs*/ 16, /*rt*/ 2, /*hiAfter*/ c.HI, /*loAfter*/ c.LO, /*regBefore*/ c.S0, /*regBefore2*/ c.V0, /*signExtend*/ true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(/*rd*/ 3, /*result*/ c.V1, /*lo*/ c.LO);
                mulResult = (long)(int)c.S0 * (int)c.S5;
                c.LO = (uint)mulResult;
                c.HI = (uint)(mulResult >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(/*rs*/ 16, /*rt*/ 21, /*hiAfter*/ c.HI, /*loAfter*/ c.LO, /*regBefore*/ c.S0, /*regBefore2*/ c.S5, /*signExtend*/ true);
                uint add_0X00017838_A, add_0X00017838_B;
                add_0X00017838_A = c.S0;
                add_0X00017838_B = c.V1;
                c.V0 = add_0X00017838_A + add_0X00017838_B;
                if (Pgxp.CpuTracking) PgxpCpu.Add(/*rd*/ 2, /*rs*/ 16, /*rt*/ 3, /*result*/ c.V0, /*regBefore*/ add_0X00017838_A, /*regBefore2*/ add_0X00017838_B);
                v0Prev = c.V0;
                // V1 = (S0 + S0*(0x2000 - S5)) >> 11. With S0 = 0x800 and S5 = 0x1000: (0x800 +
                // 0x800000) >> 11 = 0x1001.
                c.V1 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(/*rd*/ 3, /*rt*/ 2, /*sa*/ 11, /*result*/ c.V1, /*regBefore*/ v0Prev);
                // LO still holds S0*S5 from the second MULT, because nothing has touched LO since.
                c.A0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(/*rd*/ 4, /*result*/ c.A0, /*lo*/ c.LO);
                uint add_0X00017858_A, add_0X00017858_B;
                add_0X00017858_A = c.S0;
                add_0X00017858_B = c.A0;
                c.V0 = add_0X00017858_A + add_0X00017858_B;
                if (Pgxp.CpuTracking) PgxpCpu.Add(/*rd*/ 2, /*rs*/ 16, /*rt*/ 4, /*result*/ c.V0, /*regBefore*/ add_0X00017858_A, /*regBefore2*/ add_0X00017858_B);
                v0Prev = c.V0;
                // A0 = (S0 + S0*S5) >> 11, which mirrors V1 with the other weight.
                c.A0 = (uint)((int)v0Prev >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(/*rd*/ 4, /*rt*/ 2, /*sa*/ 11, /*result*/ c.A0, /*regBefore*/ v0Prev);
            }
            else
            {
                // With the gate word nonzero, both halves start from the raw quotient.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 4, /*rs*/ 16, /*resultAfter*/ c.A0);
                c.V1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 3, /*rs*/ 16, /*resultAfter*/ c.V1);
            }
            {
                // The first half is compared against the limit as signed. V0 is then rewritten
                // with the second half's comparison before the branch at 277 reads it.
                int slt_0X00017870_A, slt_0X00017870_B;
                slt_0X00017870_A = (int)c.V1;
                slt_0X00017870_B = (int)c.S2;
                c.V0 = slt_0X00017870_A < slt_0X00017870_B ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(/*rd*/ 2, /*rs*/ 3, /*rt*/ 18, /*result*/ c.V0, /*regBefore*/ (uint)slt_0X00017870_A, /*regBefore2*/ (uint)slt_0X00017870_B);
            }
            if (c.V0 == 0u)
            {
                {
                    int slt_0X00017894_A, slt_0X00017894_B;
                    slt_0X00017894_A = (int)c.A0;
                    slt_0X00017894_B = (int)c.S2;
                    c.V0 = slt_0X00017894_A < slt_0X00017894_B ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(/*rd*/ 2, /*rs*/ 4, /*rt*/ 18, /*result*/ c.V0, /*regBefore*/ (uint)slt_0X00017894_A, /*regBefore2*/ (uint)slt_0X00017894_B);
                }
                // A first half at or above the limit is stored as the limit itself. In the
                // example, 0x1001 against a limit of 0x1000 stores 0x1000.
                mem.WriteU16(c.GP + 0x0274, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(/*rt*/ 18, /*addr*/ c.GP + 0x0274, c.S2);
            }
            else
            {
                {
                    int slt_0X000178A4_A, slt_0X000178A4_B;
                    slt_0X000178A4_A = (int)c.A0;
                    slt_0X000178A4_B = (int)c.S2;
                    c.V0 = slt_0X000178A4_A < slt_0X000178A4_B ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(/*rd*/ 2, /*rs*/ 4, /*rt*/ 18, /*result*/ c.V0, /*regBefore*/ (uint)slt_0X000178A4_A, /*regBefore2*/ (uint)slt_0X000178A4_B);
                }
                // A first half below the limit is stored as is when non-negative and as 0 when
                // negative, so the stored value stays in 0..limit.
                if ((int)c.V1 >= 0)
                {
                    mem.WriteU16(c.GP + 0x0274, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(/*rt*/ 3, /*addr*/ c.GP + 0x0274, c.V1);
                }
                else
                {
                    mem.WriteU16(c.GP + 0x0274, (ushort)0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(/*rt*/ 0, /*addr*/ c.GP + 0x0274, /*value*/ 0u);
                    {
                        {
                            int slt_0X000178BC_A, slt_0X000178BC_B;
                            slt_0X000178BC_A = (int)c.A0;
                            slt_0X000178BC_B = (int)c.S2;
                            c.V0 = slt_0X000178BC_A < slt_0X000178BC_B ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(/*rd*/ 2, /*rs*/ 4, /*rt*/ 18, /*result*/ c.V0, /*regBefore*/ (uint)slt_0X000178BC_A, /*regBefore2*/ (uint)slt_0X000178BC_B);
                        }
                    }
                }
            }
            // The same clamp is applied to the second half at GP+0x276: A0 is kept when 0 <= A0 <
            // limit, 0 is stored when A0 is negative, and the limit is stored otherwise.
            if (c.V0 != 0u)
            {
                if ((int)c.A0 >= 0)
                {
                    mem.WriteU16(c.GP + 0x0276, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(/*rt*/ 4, /*addr*/ c.GP + 0x0276, c.A0);
                }
                else
                {
                    mem.WriteU16(c.GP + 0x0276, (ushort)0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(/*rt*/ 0, /*addr*/ c.GP + 0x0276, /*value*/ 0u);
                }
            }
            else
            {
                mem.WriteU16(c.GP + 0x0276, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(/*rt*/ 18, /*addr*/ c.GP + 0x0276, c.S2);
            }
        }
        else
        {
            // When S1 is 0x7FFF or less, both halves become the limit. This path never sets S5, S7
            // or S0, so func_80048110 would receive whatever those registers already held.
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 4, /*rs*/ 20, /*resultAfter*/ c.A0);
            mem.WriteU16(c.GP + 0x0274, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(/*rt*/ 18, /*addr*/ c.GP + 0x0274, c.S2);
            mem.WriteU16(c.GP + 0x0276, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(/*rt*/ 18, /*addr*/ c.GP + 0x0276, c.S2);
        }
        {
            // The word at S6 is read again here whether or not S6 is zero. Its bit 14 decides
            // whether func_80048110 is called.
            c.V0 = mem.ReadU32(c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 2, /*addr*/ c.S6, /*result*/ c.V0);
        }
        v0Prev = c.V0;
        c.V0 = c.V0 >> 14;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(/*rd*/ 2, /*rt*/ 2, /*sa*/ 14, /*result*/ c.V0, /*regBefore*/ v0Prev);
        v1Prev = c.V0;
        c.V0 = c.V0 & 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(/*rt*/ 2, /*rs*/ 2, /*imm*/ 0x1, /*result*/ c.V0, /*regBefore*/ v1Prev);
        if (c.V0 == 0u)
        {
            c.A0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(/*rt*/ 4, /*result*/ c.A0);
        }
        else
        {
            c.A0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(/*rt*/ 4, /*result*/ c.A0);
            {
                {
                    x = c.A0;
                    // A0 = 0x80010000 + 0x52C = 0x8001052C, passed as the first argument.
                    c.A0 = c.A0 + 0x52Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(/*rt*/ 4, /*rs*/ 4, /*imm*/ 1324, /*result*/ c.A0, /*regBefore*/ x);
                }
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 5, /*rs*/ 19, /*resultAfter*/ c.A1);
                c.A2 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 6, /*rs*/ 20, /*resultAfter*/ c.A2);
                // Both stored halves are reloaded sign-extended and pushed with S1, S7, S5, S2 and
                // S0 as stacked arguments at SP+0x10..0x28. A1 = S3, A2 = S4 and A3 = 0 go in
                // registers.
                c.V0 = (uint)(short)mem.ReadU16(c.GP + 0x0274);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(/*rt*/ 2, /*addr*/ c.GP + 0x0274, /*result*/ c.V0);
                c.V1 = (uint)(short)mem.ReadU16(c.GP + 0x0276);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(/*rt*/ 3, /*addr*/ c.GP + 0x0276, /*result*/ c.V1);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(/*rd*/ 7, /*rs*/ 0, /*resultAfter*/ c.A3);
                mem.WriteU32(c.SP + 0x0010, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 17, /*addr*/ c.SP + 0x0010, c.S1);
                mem.WriteU32(c.SP + 0x0014, c.S7);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 23, /*addr*/ c.SP + 0x0014, c.S7);
                mem.WriteU32(c.SP + 0x0018, c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 21, /*addr*/ c.SP + 0x0018, c.S5);
                mem.WriteU32(c.SP + 0x001C, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 18, /*addr*/ c.SP + 0x001C, c.S2);
                mem.WriteU32(c.SP + 0x0020, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 16, /*addr*/ c.SP + 0x0020, c.S0);
                mem.WriteU32(c.SP + 0x0024, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 2, /*addr*/ c.SP + 0x0024, c.V0);
                mem.WriteU32(c.SP + 0x0028, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(/*rt*/ 3, /*addr*/ c.SP + 0x0028, c.V1);
                c.RA = 0x80033464u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(/*rt*/ 31, /*result*/ c.RA);
                func_80048110(c, m);
            }
        }
        {
            // The final cap runs on every path. A signed value of 0x4000 (16384) or more becomes
            // 0x3FFF, so 0x5000 is stored as 0x3FFF, while negatives such as 0x8000 (-32768) pass
            // through unchanged.
            c.V0 = (uint)(short)mem.ReadU16(c.GP + 0x0274);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(/*rt*/ 2, /*addr*/ c.GP + 0x0274, /*result*/ c.V0);
        }
        {
            // This read is zero-extended, but only its low 16 bits are stored back, so a value
            // that is not capped is written back unchanged.
            c.A0 = mem.ReadU16(c.GP + 0x0274);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(/*rt*/ 4, /*addr*/ c.GP + 0x0274, /*result*/ c.A0);
        }
        v0Prev = c.V0;
        c.V0 = (int)c.V0 < 0x4000 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(/*rt*/ 2, /*rs*/ 2, /*imm*/ 16384, /*result*/ c.V0, /*regBefore*/ v0Prev);
        if (c.V0 == 0u)
        {
            c.A0 = 0x3FFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(/*rt*/ 4, /*result*/ c.A0);
        }
        {
            // The second half gets the same cap and is written at the end, after the saved
            // registers are restored.
            c.V1 = mem.ReadU16(c.GP + 0x0276);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(/*rt*/ 3, /*addr*/ c.GP + 0x0276, /*result*/ c.V1);
        }
        {
            c.V0 = (uint)(short)mem.ReadU16(c.GP + 0x0276);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(/*rt*/ 2, /*addr*/ c.GP + 0x0276, /*result*/ c.V0);
        }
        mem.WriteU16(c.GP + 0x0274, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(/*rt*/ 4, /*addr*/ c.GP + 0x0274, c.A0);
        v0Prev = c.V0;
        c.V0 = (int)c.V0 < 0x4000 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(/*rt*/ 2, /*rs*/ 2, /*imm*/ 16384, /*result*/ c.V0, /*regBefore*/ v0Prev);
        if (c.V0 == 0u)
        {
            c.V1 = 0x3FFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(/*rt*/ 3, /*result*/ c.V1);
        }
        // Restores RA and S0–S7 from the same slots they were saved to, so the caller sees its
        // callee-saved registers unchanged.
        c.RA = mem.ReadU32(c.SP + 0x0050);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 31, /*addr*/ c.SP + 0x0050, /*result*/ c.RA);
        c.S7 = mem.ReadU32(c.SP + 0x004C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 23, /*addr*/ c.SP + 0x004C, /*result*/ c.S7);
        c.S6 = mem.ReadU32(c.SP + 0x0048);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 22, /*addr*/ c.SP + 0x0048, /*result*/ c.S6);
        c.S5 = mem.ReadU32(c.SP + 0x0044);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 21, /*addr*/ c.SP + 0x0044, /*result*/ c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x0040);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 20, /*addr*/ c.SP + 0x0040, /*result*/ c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x003C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 19, /*addr*/ c.SP + 0x003C, /*result*/ c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x0038);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 18, /*addr*/ c.SP + 0x0038, /*result*/ c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x0034);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 17, /*addr*/ c.SP + 0x0034, /*result*/ c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x0030);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(/*rt*/ 16, /*addr*/ c.SP + 0x0030, /*result*/ c.S0);
        // The return value in V0 is the constant 0x80060000 + 0xAEC = 0x80060AEC on every path.
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(/*rt*/ 2, /*result*/ c.V0);
        x = c.V0;
        c.V0 = c.V0 + 0xAECu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(/*rt*/ 2, /*rs*/ 2, /*imm*/ 2796, /*result*/ c.V0, /*regBefore*/ x);
        mem.WriteU16(c.GP + 0x0276, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(/*rt*/ 3, /*addr*/ c.GP + 0x0276, c.V1);
        x = c.SP;
        // Releases the 88-byte frame, returning SP to its value on entry.
        c.SP = c.SP + 0x0058;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(/*rt*/ 29, /*rs*/ 29, /*imm*/ 88, /*result*/ c.SP, /*regBefore*/ x);
    }
}
