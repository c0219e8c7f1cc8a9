/*
 * Allocates from a table of 8-byte entries in emulated memory. It returns in V0 either 0xFFFFFFFF
 * or the chosen entry's first word as reread after the last _spu_gcSPU call. The request in A0 is
 * rounded with a mask and shift read from fixed globals. The table is then scanned for the first
 * entry flagged 0x40000000, or flagged 0x80000000 with a size word at least the request. The
 * chosen entry is carved: a 0x40000000 entry gives up its front and moves one slot forward, while
 * a larger 0x80000000 entry leaves its remainder at the slot named by a next-index global. Every
 * register and memory step is mirrored into PgxpCpu, by MIPS register number, when
 * Pgxp.CpuTracking is set.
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
    /// The request comes in through A0 of the emulated registers in c, and the result goes out
    /// through V0; memory accesses all go through m.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuMalloc(CpuContext c, IMemory m) {
        // The cast assumes m is a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        PSMemory ps = (PSMemory)m;
        // Every global used below is reached as this base minus an offset, e.g. 0x80060000 - 0xBC
        // = 0x8005FF44.
        c.V0 = 0x80060000;
        // Mirrors the step into the PGXP tracker only when CPU tracking is on; the first argument
        // is the destination MIPS register number, so 2 is V0.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // PGXP tracking
        // This word is held in V0 only until the branch below that chooses how S3 is set.
        c.V0 = ps.ReadU32(c.V0 - 0xBC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 188, c.V0); // PGXP tracking
        uint tSP = c.SP;
        // Opens a 0x28-byte frame; S0 to S3 and RA are saved at offsets 0x10 to 0x20 and restored
        // from the same slots at the end.
        c.SP = c.SP - 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, tSP); // PGXP tracking
        ps.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1); // PGXP tracking
        // S1 holds the requested size for the rest of the method; after rounding it is the size
        // written into the chosen entry.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1); // PGXP tracking
        ps.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0); // PGXP tracking
        // S0 is the scan index and starts at entry 0.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0); // PGXP tracking
        ps.WriteU32(c.SP + 0x18, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2); // PGXP tracking
        // S2 is the chosen entry index; 0xFFFFFFFF means none was found and leads to a failure
        // return.
        c.S2 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2); // PGXP tracking
        ps.WriteU32(c.SP + 0x20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA); // PGXP tracking
        // S3 is a reserve that matters only when the chosen entry carries 0x40000000: that entry's
        // size minus S3 must still cover S1.
        if (c.V0 != 0) {
            // S3 is saved on both arms before it is overwritten, so the epilogue hands the
            // caller's value back.
            ps.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3); // PGXP tracking
            c.V0 = 0x10000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // PGXP tracking
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // PGXP tracking
            c.V1 = ps.ReadU32(c.V1 - 0xB8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 184, c.V1); // PGXP tracking
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // PGXP tracking
            c.A0 = ps.ReadU32(c.A0 - 0x11C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 284, c.A0); // PGXP tracking
            uint t206 = c.V0;
            uint t207 = c.V1;
            c.V0 = t206 - t207;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t206, t207); // PGXP tracking
            uint t208 = c.A0;
            uint t209 = c.V0;
            // S3 = (0x10000 - word at 0x8005FF48) shifted left by the word at 0x8005FEE4, with
            // only the low five bits of the count used, as in MIPS SLLV. For example, 0xFFF0 and a
            // shift of 3 give 0x10 << 3 = 0x80.
            c.S3 = (uint)((int)t209 << ((int)t208 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 2, (int)t208 & 31, c.S3, t209); // PGXP tracking
        }
        else {
            ps.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3); // PGXP tracking
            // With the word at 0x8005FF44 zero there is no reserve, so the later size test
            // compares the plain size.
            c.S3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3); // PGXP tracking
        }
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // PGXP tracking
        // The mask word at 0x8005FEEC is used with the shift below to round the request.
        c.V1 = ps.ReadU32(c.V1 - 0x114);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 276, c.V1); // PGXP tracking
        uint t117 = 0;
        uint t118 = c.V1;
        // NOR with zero is a plain bitwise NOT, so the next AND yields request & ~mask.
        c.V0 = ~(t117 | t118);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, t117, t118); // PGXP tracking
        uint t119 = c.S1;
        uint t120 = c.V0;
        c.V0 = t119 & t120;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, t119, t120); // PGXP tracking
        uint t211;
        uint t212;
        // The mask is added before truncation when the request has bits outside it. With mask 7,
        // shift 3 and a request of 10, 10 & ~7 = 8, so 10 + 7 = 17, and 17 >> 3 << 3 = 16.
        if (c.V0 != 0) {
            t211 = c.S1;
            t212 = c.V1;
            c.S1 = t211 + t212;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 3, c.S1, t211, t212); // PGXP tracking
        }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // PGXP tracking
        c.V0 = ps.ReadU32(c.V0 - 0x11C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 284, c.V0); // PGXP tracking
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // PGXP tracking
        // Table base at 0x8005FF24. Each entry is 8 bytes: word 0 carries flags in its top bits
        // (masked off with 0x0FFFFFFF), and word 4 holds a size.
        c.V1 = ps.ReadU32(c.V1 - 0xDC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 220, c.V1); // PGXP tracking
        uint t213 = c.V0;
        uint t214 = c.S1;
        // The arithmetic right shift and the left shift by the same count together zero the low
        // bits. Sign fill from the first shift is shifted back out, so the result is S1 with those
        // bits cleared.
        c.S1 = (uint)((int)t214 >> ((int)t213 & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, (int)t213 & 31, c.S1, t214); // PGXP tracking
        uint t215 = c.V0;
        uint t216 = c.S1;
        c.S1 = t216 << ((int)t215 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, (int)t215 & 31, c.S1, t216); // PGXP tracking
        // This is word 0 of entry 0.
        c.V0 = ps.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0); // PGXP tracking
        c.V1 = 0x40000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // PGXP tracking
        uint t217 = c.V0;
        uint t218 = c.V1;
        // If entry 0 carries 0x40000000 it is taken at once, skipping both the _spu_gcSPU call and
        // the scan.
        c.V0 = t217 & t218;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t217, t218); // PGXP tracking
        uint t219;
        uint t220;
        uint t221;
        uint t222;
        uint t223;
        uint t224;
        uint t225;
        uint t226;
        uint t227;
        uint t228;
        uint t229;
        uint t230;
        uint t231;
        uint t232;
        uint t233;
        uint t234;
        uint t235;
        uint t236;
        uint t237;
        if (c.V0 != 0) {
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2); // PGXP tracking
        }
        else {
            // RA is set to the return address a MIPS call would leave, while the C# call simply
            // returns here.
            c.RA = 0x8005B3F8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // PGXP tracking
            _spu_gcSPU(c, m);
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // PGXP tracking
            // Entry count at 0x8005FF1C, compared signed. A count of zero or less skips the scan
            // and leaves S2 at 0xFFFFFFFF.
            c.V1 = ps.ReadU32(c.V1 - 0xE4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 228, c.V1); // PGXP tracking
            t219 = c.S0;
            t220 = c.V1;
            c.V0 = (uint)((int)t219 < (int)t220 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, t219, t220); // PGXP tracking
            // Both arms compute S0 * 8; only the in-range arm goes on to scan.
            if (c.V0 == 0) {
                t221 = c.S0;
                c.V0 = c.S0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, t221); // PGXP tracking
            }
            else {
                t222 = c.S0;
                c.V0 = c.S0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, t222); // PGXP tracking
                c.A3 = 0x40000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3); // PGXP tracking
                c.A2 = 0x80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2); // PGXP tracking
                // A1 keeps the count, A3 and A2 hold the two flag masks, and A0 walks the table in
                // 8-byte steps from entry S0.
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1); // PGXP tracking
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // PGXP tracking
                // The base is reread here, after the _spu_gcSPU call, rather than reused from
                // before it.
                c.V1 = ps.ReadU32(c.V1 - 0xDC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 220, c.V1); // PGXP tracking
                t223 = c.V0;
                t224 = c.V1;
                c.A0 = t223 + t224;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, t223, t224); // PGXP tracking
                while (true) {
                    // Polled on every pass, so interrupts get serviced during the scan and not
                    // only around it.
                    Interrupts.Poll(c, m);
                    c.V1 = ps.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1); // PGXP tracking
                    t225 = c.V1;
                    t226 = c.A3;
                    c.V0 = t225 & t226;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 7, c.V0, t225, t226); // PGXP tracking
                    bool found;
                    // A 0x40000000 entry is accepted whatever its size; the 0x80000000 test
                    // computed in this arm does not affect the choice.
                    if (c.V0 != 0) {
                        t227 = c.V1;
                        t228 = c.A2;
                        c.V0 = t227 & t228;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 6, c.V0, t227, t228); // PGXP tracking
                        found = true;
                    }
                    else {
                        t229 = c.V1;
                        t230 = c.A2;
                        c.V0 = t229 & t230;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 6, c.V0, t229, t230); // PGXP tracking
                        found = false;
                        // Otherwise the entry needs 0x80000000 and a size word not below S1,
                        // compared unsigned. An entry with neither flag is skipped.
                        if (c.V0 != 0) {
                            c.V0 = ps.ReadU32(c.A0 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0); // PGXP tracking
                            t231 = c.V0;
                            t232 = c.S1;
                            c.V0 = (uint)(t231 < t232 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 17, c.V0, t231, t232); // PGXP tracking
                            found = c.V0 == 0;
                        }
                    }
                    if (found) {
                        // The scan stops at the first match, so the lowest-numbered fitting entry
                        // wins.
                        c.S2 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2); // PGXP tracking
                        break;
                    }
                    t233 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, t233); // PGXP tracking
                    t234 = c.S0;
                    t235 = c.A1;
                    c.V0 = (uint)((int)t234 < (int)t235 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 5, c.V0, t234, t235); // PGXP tracking
                    // Leaving on the count limit keeps S2 at 0xFFFFFFFF; the A0 step on this exit
                    // is not used afterwards.
                    if (c.V0 == 0) {
                        t237 = c.A0;
                        c.A0 = c.A0 + 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8, c.A0, t237); // PGXP tracking
                        break;
                    }
                    t236 = c.A0;
                    c.A0 = c.A0 + 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8, c.A0, t236); // PGXP tracking
                }
            }
        }
        // This is the failure value. It stays in V0 on every failure path down to the epilogue.
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // PGXP tracking
        uint t238;
        uint t239;
        uint t240;
        uint t241;
        uint t242;
        uint t243;
        uint t244;
        uint t245;
        uint t246;
        uint t247;
        uint t248;
        uint t249;
        uint t250;
        uint t251;
        uint t252;
        uint t253;
        uint t254;
        uint t255;
        uint t256;
        uint t257;
        uint t258;
        uint t259;
        uint t260;
        uint t261;
        uint t262;
        uint t263;
        uint t264;
        uint t265;
        uint t266;
        uint t267;
        uint t268;
        uint t269;
        uint t270;
        uint t271;
        uint t272;
        uint t273;
        uint t274;
        uint t275;
        uint t276;
        uint t277;
        uint t278;
        uint t279;
        uint t280;
        uint t281;
        uint t282;
        uint t283;
        uint t284;
        uint t285;
        uint t286;
        uint t287;
        uint t288;
        uint t289;
        uint t290;
        // With no entry chosen, S0 is computed but never used, and the method returns 0xFFFFFFFF.
        if (c.S2 == c.V0) {
            t238 = c.S2;
            c.S0 = c.S2 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 3, c.S0, t238); // PGXP tracking
        }
        else {
            t239 = c.S2;
            c.S0 = c.S2 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 3, c.S0, t239); // PGXP tracking
            c.A3 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3); // PGXP tracking
            c.A3 = ps.ReadU32(c.A3 - 0xDC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 - 220, c.A3); // PGXP tracking
            t240 = c.S0;
            t241 = c.A3;
            // A2 is the chosen entry's address, base + S2 * 8; T0 below is the 0x40000000 mask,
            // reused later in the carve.
            c.A2 = t240 + t241;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 16, 7, c.A2, t240, t241); // PGXP tracking
            c.V1 = ps.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1); // PGXP tracking
            c.T0 = 0x40000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0); // PGXP tracking
            t242 = c.V1;
            t243 = c.T0;
            c.V0 = t242 & t243;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 8, c.V0, t242, t243); // PGXP tracking
            // This arm carves from the front of a 0x40000000 entry and moves that entry into slot
            // S2 + 1. The else arm handles an 0x80000000 entry.
            if (c.V0 != 0) {
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // PGXP tracking
                c.V0 = ps.ReadU32(c.V0 - 0xE4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 228, c.V0); // PGXP tracking
                t244 = c.S2;
                t245 = c.V0;
                c.V0 = (uint)((int)t244 < (int)t245 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, t244, t245); // PGXP tracking
                // Slot S2 + 1 must lie below the count; when S2 is at or past it, the method
                // returns 0xFFFFFFFF without writing anything.
                if (c.V0 == 0) {
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // PGXP tracking
                }
                else {
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // PGXP tracking
                    c.V0 = ps.ReadU32(c.A2 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4, c.V0); // PGXP tracking
                    t246 = c.V0;
                    t247 = c.S3;
                    c.V0 = t246 - t247;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, t246, t247); // PGXP tracking
                    t248 = c.V0;
                    t249 = c.S1;
                    // Fails when size minus S3 is below S1, compared unsigned. If S3 exceeds the
                    // size, the subtraction wraps to a large value and the test passes.
                    c.V0 = (uint)(t248 < t249 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 17, c.V0, t248, t249); // PGXP tracking
                    if (c.V0 != 0) {
                        c.V0 = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // PGXP tracking
                    }
                    else {
                        c.V0 = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // PGXP tracking
                        // 0x0FFFFFFF strips the top four bits, which is where both flags live.
                        c.A1 = 0x0FFF0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1); // PGXP tracking
                        t250 = c.A1;
                        c.A1 = c.A1 | 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, t250); // PGXP tracking
                        t251 = c.S2;
                        c.A0 = c.S2 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)1, c.A0, t251); // PGXP tracking
                        t252 = c.A0;
                        c.V1 = c.A0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, t252); // PGXP tracking
                        c.V0 = ps.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0); // PGXP tracking
                        t253 = c.V1;
                        t254 = c.A3;
                        c.V1 = t253 + t254;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, t253, t254); // PGXP tracking
                        t255 = c.V0;
                        t256 = c.A1;
                        c.V0 = t255 & t256;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, t255, t256); // PGXP tracking
                        t257 = c.V0;
                        t258 = c.S1;
                        c.V0 = t257 + t258;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t257, t258); // PGXP tracking
                        t259 = c.V0;
                        t260 = c.T0;
                        c.V0 = t259 | t260;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, t259, t260); // PGXP tracking
                        // Slot S2 + 1 gets the old start plus S1, with 0x40000000, and the old
                        // size minus S1. For example, 0x40001000 with size 0x800 and S1 = 0x100
                        // gives 0x40001100 with size 0x700, while slot S2 becomes 0x00001000 with
                        // size 0x100.
                        ps.WriteU32(c.V1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0); // PGXP tracking
                        c.V0 = ps.ReadU32(c.A2 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4, c.V0); // PGXP tracking
                        t261 = c.V0;
                        t262 = c.S1;
                        c.V0 = t261 - t262;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 17, c.V0, t261, t262); // PGXP tracking
                        ps.WriteU32(c.V1 + 4, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0); // PGXP tracking
                        c.V0 = ps.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0); // PGXP tracking
                        c.At = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // PGXP tracking
                        // The next-index global at 0x8005FF20 becomes S2 + 1, the slot that now
                        // holds the flag.
                        ps.WriteU32(c.At - 0xE0, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 224, c.A0); // PGXP tracking
                        ps.WriteU32(c.A2 + 4, c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.A2 + 4, c.S1); // PGXP tracking
                        t263 = c.V0;
                        t264 = c.A1;
                        c.V0 = t263 & t264;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, t263, t264); // PGXP tracking
                        // Clearing both flags keeps this entry from matching either test in later
                        // scans.
                        ps.WriteU32(c.A2, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0); // PGXP tracking
                        c.RA = 0x8005B528;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // PGXP tracking
                        // The base and entry S2 are read again after this call, so V0 returns
                        // whatever word 0 of that slot holds at that point.
                        _spu_gcSPU(c, m);
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // PGXP tracking
                        c.V0 = ps.ReadU32(c.V0 - 0xDC);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 220, c.V0); // PGXP tracking
                        t265 = c.S0;
                        t266 = c.V0;
                        c.V0 = t265 + t266;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, t265, t266); // PGXP tracking
                        c.V0 = ps.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0); // PGXP tracking
                    }
                }
            }
            else {
                // T0 now holds the free entry's size; V1 still holds its word 0, read above.
                c.T0 = ps.ReadU32(c.A2 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A2 + 4, c.T0); // PGXP tracking
                t267 = c.S1;
                t268 = c.T0;
                c.V0 = (uint)(t267 < t268 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 17, 8, c.V0, t267, t268); // PGXP tracking
                // A request equal to the size takes the whole entry, with no split.
                if (c.V0 == 0) {
                    c.A0 = 0x0FFF0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // PGXP tracking
                }
                else {
                    c.A0 = 0x0FFF0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // PGXP tracking
                    c.A2 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2); // PGXP tracking
                    // A2 becomes the next-index slot, where the remainder goes; the split happens
                    // only if that index is signed-below the count.
                    c.A2 = ps.ReadU32(c.A2 - 0xE0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 224, c.A2); // PGXP tracking
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // PGXP tracking
                    c.V0 = ps.ReadU32(c.V0 - 0xE4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 228, c.V0); // PGXP tracking
                    t269 = c.A2;
                    t270 = c.V0;
                    c.V0 = (uint)((int)t269 < (int)t270 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, t269, t270); // PGXP tracking
                    if (c.V0 == 0) {
                        t271 = c.V1;
                        t272 = c.S1;
                        // V1 is the start of the remainder. On the no-split arm this sum is
                        // discarded when V1 is reloaded below.
                        c.V1 = t271 + t272;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, t271, t272); // PGXP tracking
                    }
                    else {
                        t273 = c.V1;
                        t274 = c.S1;
                        c.V1 = t273 + t274;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, t273, t274); // PGXP tracking
                        t275 = c.A2;
                        c.V0 = c.A2 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 3, c.V0, t275); // PGXP tracking
                        t276 = c.V0;
                        t277 = c.A3;
                        c.V0 = t276 + t277;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t276, t277); // PGXP tracking
                        c.A0 = 0x80000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // PGXP tracking
                        t278 = c.V1;
                        t279 = c.A0;
                        // The remainder is marked 0x80000000 so a later scan can match it.
                        c.V1 = t278 | t279;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, t278, t279); // PGXP tracking
                        // The slot's old two words are read before being overwritten and are then
                        // copied one slot up, so the entry that sat at that index moves to index +
                        // 1.
                        c.A1 = ps.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1); // PGXP tracking
                        c.A0 = ps.ReadU32(c.V0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4, c.A0); // PGXP tracking
                        // For example, with next-index 5, entry word 0x80002000, size 0x400 and S1
                        // = 0x100, slot 5 gets 0x80002100 with size 0x300, slot 6 gets slot 5's
                        // former words, and the global becomes 6.
                        ps.WriteU32(c.V0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1); // PGXP tracking
                        t280 = c.T0;
                        t281 = c.S1;
                        c.V1 = t280 - t281;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 17, c.V1, t280, t281); // PGXP tracking
                        ps.WriteU32(c.V0 + 4, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4, c.V1); // PGXP tracking
                        t282 = c.A2;
                        c.V1 = c.A2 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)1, c.V1, t282); // PGXP tracking
                        c.At = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // PGXP tracking
                        ps.WriteU32(c.At - 0xE0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 224, c.V1); // PGXP tracking
                        ps.WriteU32(c.V0 + 8, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 8, c.A1); // PGXP tracking
                        ps.WriteU32(c.V0 + 12, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 12, c.A0); // PGXP tracking
                        c.A0 = 0x0FFF0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // PGXP tracking
                    }
                }
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // PGXP tracking
                // This point is reached with or without a split; entry S2 is addressed again from
                // a freshly read base.
                c.V1 = ps.ReadU32(c.V1 - 0xDC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 220, c.V1); // PGXP tracking
                t283 = c.S2;
                c.S0 = c.S2 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 3, c.S0, t283); // PGXP tracking
                t284 = c.S0;
                t285 = c.V1;
                c.V1 = t284 + t285;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, t284, t285); // PGXP tracking
                c.V0 = ps.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0); // PGXP tracking
                t286 = c.A0;
                c.A0 = c.A0 | 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)65535, c.A0, t286); // PGXP tracking
                // The chosen entry's size becomes S1 even when no split happened, and the masked
                // write below clears its flags.
                ps.WriteU32(c.V1 + 4, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V1 + 4, c.S1); // PGXP tracking
                t287 = c.V0;
                t288 = c.A0;
                c.V0 = t287 & t288;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t287, t288); // PGXP tracking
                ps.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0); // PGXP tracking
                c.RA = 0x8005B5DC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // PGXP tracking
                // Same order as the other carve: the call comes first, then the base and entry are
                // reread, so the result reflects the table after the call.
                _spu_gcSPU(c, m);
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // PGXP tracking
                c.V0 = ps.ReadU32(c.V0 - 0xDC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 220, c.V0); // PGXP tracking
                t289 = c.S0;
                t290 = c.V0;
                c.S0 = t289 + t290;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, t289, t290); // PGXP tracking
                // V0 gets word 0 of the chosen entry, which is the success result.
                c.V0 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0); // PGXP tracking
            }
        }
        // The epilogue restores RA and S0 to S3 from the frame without touching V0, so V0 carries
        // either the entry word or 0xFFFFFFFF.
        c.RA = ps.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA); // PGXP tracking
        c.S3 = ps.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3); // PGXP tracking
        c.S2 = ps.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2); // PGXP tracking
        c.S1 = ps.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1); // PGXP tracking
        c.S0 = ps.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0); // PGXP tracking
        uint t291 = c.SP;
        // Closes the frame by the same 0x28 it was opened with.
        c.SP = c.SP + 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, t291); // PGXP tracking
        return;
    }
}
