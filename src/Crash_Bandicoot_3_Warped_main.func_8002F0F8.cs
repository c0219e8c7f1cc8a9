/*
 * Searches for a coordinate pair that func_8002EDA8 accepts. It starts from the pair passed in A1
 * and A2. If that pair is rejected and a flag bit in a global structure is set, it walks a
 * 152-entry table of signed byte offsets and tests mirrored neighbours in a fixed order. The
 * chosen pair is written through the pointer in A3 and the pointer passed as the fifth stack
 * argument, and the function returns the seventh stack argument plus two. When the table is
 * exhausted it may restart from (16,16), run fallback calls on the object passed as the sixth
 * argument and search again, or give up and return 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Follows the MIPS calling convention on c and m. Arguments arrive in A0–A3 plus stack slots
    /// above the caller's SP, and the result goes in V0. S0–S7, FP and RA are preserved through a
    /// 64-byte frame, and every step is mirrored into PgxpCpu with MIPS register indexes when
    /// Pgxp.CpuTracking is on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F0F8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prev = c.SP;
        // With a 64-byte frame, the caller's argument area starts at SP+64. Offsets 64, 72 and 76
        // receive the spilled A0, A2 and A3, and 80, 84 and 88 hold the fifth, sixth and seventh
        // arguments.
        c.SP = c.SP - 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, prev);
        mem.WriteU32(c.SP + 52u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52u, c.S7);
        // S7 takes the seventh argument and is the base of the success return value. Each restart
        // from (16,16) increments it, and the fallback calls at the bottom force it to 256.
        c.S7 = mem.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 88u, c.S7);
        mem.WriteU32(c.SP + 56u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 56u, c.FP);
        // FP carries the first coordinate for the whole search, while the second lives only in the
        // stack slot at SP+72. A restart therefore rewrites FP and that slot together.
        c.FP = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
        mem.WriteU32(c.SP + 60u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60u, c.RA);
        mem.WriteU32(c.SP + 48u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48u, c.S6);
        mem.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
        mem.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        mem.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        mem.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        mem.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        mem.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        // The argument registers are spilled here because every call below overwrites A0–A3; later
        // code reloads them from these slots.
        mem.WriteU32(c.SP + 64u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 64u, c.A0);
        mem.WriteU32(c.SP + 72u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 72u, c.A2);
        mem.WriteU32(c.SP + 76u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 76u, c.A3);
        // Each pass ends either by breaking out to the epilogue with V0 set, or by looping again
        // after a restart or after the fallback calls.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S6 is reset to the start of the offset table on every pass, so each pass scans the
            // table from its first entry.
            c.S6 = c.V0 - 16268u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, -16268, c.S6, c.V0);
            c.A1 = mem.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 72u, c.A1);
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
            c.RA = 2147676492u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Tests the unshifted pair (FP, second coordinate); a nonzero V0 means the pair is
            // accepted.
            func_8002EDA8(c, m);
            bool search = false;
            // An accepted pair leaves search false and goes straight to the output writes with the
            // original coordinates.
            if (c.V0 != 0u)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 23900u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 23900u, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 732u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 732u, c.V0);
                // Bit 0x100000 of a word reached through three pointer hops from a global decides
                // whether neighbours are tried. When the bit is clear, the rejected original pair
                // is still written out and the function returns S7 + 2.
                c.V1 = 1048576u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                prev = c.V0;
                c.V0 = c.V0 & c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, c.V1);
                // S5 counts table entries for the neighbour search and is zeroed only on this
                // path.
                search = c.V0 != 0u;
                c.S5 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            }
            if (!search)
            {
                // On success, *A3 gets the first coordinate and the pointer in the fifth argument
                // gets the second, with V0 = S7 + 2 as the return value. For example, S7 = 0
                // returns 2.
                c.T0 = mem.ReadU32(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 76u, c.T0);
                mem.WriteU32(c.T0, c.FP);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.T0, c.FP);
                c.T0 = mem.ReadU32(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 72u, c.T0);
                c.T1 = mem.ReadU32(c.SP + 80u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 80u, c.T1);
                c.V0 = c.S7 + 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 23, 2, c.V0, c.S7);
                mem.WriteU32(c.T1, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T1, c.T0);
                break;
            }

            // hit records which register holds the accepted second coordinate: 18 for S2 (second
            // coordinate plus an offset) or 17 for S1 (minus an offset). The same number is reused
            // as the register index passed to PgxpCpu.Sw.
            int hit = 0;
            while (true)
            {
                Interrupts.Poll(c, m);
                // Each table entry is a pair of signed bytes (dx, dy) that is sign-extended into
                // S3 and S4. These byte loads mark both registers as untracked in PGXP.
                c.S3 = (uint)(sbyte)mem.ReadU8(c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
                c.S4 = (uint)(sbyte)mem.ReadU8(c.S6 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
                prev = c.S6;
                c.S6 = c.S6 + 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 2, c.S6, prev);
                c.T0 = mem.ReadU32(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 72u, c.T0);
                // Candidates are tried as (x+dx, y+dy), (x+dx, y-dy), (x-dx, y+dy), (x-dx, y-dy),
                // then the same four with dx and dy swapped. For x=10, y=20, dx=3, dy=1 this gives
                // (13,21), (13,19), (7,21), (7,19), (11,23), (11,17), (9,23), (9,17).
                c.S0 = c.FP + c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 30, 19, c.S0, c.FP, c.S3);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.S2 = c.T0 + c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(18, 8, 20, c.S2, c.T0, c.S4);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 2147676624u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // S0 keeps the first coordinate of the current candidate, so the success path can
                // store it after the inner loop exits.
                func_8002EDA8(c, m);
                if (c.V0 != 0u)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    hit = 18;
                    break;
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.T1 = mem.ReadU32(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 72u, c.T1);
                // S2 and S1 hold the +dy and −dy second coordinates. They are reused when the
                // first coordinate is mirrored to x−dx, so they must survive the intervening call.
                c.S1 = c.T1 - c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 9, 20, c.S1, c.T1, c.S4);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2147676652u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8002EDA8(c, m);
                if (c.V0 != 0u)
                {
                    hit = 17;
                    break;
                }
                c.S0 = c.FP - c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 30, 19, c.S0, c.FP, c.S3);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 2147676676u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8002EDA8(c, m);
                if (c.V0 != 0u)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    hit = 18;
                    break;
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2147676692u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8002EDA8(c, m);
                if (c.V0 != 0u)
                {
                    hit = 17;
                    break;
                }
                // When dx equals dy the swapped set would repeat the same four points, so it is
                // skipped.
                if (c.S3 != c.S4)
                {
                    c.S0 = c.FP + c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 30, 20, c.S0, c.FP, c.S4);
                    c.T0 = mem.ReadU32(c.SP + 72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 72u, c.T0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.S2 = c.T0 + c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(18, 8, 19, c.S2, c.T0, c.S3);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 2147676732u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8002EDA8(c, m);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        hit = 18;
                        break;
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.T1 = mem.ReadU32(c.SP + 72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 72u, c.T1);
                    c.S1 = c.T1 - c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 9, 19, c.S1, c.T1, c.S3);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 2147676760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8002EDA8(c, m);
                    if (c.V0 != 0u)
                    {
                        hit = 17;
                        break;
                    }
                    c.S0 = c.FP - c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 30, 20, c.S0, c.FP, c.S4);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 2147676784u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8002EDA8(c, m);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        hit = 18;
                        break;
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 2147676800u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8002EDA8(c, m);
                    if (c.V0 != 0u)
                    {
                        hit = 17;
                        break;
                    }
                }
                prev = c.S5;
                c.S5 = c.S5 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, prev);
                // The signed compare caps the scan at 152 entries; if none is accepted, the loop
                // ends with hit still zero.
                c.V0 = (uint)((int)c.S5 < 152 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 152, c.V0, c.S5);
                if (c.V0 == 0u) break;
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            if (hit != 0)
            {
                c.T0 = mem.ReadU32(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 76u, c.T0);
                mem.WriteU32(c.T0, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.T0, c.S0);
                c.T1 = mem.ReadU32(c.SP + 80u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 80u, c.T1);
                c.V0 = c.S7 + 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 23, 2, c.V0, c.S7);
                // The second coordinate is taken from S2 or S1 according to hit, matching the
                // candidate that was accepted.
                uint found = hit == 18 ? c.S2 : c.S1;
                mem.WriteU32(c.T1, found);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(hit, c.T1, found);
                break;
            }

            // The table is exhausted at this point. If both coordinates are already 16, scan
            // becomes false, so a search that started from (16,16) never restarts from there
            // again.
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool scan = true;
            if (c.FP == c.V0)
            {
                c.T0 = mem.ReadU32(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 72u, c.T0);
                scan = c.T0 != c.FP;
                c.V0 = (uint)((int)c.S7 < 256 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, 256, c.V0, c.S7);
            }
            if (scan)
            {
                // The sixth argument points to an object whose word at +88 may point to a record.
                // If that record's 16-bit field at +182 equals 34, the bit-map scan is skipped; a
                // zero pointer at +88 leaves the scan enabled.
                c.T1 = mem.ReadU32(c.SP + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 84u, c.T1);
                c.V0 = mem.ReadU32(c.T1 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 88u, c.V0);
                if (c.V0 != 0u)
                {
                    c.V1 = mem.ReadU16(c.V0 + 182u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 182u, c.V1);
                    c.V0 = 34u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    scan = c.V1 != c.V0;
                    c.V0 = (uint)((int)c.S7 < 256 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, 256, c.V0, c.S7);
                }
            }
            bool retry = false;
            if (scan)
            {
                // Reads up to 32 words starting at the pointer stored at GP+612. Any word that is
                // not all ones triggers a restart; only when all 32 are 0xFFFFFFFF does the search
                // fall through.
                c.S5 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                c.A0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V1 = mem.ReadU32(c.GP + 612u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 612u, c.V1);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    if (c.V0 != c.A0)
                    {
                        prev = c.S5;
                        c.S5 = c.S5 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, prev);
                        retry = true;
                        break;
                    }
                    prev = c.S5;
                    c.S5 = c.S5 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, prev);
                    c.V0 = (uint)((int)c.S5 < 32 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 32, c.V0, c.S5);
                    if (c.V0 == 0u) break;
                    prev = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, prev);
                }
                if (!retry)
                {
                    prev = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, prev);
                    c.V0 = (uint)((int)c.S7 < 256 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, 256, c.V0, c.S7);
                }
            }
            if (retry)
            {
                Interrupts.Poll(c, m);
                // A restart sets both coordinates to 16 and increments S7, so each restart raises
                // a later success return by one.
                c.FP = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
                c.T1 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(9, 30, c.T1);
                mem.WriteU32(c.SP + 72u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 72u, c.T1);
                prev = c.S7;
                c.S7 = c.S7 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, prev);
                continue;
            }

            // On every path that reaches here, V0 holds S7 < 256. So blocked starts true once S7
            // is 256 or more, for example after the fallback calls below have run once.
            bool blocked = c.V0 == 0u;
            c.T0 = mem.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 84u, c.T0);
            // Below that limit, the search is still blocked when the record at +88 has 34 at +182.
            // A0 is cleared here for the fallback call.
            if (!blocked)
            {
                c.V0 = mem.ReadU32(c.T0 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 88u, c.V0);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                if (c.V0 != 0u)
                {
                    c.V1 = mem.ReadU16(c.V0 + 182u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 182u, c.V1);
                    c.V0 = 34u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    blocked = c.V1 == c.V0;
                }
            }
            // Giving up sets bit 0x100000 in the object's word at +168, stores 16 through both
            // output pointers and returns 0.
            if (blocked)
            {
                c.V1 = mem.ReadU32(c.T0 + 168u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 168u, c.V1);
                c.A0 = 1048576u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.V1;
                c.V1 = c.V1 | c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, prev, c.A0);
                mem.WriteU32(c.T0 + 168u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 168u, c.V1);
                c.T1 = mem.ReadU32(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 76u, c.T1);
                c.V1 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU32(c.T1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
                c.T0 = mem.ReadU32(c.SP + 80u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 80u, c.T0);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                mem.WriteU32(c.T0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0, c.V1);
                break;
            }

            // For the fallback call, A0 and A1 are zero (cleared above), A2 is the first argument
            // and A3 is the object. Bit 0x8000 is set in the object's word at +168 before the
            // call.
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.T1 = mem.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 84u, c.T1);
            c.A2 = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 64u, c.A2);
            c.V0 = mem.ReadU32(c.T1 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 168u, c.V0);
            c.A3 = c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 9, c.A3);
            prev = c.V0;
            c.V0 = c.V0 | 32768u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32768, c.V0, prev);
            mem.WriteU32(c.T1 + 168u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1 + 168u, c.V0);
            c.RA = 2147677016u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8002EDF0(c, m);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // A nonzero result leads to a second func_8002EDF0 call with A0 = A1 = 1. Then
            // func_8002E4F0 is called with the first argument in A0 and A1, the object in A2, a
            // fixed global address in A3 and a zero fifth argument at SP+16.
            if (c.V0 != 0u)
            {
                c.A2 = mem.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 64u, c.A2);
                c.A3 = mem.ReadU32(c.SP + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 84u, c.A3);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.RA = 2147677040u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8002EDF0(c, m);
                c.A3 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                c.A0 = mem.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64u, c.A0);
                c.A2 = mem.ReadU32(c.SP + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 84u, c.A2);
                prev = c.A3;
                c.A3 = c.A3 + 32320u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 32320, c.A3, prev);
                mem.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.RA = 2147677068u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8002E4F0(c, m);
            }
            // With S7 at 256, the next exhausted pass takes the blocked path unless the bit-map
            // scan triggers a restart first. The next pass retests the same coordinates from the
            // top of the table.
            c.S7 = 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
        }
        // The epilogue restores RA and the callee-saved registers and pops the 64-byte frame. V0
        // keeps whatever the breaking branch set.
        c.RA = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60u, c.RA);
        c.FP = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 56u, c.FP);
        c.S7 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, prev);
    }
}
