/*
 * Computes a point on a list of 3D points and derives position and heading data for the object
 * whose pointer arrives in A0. A1 holds a position along the list in 24.8 fixed point, and A2
 * points to a three-word vector that receives the result. The method returns the point count in
 * V0, or -14 when the object pointer or its word at offset 240 is zero. When bit 0x8000 of the
 * object's word at 172 is set, a loop projects the object's x/z position onto the segment between
 * two consecutive points, advancing segment by segment, and writes a clamped position, a signed
 * distance and flags back into the object. It then updates flags at offset 168, stores ratan2
 * angles of the segment, and moves the output vector by the interpolation fraction; each PGXP call
 * mirrors the step before it only while Pgxp.CpuTracking is on.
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
    /// Inputs arrive in A0 (object pointer), A1 (signed 24.8 position) and A2 (output vector of
    /// three 32-bit words at offsets 0, 4 and 8); the result comes back in V0. Callers must have
    /// set c.SP to a valid stack, because the method builds a 184-byte frame below it and restores
    /// every saved register through that frame before it returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80020670(CpuContext c, IMemory m)
    {
            // The IMemory must actually be a PSMemory; the cast throws InvalidCastException
            // otherwise. Every read and write below goes through this one reference.
            PSMemory  am = (PSMemory)m;
            // The old SP is kept only so the PGXP tracker can be told both the old and new values.
            // Frame layout: 16..35 outgoing stack arguments, 40..48 next point, 56..64
            // next-minus-current deltas, 104 and 112 projected x and z, 120 a four-byte block, 128
            // the object's word at 240, 132 the point count, 136 the object's z offset, and
            // 144..180 saved registers.
            uint _80020670_sp = c.SP;
            c.SP -= 184;
            // Each "if (Pgxp.CpuTracking)" block repeats the step just done for the PGXP tracker,
            // using MIPS register numbers (16–23 are s0–s7, 29 sp, 30 fp, 31 ra). The register and
            // memory results do not depend on these calls.
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -184, c.SP, _80020670_sp);
            // Every callee-saved register is written to the frame before it is reused, so the
            // restore at L_80022448 can give the caller back exactly what it passed in; S2 is
            // saved first because it is overwritten on the next step.
            am.WriteU32(c.SP + 152, c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(18, c.SP + 152, c.S2);
            // S2 holds the object pointer for the whole method; every offset such as 96, 104, 160,
            // 168, 172, 212, 244 and 308 below is relative to it.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(18, 4, c.S2);
            am.WriteU32(c.SP + 156, c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(19, c.SP + 156, c.S3);
            // S3 holds the position: the bits above the low byte select a point and the low byte
            // is a fraction in 1/256 steps. For example 0x280 means point 2 plus 128/256 toward
            // point 3.
            c.S3 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(19, 5, c.S3);
            // RA must be saved because every call below overwrites c.RA with its own return
            // address; it is read back in the epilogue.
            am.WriteU32(c.SP + 180, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 180, c.RA);
            am.WriteU32(c.SP + 176, c.FP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(30, c.SP + 176, c.FP);
            am.WriteU32(c.SP + 172, c.S7);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(23, c.SP + 172, c.S7);
            am.WriteU32(c.SP + 168, c.S6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(22, c.SP + 168, c.S6);
            am.WriteU32(c.SP + 164, c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(21, c.SP + 164, c.S5);
            am.WriteU32(c.SP + 160, c.S4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.SP + 160, c.S4);
            am.WriteU32(c.SP + 148, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 148, c.S1);
            am.WriteU32(c.SP + 144, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 144, c.S0);
            // The word at offset 240 is read before the null test on S2. Both branches below store
            // it at SP+128, where it is reread before each call that takes it as the first
            // argument.
            c.T1 = am.ReadU32(c.S2 + 240);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(9, c.S2 + 240, c.T1);
            // S5 is the caller's output vector. It first receives the converted current point and
            // is later moved toward the next point, so its three words also act as the "current
            // point" in most calculations.
            c.S5 = c.A2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(21, 6, c.S5);
            // The method continues only when both the object pointer and the word from offset 240
            // are non-zero. Either zero sends control to the -14 return below; V0 = 7 is loaded
            // for the comparison at L_80020770.
            if (c.S2 == 0)
            {
                am.WriteU32(c.SP + 128, c.T1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(9, c.SP + 128, c.T1);
            }
            else
            {
                am.WriteU32(c.SP + 128, c.T1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(9, c.SP + 128, c.T1);
                if (c.T1 != 0)
                {
                    c.V0 = 7;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    goto L_80020770;
                }
                c.V0 = 7;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            // 0xfffffff2 is -14 as a signed value; it reaches the caller unchanged because the
            // epilogue does not touch V0.
            c.V0 = 0xfffffff2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            goto L_80022448;
            // From here the word at SP+128 is non-zero. A3 and V1 follow two pointers from it: the
            // word at +4 and then the word at +8 of that record.
            L_80020770:
            c.T1 = am.ReadU32(c.SP + 128);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(9, c.SP + 128, c.T1);
            c.A3 = am.ReadU32(c.T1 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, c.T1 + 4, c.A3);
            c.V1 = am.ReadU32(c.A3 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A3 + 8, c.V1);
            // Only when the word at offset 8 of that record equals 7 does the code call
            // func_80032DF8 and load FP from offset 20 of the record. FP then points to three
            // words added to the x, y and z of every point, and S6, taken from that call's result,
            // is the left shift applied to every stored 16-bit coordinate.
            if (c.V1 != c.V0)
            {
                c.A1 = 0x4b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(5, c.A1);
            }
            else
            {
                c.A1 = 0x4b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                c.A0 = c.T1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 9, c.A0);
                // Arguments to func_80032DF8: A0 is the record from SP+128, A1 = 0x30e, A2 = A3 =
                // 0, and three stack words. A3 is cleared only after FP has been read through it,
                // so the order of these two steps matters.
                c.A1 = 0x30e;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 0, c.A2);
                c.FP = am.ReadU32(c.A3 + 20);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(30, c.A3 + 20, c.FP);
                c.A3 = c.A2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(7, 6, c.A3);
                c.V0 = 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // Stack words at SP+16, +20 and +24 are the fifth, sixth and seventh arguments
                // under the MIPS o32 convention, since the first 16 bytes of the outgoing area
                // belong to A0..A3.
                am.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 16, 0);
                am.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 20, c.V0);
                am.WriteU32(c.SP + 24, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 24, c.V0);
                // c.RA is set to the return address the callee expects, as in the calls further
                // down.
                c.RA = 0x8002070c;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_80032DF8(c, m);
                c.S6 = c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(22, 2, c.S6);
                c.A1 = 0x4b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(5, c.A1);
            }
            // func_80032EDC is called with the SP+128 word, 0x4b, 0 and 2. Its result is kept at
            // SP+132 and treated as the point count: it is compared with 1, used as count-1 for
            // the last valid index, and returned in V0.
            c.A2 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 0, c.A2);
            c.A0 = am.ReadU32(c.SP + 128);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 128, c.A0);
            c.A3 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(7, c.A3);
            c.RA = 0x80020724;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80032EDC(c, m);
            am.WriteU32(c.SP + 132, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 132, c.V0);
            // Each pass rebuilds the segment from S3. The loop leaves through the two break
            // statements once the projection falls within a segment or the last segment is
            // reached; L_800215fc instead sets S3 to the next whole index and starts another pass.
            while (true)
            {
                // Interrupts.Poll runs once per pass, so a long walk over many segments still
                // reaches it on every iteration.
                Interrupts.Poll(c, m);
                // S1 becomes the integer index of the magnitude of S3. For S3 = 0x280 it is 2; for
                // S3 = -0x280 the negative arm negates first, so it is also 2.
                if ((int) c.S3 >= 0)
                {
                    uint t985 = c.S3;
                    c.S1 = (uint)((int)c.S3 >> 8);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(17, 19, 8, c.S1, t985);
                }
                else
                {
                    uint t987 = c.S3;
                    c.S1 = (uint)((int)c.S3 >> 8);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(17, 19, 8, c.S1, t987);
                    uint t988 = 0;
                    uint t989 = c.S3;
                    c.V0 = t988 - t989;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 0, 19, c.V0, t988, t989);
                    uint t990 = c.V0;
                    c.S1 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(17, 2, 8, c.S1, t990);
                }
                c.A0 = am.ReadU32(c.SP + 128);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.SP + 128, c.A0);
                c.A1 = 0x4b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 0, c.A2);
                c.A3 = 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(7, c.A3);
                c.RA = 0x8002074c;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // The count is fetched again on every pass instead of being read from SP+132; V1
                // keeps it and V0 becomes count-1, the last valid index.
                func_80032EDC(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 2, c.V1);
                uint t994 = c.V1;
                c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, -1, c.V0, t994);
                // S4 is the 8-bit fraction of S3. When S1 is already the last index and not 0, the
                // code steps back one segment: S1 becomes count-2 and S4 gains 256. For example
                // count 5 and S3 = 0x480 give S1 = 3 and S4 = 0x180 (384), so the interpolation
                // runs 1.5 segments from point 3, past point 4.
                if (c.S1 != c.V0)
                {
                    uint t996 = c.S3;
                    c.S4 = c.S3 & 0xff;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(20, 19, 255, c.S4, t996);
                }
                else
                {
                    uint t998 = c.S3;
                    c.S4 = c.S3 & 0xff;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(20, 19, 255, c.S4, t998);
                    // With S1 = 0 at the last index there is no earlier point, so S1 and S4 stay
                    // as computed.
                    if (c.S1 == 0)
                    {
                        uint t1000 = c.S3;
                        c.V0 = c.S3 & 0xff;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 19, 255, c.V0, t1000);
                    }
                    else
                    {
                        uint t1002 = c.S3;
                        c.V0 = c.S3 & 0xff;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 19, 255, c.V0, t1002);
                        uint t1003 = c.V0;
                        c.S4 = c.V0 + 0x100;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(20, 2, 256, c.S4, t1003);
                        uint t1004 = c.V1;
                        c.S1 = c.V1 - 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(17, 3, -2, c.S1, t1004);
                    }
                }
                // func_80032710 gets the SP+128 word, 0x4b, 0, 0 and five stack words (0, 2, 0, 0,
                // 0). Its V0 is used below as the base address of the point table.
                c.A1 = 0x4b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 0, c.A2);
                c.A3 = c.A2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(7, 6, c.A3);
                c.A0 = am.ReadU32(c.SP + 128);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.SP + 128, c.A0);
                c.V0 = 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                am.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 16, 0);
                am.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 20, c.V0);
                am.WriteU32(c.SP + 24, 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 24, 0);
                am.WriteU32(c.SP + 28, 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 28, 0);
                am.WriteU32(c.SP + 32, 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 32, 0);
                c.RA = 0x80020798;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_80032710(c, m);
                // If the callee left c.RA different from the value set just before the call, the
                // method returns at once, skipping the epilogue; the frame and saved registers are
                // then not restored here.
                if (c.RA != 0x80020798) return;
                uint t1013 = c.S1;
                // Shifting left 8 and arithmetically right 8 sign-extends the low 24 bits of S1.
                // The next steps multiply by 6 (x*2 + x, then *2) because each point is three
                // 16-bit values. For S1 = 3 the offset is 18, so A2 = base + 18.
                c.A0 = c.S1 << 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 17, 8, c.A0, t1013);
                uint t1014 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(4, 4, 8, c.A0, t1014);
                uint t1015 = c.A0;
                c.V1 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 4, 1, c.V1, t1015);
                uint t1016 = c.V1;
                uint t1017 = c.A0;
                c.V1 = t1016 + t1017;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 4, c.V1, t1016, t1017);
                uint t1018 = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 1, c.V1, t1018);
                uint t1019 = c.V0;
                uint t1020 = c.V1;
                c.A2 = t1019 + t1020;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 2, 3, c.A2, t1019, t1020);
                // Each coordinate is a signed 16-bit value shifted left by S6, plus the matching
                // FP word, then shifted left 8. For example a value of 10 with S6 = 2 and FP[0] =
                // 100 gives (40 + 100) << 8 = 35840.
                c.V0 = (uint) ((short) am.ReadU16(c.A2));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2, c.V0);
                c.V1 = am.ReadU32(c.FP);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.FP, c.V1);
                uint t1023 = c.S6;
                uint t1024 = c.V0;
                c.V0 = t1024 << ((int) t1023 & 0x1F);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, (int) t1023 & 0x1F, c.V0, t1024);
                uint t1025 = c.V0;
                uint t1026 = c.V1;
                c.V0 = t1025 + t1026;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, t1025, t1026);
                uint t1027 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 8, c.V0, t1027);
                // The output vector now holds the converted current point; offsets 4 and 8 receive
                // y and z in the same way.
                am.WriteU32(c.S5, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S5, c.V0);
                c.V0 = (uint) ((short) am.ReadU16(c.A2 + 2));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2 + 2, c.V0);
                c.V1 = am.ReadU32(c.FP + 4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.FP + 4, c.V1);
                uint t1031 = c.S6;
                uint t1032 = c.V0;
                c.V0 = t1032 << ((int) t1031 & 0x1F);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, (int) t1031 & 0x1F, c.V0, t1032);
                uint t1033 = c.V0;
                uint t1034 = c.V1;
                c.V0 = t1033 + t1034;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, t1033, t1034);
                uint t1035 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 8, c.V0, t1035);
                am.WriteU32(c.S5 + 4, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S5 + 4, c.V0);
                c.V0 = (uint) ((short) am.ReadU16(c.A2 + 4));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2 + 4, c.V0);
                c.V1 = am.ReadU32(c.FP + 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.FP + 8, c.V1);
                uint t1039 = c.S6;
                uint t1040 = c.V0;
                c.V0 = t1040 << ((int) t1039 & 0x1F);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, (int) t1039 & 0x1F, c.V0, t1040);
                uint t1041 = c.V0;
                uint t1042 = c.V1;
                c.V0 = t1041 + t1042;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, t1041, t1042);
                uint t1043 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 8, c.V0, t1043);
                am.WriteU32(c.S5 + 8, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S5 + 8, c.V0);
                // With a single point there is no segment. The method returns with only the
                // converted point written and V0 = 1, the count, still in place.
                c.T1 = am.ReadU32(c.SP + 132);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(9, c.SP + 132, c.T1);
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                if (c.T1 == c.V0)
                {
                    uint t1046 = c.A2;
                    c.A2 = c.A2 + 6;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(6, 6, 6, c.A2, t1046);
                    goto L_80022448;
                }
                // A2 moves to the next 6-byte entry, which is converted the same way into SP+40,
                // +44 and +48, giving the next point.
                uint t1048 = c.A2;
                c.A2 = c.A2 + 6;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(6, 6, 6, c.A2, t1048);
                c.A1 = (uint) ((short) am.ReadU16(c.A2));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(5, c.A2, c.A1);
                c.V0 = am.ReadU32(c.FP);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.FP, c.V0);
                uint t1051 = c.S6;
                uint t1052 = c.A1;
                c.A1 = t1052 << ((int) t1051 & 0x1F);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(5, 5, (int) t1051 & 0x1F, c.A1, t1052);
                uint t1053 = c.A1;
                uint t1054 = c.V0;
                c.A1 = t1053 + t1054;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 5, 2, c.A1, t1053, t1054);
                uint t1055 = c.A1;
                c.A1 = c.A1 << 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(5, 5, 8, c.A1, t1055);
                am.WriteU32(c.SP + 40, c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(5, c.SP + 40, c.A1);
                c.A0 = (uint) ((short) am.ReadU16(c.A2 + 2));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(4, c.A2 + 2, c.A0);
                c.V0 = am.ReadU32(c.FP + 4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.FP + 4, c.V0);
                uint t1059 = c.S6;
                uint t1060 = c.A0;
                c.A0 = t1060 << ((int) t1059 & 0x1F);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, (int) t1059 & 0x1F, c.A0, t1060);
                uint t1061 = c.A0;
                uint t1062 = c.V0;
                c.A0 = t1061 + t1062;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 4, 2, c.A0, t1061, t1062);
                uint t1063 = c.A0;
                c.A0 = c.A0 << 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, 8, c.A0, t1063);
                am.WriteU32(c.SP + 44, c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(4, c.SP + 44, c.A0);
                c.V0 = (uint) ((short) am.ReadU16(c.A2 + 4));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2 + 4, c.V0);
                c.V1 = am.ReadU32(c.FP + 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.FP + 8, c.V1);
                uint t1067 = c.S6;
                uint t1068 = c.V0;
                c.V0 = t1068 << ((int) t1067 & 0x1F);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, (int) t1067 & 0x1F, c.V0, t1068);
                uint t1069 = c.V0;
                uint t1070 = c.V1;
                c.V0 = t1069 + t1070;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, t1069, t1070);
                uint t1071 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 8, c.V0, t1071);
                am.WriteU32(c.SP + 48, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 48, c.V0);
                // SP+56, +60 and +64 receive next minus current for x, y and z. These deltas later
                // feed the ratan2 calls; the loop itself recomputes differences from SP+40/48 and
                // S5.
                c.V1 = am.ReadU32(c.S5);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S5, c.V1);
                uint t1075 = c.A1;
                uint t1076 = c.V1;
                c.A1 = t1075 - t1076;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(5, 5, 3, c.A1, t1075, t1076);
                am.WriteU32(c.SP + 56, c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(5, c.SP + 56, c.A1);
                c.V1 = am.ReadU32(c.S5 + 4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S5 + 4, c.V1);
                uint t1079 = c.A0;
                uint t1080 = c.V1;
                c.A0 = t1079 - t1080;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(4, 4, 3, c.A0, t1079, t1080);
                am.WriteU32(c.SP + 60, c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(4, c.SP + 60, c.A0);
                c.V1 = am.ReadU32(c.S5 + 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S5 + 8, c.V1);
                uint t1083 = c.V0;
                uint t1084 = c.V1;
                c.V0 = t1083 - t1084;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, t1083, t1084);
                am.WriteU32(c.SP + 64, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 64, c.V0);
                // Bit 0x8000 of the object's word at 172 gates the projection. When it is clear,
                // control jumps to L_80021fa4 with S3 unchanged and S4 still the fraction from the
                // top of the loop, so offsets 160, 212 and flag 0x200 are not written.
                c.V0 = am.ReadU32(c.S2 + 172);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S2 + 172, c.V0);
                uint t1087 = c.V0;
                c.V0 = c.V0 & 0x8000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 2, 32768, c.V0, t1087);
                if (c.V0 == 0)
                    goto L_80021fa4;
                // S7 = object word at 96 minus current x and A0 = object word at 104 minus current
                // z; these are the object's offsets from the segment start, used for the distance
                // test and the dot product.
                c.A1 = am.ReadU32(c.S2 + 96);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.S2 + 96, c.A1);
                c.V1 = am.ReadU32(c.S5);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S5, c.V1);
                c.A0 = am.ReadU32(c.S2 + 104);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S2 + 104, c.A0);
                c.V0 = am.ReadU32(c.S5 + 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S5 + 8, c.V0);
                c.T1 = am.ReadU32(c.SP + 132);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(9, c.SP + 132, c.T1);
                uint t1094 = c.A1;
                uint t1095 = c.V1;
                c.S7 = t1094 - t1095;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(23, 5, 3, c.S7, t1094, t1095);
                uint t1096 = c.A0;
                uint t1097 = c.V0;
                c.A0 = t1096 - t1097;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(4, 4, 2, c.A0, t1096, t1097);
                // The signed S3 index is compared with count-1; only when it is before the last
                // index is the far-distance test done. Both arms store the z offset at SP+136 for
                // later use.
                uint t1099 = c.S3;
                c.V0 = (uint)((int)c.S3 >> 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 19, 8, c.V0, t1099);
                uint t1100 = c.T1;
                c.V1 = c.T1 - 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 9, -1, c.V1, t1100);
                uint t1101 = c.V0;
                uint t1102 = c.V1;
                c.V0 = ((int) t1101 < (int) t1102) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(2, 2, 3, c.V0, t1101, t1102);
                if (c.V0 == 0)
                {
                    am.WriteU32(c.SP + 136, c.A0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(4, c.SP + 136, c.A0);
                }
                else
                {
                    am.WriteU32(c.SP + 136, c.A0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(4, c.SP + 136, c.A0);
                    // The threshold is twice the object's word at 308. If |S7| or |A0| is greater,
                    // control goes to L_800215fc with V0 = S1 + 1, advancing one segment without
                    // projecting. For example a word of 1000 gives 2000, so an x offset of 2500
                    // advances.
                    c.V1 = am.ReadU32(c.S2 + 308);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.S2 + 308, c.V1);
                    if ((int) c.S7 >= 0)
                    {
                        c.V0 = c.S7;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(2, 23, c.V0);
                    }
                    else
                    {
                        c.V0 = c.S7;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(2, 23, c.V0);
                        uint t1106 = 0;
                        uint t1107 = c.V0;
                        c.V0 = t1106 - t1107;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 0, 2, c.V0, t1106, t1107);
                    }
                    uint t1108 = c.V1;
                    c.V1 = c.V1 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 3, 1, c.V1, t1108);
                    uint t1109 = c.V1;
                    uint t1110 = c.V0;
                    c.V0 = ((int) t1109 < (int) t1110) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slt(2, 3, 2, c.V0, t1109, t1110);
                    if (c.V0 != 0)
                    {
                        uint t1112 = c.S1;
                        c.V0 = c.S1 + 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 17, 1, c.V0, t1112);
                        goto L_800215fc;
                    }
                    uint t1114 = c.S1;
                    c.V0 = c.S1 + 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 17, 1, c.V0, t1114);
                    if ((int) c.A0 >= 0)
                    {
                        c.V0 = c.A0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(2, 4, c.V0);
                    }
                    else
                    {
                        c.V0 = c.A0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(2, 4, c.V0);
                        uint t1117 = 0;
                        uint t1118 = c.V0;
                        c.V0 = t1117 - t1118;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 0, 2, c.V0, t1117, t1118);
                    }
                    uint t1119 = c.V1;
                    uint t1120 = c.V0;
                    c.V0 = ((int) t1119 < (int) t1120) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slt(2, 3, 2, c.V0, t1119, t1120);
                    if (c.V0 != 0)
                    {
                        uint t1122 = c.S1;
                        c.V0 = c.S1 + 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 17, 1, c.V0, t1122);
                        goto L_800215fc;
                    }
                    uint t1124 = c.S1;
                    c.V0 = c.S1 + 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 17, 1, c.V0, t1124);
                }
                // The x and z deltas are each shifted right 8 and squared; the sum of squares goes
                // to func_8003D9DC in A0. Its result in S0 is the divisor of the following
                // divisions, and a zero result skips them via L_80021f28.
                c.V0 = am.ReadU32(c.SP + 40);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.SP + 40, c.V0);
                c.V1 = am.ReadU32(c.S5);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S5, c.V1);
                uint t1127 = c.V0;
                uint t1128 = c.V1;
                c.V0 = t1127 - t1128;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, t1127, t1128);
                uint t1129 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 8, c.V0, t1129);
                uint t1130 = c.V0;
                uint t1131 = c.V0;
                // MIPS mult semantics: the signed 64-bit product is split into LO and HI, and only
                // LO is used afterwards, so products whose magnitude needs more than 32 bits lose
                // their upper part.
                ulong t1132 = (ulong)(int)t1130 * (ulong)(int)t1131;
                c.LO = (uint) t1132;
                c.HI = (uint) (t1132 >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(2, 2, c.HI, c.LO, t1130, t1131, true);
                c.V0 = am.ReadU32(c.SP + 48);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.SP + 48, c.V0);
                c.V1 = am.ReadU32(c.S5 + 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S5 + 8, c.V1);
                c.A1 = c.LO;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mflo(5, c.A1, c.LO);
                uint t1134 = c.V0;
                uint t1135 = c.V1;
                c.V0 = t1134 - t1135;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, t1134, t1135);
                uint t1136 = c.V0;
                c.A0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(4, 2, 8, c.A0, t1136);
                uint t1137 = c.A0;
                uint t1138 = c.A0;
                ulong t1139 = (ulong)(int)t1137 * (ulong)(int)t1138;
                c.LO = (uint) t1139;
                c.HI = (uint) (t1139 >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(4, 4, c.HI, c.LO, t1137, t1138, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                uint t1141 = c.A1;
                uint t1142 = c.V1;
                c.A0 = t1141 + t1142;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 5, 3, c.A0, t1141, t1142);
                c.RA = 0x80020938;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_8003D9DC(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(16, 2, c.S0);
                if (c.S0 == 0)
                {
                    uint t1146 = c.SP;
                    // A0 = SP+120 is set on both arms; it matters only as the first argument of
                    // func_80048100 below.
                    c.A0 = c.SP + 120;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, 120, c.A0, t1146);
                    goto L_80021f28;
                }
                uint t1148 = c.SP;
                c.A0 = c.SP + 120;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, 120, c.A0, t1148);
                // func_80048100 is called with SP+120, 0 and 4, and then the first byte of that
                // block is set to 0x80. This method does not read the block again.
                c.A1 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 0, c.A1);
                c.A2 = 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                c.RA = 0x80020950;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_80048100(c, m);
                c.V0 = 0x80;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                am.WriteU8(c.SP + 120, (byte) c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 120, c.V0);
                c.V0 = am.ReadU32(c.SP + 40);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.SP + 40, c.V0);
                c.V1 = am.ReadU32(c.S5);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S5, c.V1);
                // The dot product of the object's offset with the segment direction is built at
                // 1/16 scale for each factor: (S7>>4)*(dx>>4) + (z offset>>4)*(dz>>4). The shifts
                // keep each product smaller before the LO truncation.
                uint t1151 = c.S7;
                c.A0 = (uint)((int)c.S7 >> 4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(4, 23, 4, c.A0, t1151);
                uint t1152 = c.V0;
                uint t1153 = c.V1;
                c.V0 = t1152 - t1153;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, t1152, t1153);
                uint t1154 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 4, c.V0, t1154);
                uint t1155 = c.A0;
                uint t1156 = c.V0;
                ulong t1157 = (ulong)(int)t1155 * (ulong)(int)t1156;
                c.LO = (uint) t1157;
                c.HI = (uint) (t1157 >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(4, 2, c.HI, c.LO, t1155, t1156, true);
                c.T1 = am.ReadU32(c.SP + 136);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(9, c.SP + 136, c.T1);
                uint t1159 = c.T1;
                c.A0 = (uint)((int)c.T1 >> 4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(4, 9, 4, c.A0, t1159);
                c.V0 = am.ReadU32(c.SP + 48);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.SP + 48, c.V0);
                c.V1 = am.ReadU32(c.S5 + 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S5 + 8, c.V1);
                c.A1 = c.LO;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mflo(5, c.A1, c.LO);
                uint t1162 = c.V0;
                uint t1163 = c.V1;
                c.V0 = t1162 - t1163;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, t1162, t1163);
                uint t1164 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 4, c.V0, t1164);
                uint t1165 = c.A0;
                uint t1166 = c.V0;
                ulong t1167 = (ulong)(int)t1165 * (ulong)(int)t1166;
                c.LO = (uint) t1167;
                c.HI = (uint) (t1167 >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(4, 2, c.HI, c.LO, t1165, t1166, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                uint t1169 = c.A1;
                uint t1170 = c.V1;
                c.V0 = t1169 + t1170;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 5, 3, c.V0, t1169, t1170);
                // This reproduces MIPS div: a zero divisor leaves LO and HI unchanged, and
                // 0x80000000 / -1 gives LO = 0x80000000, HI = 0 instead of the C# overflow
                // exception. Bios.Break is then called for a zero divisor, and for a -1 divisor
                // with dividend 0x80000000.
                uint t1171 = c.V0;
                uint t1172 = c.S0;
                if (t1172 != 0)
                {
                    if (t1171 == 0x80000000 && t1172 == 0xffffffff)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)t1171 / (int)t1172);
                        c.HI = (uint)((int)t1171 % (int)t1172);
                    }
                }
                if (Pgxp.CpuTracking)
                    PgxpCpu.Div(2, 16, c.HI, c.LO, t1171, t1172, true);
                if (c.S0 == 0)
                    Bios.Break(c, m);
                c.At = 0xffffffff;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(1, c.At);
                if (c.S0 != c.At)
                {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    if (c.V0 == c.At)
                        Bios.Break(c, m);
                }
                // A0 keeps dot/S0. It survives past the loop's break and is reused for the
                // projection coordinates after the loop.
                c.A0 = c.LO;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mflo(4, c.A0, c.LO);
                uint t1175 = c.A0;
                uint t1176 = c.S0;
                if (t1176 != 0)
                {
                    if (t1175 == 0x80000000 && t1176 == 0xffffffff)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)t1175 / (int)t1176);
                        c.HI = (uint)((int)t1175 % (int)t1176);
                    }
                }
                if (Pgxp.CpuTracking)
                    PgxpCpu.Div(4, 16, c.HI, c.LO, t1175, t1176, true);
                if (c.S0 == 0)
                    Bios.Break(c, m);
                c.At = 0xffffffff;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(1, c.At);
                if (c.S0 != c.At)
                {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    if (c.A0 == c.At)
                        Bios.Break(c, m);
                }
                // S4 = dot/S0/S0. For example a dot of 5120 and S0 = 10 give 512 and then 51.
                // Values below 256 break out of the loop because the projection lies within this
                // segment or before its start.
                c.S4 = c.LO;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mflo(20, c.S4, c.LO);
                uint t1179 = c.S4;
                c.V0 = ((int) t1179 < 256) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 20, 256, c.V0, t1179);
                if (c.V0 != 0)
                {
                    uint t1181 = c.S3;
                    c.V0 = (uint)((int)c.S3 >> 8);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(2, 19, 8, c.V0, t1181);
                    break;
                }
                // For S4 of 256 or more, the loop advances only when the S3 index is before
                // count-1; otherwise it breaks with S4 still 256 or more, which later sets flag
                // 0x200 and clamps offset 212 to the end of the segment.
                uint t1183 = c.S3;
                c.V0 = (uint)((int)c.S3 >> 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 19, 8, c.V0, t1183);
                c.T1 = am.ReadU32(c.SP + 132);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(9, c.SP + 132, c.T1);
                uint t1184 = c.T1;
                c.V1 = c.T1 - 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 9, -1, c.V1, t1184);
                uint t1185 = c.V0;
                uint t1186 = c.V1;
                c.V0 = ((int) t1185 < (int) t1186) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(2, 2, 3, c.V0, t1185, t1186);
                if (c.V0 == 0)
                {
                    uint t1188 = c.S1;
                    c.V0 = c.S1 + 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 17, 1, c.V0, t1188);
                    break;
                }
                else
                {
                    uint t1190 = c.S1;
                    c.V0 = c.S1 + 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 17, 1, c.V0, t1190);
                }
            // The new position is the next whole index with a zero fraction. For example S1 = 2
            // gives S3 = 0x300. The next pass then recomputes S1, S4 and both points from it.
            L_800215fc:
                uint t1192 = c.V0;
                c.S3 = c.V0 << 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(19, 2, 8, c.S3, t1192);
            }
            // After the loop the projected point is built: A0 = (dot/S0)>>4, x = current x +
            // A0*(dx>>4)/S0, stored at SP+104, and likewise z, stored at SP+112. The y coordinate
            // is not projected.
            c.V0 = am.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 40, c.V0);
            c.V1 = am.ReadU32(c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S5, c.V1);
            uint t1194 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(4, 4, 4, c.A0, t1194);
            uint t1195 = c.V0;
            uint t1196 = c.V1;
            c.V0 = t1195 - t1196;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 3, c.V0, t1195, t1196);
            uint t1197 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 4, c.V0, t1197);
            uint t1198 = c.A0;
            uint t1199 = c.V0;
            ulong t1200 = (ulong)(int)t1198 * (ulong)(int)t1199;
            c.LO = (uint) t1200;
            c.HI = (uint) (t1200 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(4, 2, c.HI, c.LO, t1198, t1199, true);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(8, c.T0, c.LO);
            // Same division emulation and Break checks as in the loop, with the product in T0 as
            // the dividend.
            uint t1202 = c.T0;
            uint t1203 = c.S0;
            if (t1203 != 0)
            {
                if (t1202 == 0x80000000 && t1203 == 0xffffffff)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)t1202 / (int)t1203);
                    c.HI = (uint)((int)t1202 % (int)t1203);
                }
            }
            if (Pgxp.CpuTracking)
                PgxpCpu.Div(8, 16, c.HI, c.LO, t1202, t1203, true);
            if (c.S0 == 0)
                Bios.Break(c, m);
            c.At = 0xffffffff;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(1, c.At);
            if (c.S0 != c.At)
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
                if (c.T0 == c.At)
                    Bios.Break(c, m);
            }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(2, c.V0, c.LO);
            uint t1206 = c.V0;
            uint t1207 = c.V1;
            c.A1 = t1206 + t1207;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(5, 2, 3, c.A1, t1206, t1207);
            c.V0 = am.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 48, c.V0);
            am.WriteU32(c.SP + 104, c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(5, c.SP + 104, c.A1);
            c.V1 = am.ReadU32(c.S5 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S5 + 8, c.V1);
            uint t1211 = c.V0;
            uint t1212 = c.V1;
            c.V0 = t1211 - t1212;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 3, c.V0, t1211, t1212);
            uint t1213 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 4, c.V0, t1213);
            uint t1214 = c.A0;
            uint t1215 = c.V0;
            ulong t1216 = (ulong)(int)t1214 * (ulong)(int)t1215;
            c.LO = (uint) t1216;
            c.HI = (uint) (t1216 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(4, 2, c.HI, c.LO, t1214, t1215, true);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(8, c.T0, c.LO);
            uint t1218 = c.T0;
            uint t1219 = c.S0;
            if (t1219 != 0)
            {
                if (t1218 == 0x80000000 && t1219 == 0xffffffff)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)t1218 / (int)t1219);
                    c.HI = (uint)((int)t1218 % (int)t1219);
                }
            }
            if (Pgxp.CpuTracking)
                PgxpCpu.Div(8, 16, c.HI, c.LO, t1218, t1219, true);
            if (c.S0 == 0)
                Bios.Break(c, m);
            c.At = 0xffffffff;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(1, c.At);
            if (c.S0 != c.At)
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
                if (c.T0 == c.At)
                    Bios.Break(c, m);
            }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(2, c.V0, c.LO);
            uint t1222 = c.V0;
            uint t1223 = c.V1;
            c.V0 = t1222 + t1223;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, t1222, t1223);
            am.WriteU32(c.SP + 112, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 112, c.V0);
            // A0 and V1 become the absolute differences between the projected x/z and the object's
            // words at 96 and 104. A negative difference is replaced by its reverse subtraction.
            c.V1 = am.ReadU32(c.S2 + 96);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S2 + 96, c.V1);
            uint t1227 = c.A1;
            uint t1228 = c.V1;
            c.A0 = t1227 - t1228;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(4, 5, 3, c.A0, t1227, t1228);
            if ((int) c.A0 < 0)
            {
                uint t1230 = c.V1;
                uint t1231 = c.A1;
                c.A0 = t1230 - t1231;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(4, 3, 5, c.A0, t1230, t1231);
            }
            c.A1 = am.ReadU32(c.S2 + 104);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S2 + 104, c.A1);
            uint t1233 = c.V0;
            uint t1234 = c.A1;
            c.V1 = t1233 - t1234;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(3, 2, 5, c.V1, t1233, t1234);
            if ((int) c.V1 < 0)
            {
                uint t1236 = c.A1;
                uint t1237 = c.V0;
                c.V1 = t1236 - t1237;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(3, 5, 2, c.V1, t1236, t1237);
            }
            // The distance is approximated as the larger difference plus half the smaller. The
            // added sign bit makes the halving round toward zero. For example differences 30 and
            // 10 give 35. The result is stored at offset 160.
            uint t1238 = c.V1;
            uint t1239 = c.A0;
            c.V0 = ((int) t1238 < (int) t1239) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 3, 4, c.V0, t1238, t1239);
            if (c.V0 == 0)
            {
                uint t1241 = c.V1;
                c.V0 = c.V1 >> 31;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(2, 3, 31, c.V0, t1241);
            }
            else
            {
                uint t1243 = c.V1;
                c.V0 = c.V1 >> 31;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(2, 3, 31, c.V0, t1243);
                uint t1244 = c.V1;
                uint t1245 = c.V0;
                c.V0 = t1244 + t1245;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 3, 2, c.V0, t1244, t1245);
                uint t1246 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 1, c.V0, t1246);
                uint t1247 = c.A0;
                uint t1248 = c.V0;
                c.V0 = t1247 + t1248;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 4, 2, c.V0, t1247, t1248);
                goto L_80021b90;
            }
            uint t1473 = c.A0;
            c.V0 = c.A0 >> 31;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 4, 31, c.V0, t1473);
            uint t1474 = c.A0;
            uint t1475 = c.V0;
            c.V0 = t1474 + t1475;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 4, 2, c.V0, t1474, t1475);
            uint t1476 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 1, c.V0, t1476);
            uint t1477 = c.V1;
            uint t1478 = c.V0;
            c.V0 = t1477 + t1478;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 3, 2, c.V0, t1477, t1478);
        L_80021b90:
            am.WriteU32(c.S2 + 160, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 160, c.V0);
            // Flag 0x200 at offset 168 is set when the distance exceeds the object's word at 308,
            // when S4 is 256 or more, or when S4 is negative while S1 is 0. A negative S4 with S1
            // above 0, or S4 in 0..255 within the limit, leaves the flag as it was.
            c.V1 = am.ReadU32(c.S2 + 160);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S2 + 160, c.V1);
            c.V0 = am.ReadU32(c.S2 + 308);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 308, c.V0);
            uint t1251 = c.V0;
            uint t1252 = c.V1;
            c.V0 = ((int) t1251 < (int) t1252) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 2, 3, c.V0, t1251, t1252);
            if (c.V0 == 0)
            {
                if ((int) c.S4 >= 0)
                {
                    uint t1255 = c.S4;
                    c.V0 = ((int) t1255 < 256) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 20, 256, c.V0, t1255);
                }
                else
                {
                    uint t1257 = c.S4;
                    c.V0 = ((int) t1257 < 256) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 20, 256, c.V0, t1257);
                    if (c.S1 == 0)
                        goto L_80021c48;
                }
                if (c.V0 != 0)
                    goto L_80021c80;
            }
        L_80021c48:
            c.V0 = am.ReadU32(c.S2 + 168);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 168, c.V0);
            uint t1263 = c.V0;
            c.V0 = c.V0 | 0x200;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, 512, c.V0, t1263);
            am.WriteU32(c.S2 + 168, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 168, c.V0);
        L_80021c80:
            c.A3 = am.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, c.SP + 48, c.A3);
            c.A1 = am.ReadU32(c.S5 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S5 + 8, c.A1);
            c.V0 = am.ReadU32(c.S2 + 96);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 96, c.V0);
            uint t1269 = c.A3;
            uint t1270 = c.A1;
            c.V1 = t1269 - t1270;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(3, 7, 5, c.V1, t1269, t1270);
            uint t1271 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 8, c.V0, t1271);
            uint t1272 = c.V1;
            uint t1273 = c.V0;
            ulong t1274 = (ulong)(int)t1272 * (ulong)(int)t1273;
            c.LO = (uint) t1274;
            c.HI = (uint) (t1274 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(3, 2, c.HI, c.LO, t1272, t1273, true);
            c.A2 = am.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, c.SP + 40, c.A2);
            c.V1 = am.ReadU32(c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S5, c.V1);
            c.V0 = am.ReadU32(c.S2 + 104);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 104, c.V0);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(8, c.T0, c.LO);
            uint t1278 = c.A2;
            uint t1279 = c.V1;
            c.A0 = t1278 - t1279;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(4, 6, 3, c.A0, t1278, t1279);
            uint t1280 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 8, c.V0, t1280);
            uint t1281 = c.A0;
            uint t1282 = c.V0;
            ulong t1283 = (ulong)(int)t1281 * (ulong)(int)t1282;
            c.LO = (uint) t1283;
            c.HI = (uint) (t1283 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(4, 2, c.HI, c.LO, t1281, t1282, true);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(2, c.V0, c.LO);
            uint t1285 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(3, 3, 8, c.V1, t1285);
            uint t1286 = c.A3;
            uint t1287 = c.V1;
            ulong t1288 = (ulong)(int)t1286 * (ulong)(int)t1287;
            c.LO = (uint) t1288;
            c.HI = (uint) (t1288 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(7, 3, c.HI, c.LO, t1286, t1287, true);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(3, c.V1, c.LO);
            uint t1290 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(5, 5, 8, c.A1, t1290);
            uint t1291 = c.A2;
            uint t1292 = c.A1;
            ulong t1293 = (ulong)(int)t1291 * (ulong)(int)t1292;
            c.LO = (uint) t1293;
            c.HI = (uint) (t1293 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(6, 5, c.HI, c.LO, t1291, t1292, true);
            uint t1295 = c.T0;
            uint t1296 = c.V0;
            c.V0 = t1295 - t1296;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 8, 2, c.V0, t1295, t1296);
            uint t1297 = c.V0;
            uint t1298 = c.V1;
            c.V0 = t1297 - t1298;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 3, c.V0, t1297, t1298);
            c.T2 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(10, c.T2, c.LO);
            uint t1300 = c.V0;
            uint t1301 = c.T2;
            c.V0 = t1300 + t1301;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 10, c.V0, t1300, t1301);
            if ((int) c.V0 >= 0)
            {
                c.V0 = 0xffffff00;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                goto L_80021f1c;
            }
            // A negative side value negates the stored distance, so the sign of offset 160 tells
            // which side of the segment the object is on. V0 = 0xffffff00 is set on both arms as
            // the mask for L_80021f1c.
            c.V0 = 0xffffff00;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            c.V0 = am.ReadU32(c.S2 + 160);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 160, c.V0);
            uint t1305 = 0;
            uint t1306 = c.V0;
            c.V0 = t1305 - t1306;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 0, 2, c.V0, t1305, t1306);
            am.WriteU32(c.S2 + 160, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 160, c.V0);
            c.V0 = 0xffffff00;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        // Offset 212 receives S3 with its low byte replaced by S4 clamped to 0..255. For example
        // S3 = 0x300 with S4 = 0x40 gives 0x340, S4 = 300 gives 0x3ff and S4 = -5 gives 0x300. The
        // first store at 1349 is overwritten at 1357 when S4 is in range.
        L_80021f1c:
            uint t1309 = c.S3;
            uint t1310 = c.V0;
            c.V1 = t1309 & t1310;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 19, 2, c.V1, t1309, t1310);
            uint t1311 = c.S4;
            c.V0 = ((int) t1311 < 255) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 20, 255, c.V0, t1311);
            if (c.V0 == 0)
            {
                uint t1313 = c.V1;
                c.V0 = c.V1 + 0xff;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 255, c.V0, t1313);
                am.WriteU32(c.S2 + 212, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S2 + 212, c.V0);
                goto L_80021fa4;
            }
            uint t1315 = c.V1;
            c.V0 = c.V1 + 0xff;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 3, 255, c.V0, t1315);
            if ((int) c.S4 < 0)
            {
                am.WriteU32(c.S2 + 212, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, c.S2 + 212, c.V1);
                goto L_80021fa4;
            }
            am.WriteU32(c.S2 + 212, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.S2 + 212, c.V1);
            uint t1318 = c.V1;
            uint t1319 = c.S4;
            c.V0 = t1318 + t1319;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 3, 20, c.V0, t1318, t1319);
            am.WriteU32(c.S2 + 212, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 212, c.V0);
            goto L_80021fa4;
        // This is reached when func_8003D9DC returned 0. Flag 0x200 is set, offset 212 gets the
        // same clamped value using the fraction from the top of the loop, and offset 160 is
        // zeroed.
        L_80021f28:
            c.V0 = am.ReadU32(c.S2 + 168);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 168, c.V0);
            uint t1323 = c.V0;
            c.V0 = c.V0 | 0x200;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, 512, c.V0, t1323);
            am.WriteU32(c.S2 + 168, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 168, c.V0);
            c.V0 = 0xffffff00;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            uint t1325 = c.S3;
            uint t1326 = c.V0;
            c.V1 = t1325 & t1326;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 19, 2, c.V1, t1325, t1326);
            uint t1327 = c.S4;
            c.V0 = ((int) t1327 < 255) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 20, 255, c.V0, t1327);
            if (c.V0 == 0)
            {
                uint t1329 = c.V1;
                c.V0 = c.V1 + 0xff;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 255, c.V0, t1329);
            }
            else
            {
                uint t1331 = c.V1;
                c.V0 = c.V1 + 0xff;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 255, c.V0, t1331);
                if ((int) c.S4 < 0)
                {
                    am.WriteU32(c.S2 + 212, c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(3, c.S2 + 212, c.V1);
                    goto L_80021f98;
                }
                am.WriteU32(c.S2 + 212, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, c.S2 + 212, c.V1);
                uint t1334 = c.V1;
                uint t1335 = c.S4;
                c.V0 = t1334 + t1335;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 3, 20, c.V0, t1334, t1335);
            }
            am.WriteU32(c.S2 + 212, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 212, c.V0);
        L_80021f98:
            am.WriteU32(c.S2 + 160, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.S2 + 160, 0);
        // Flag 4 at offset 168 is set when the object's word at 244 is negative, or when the S3
        // index is not before count-1. It is cleared (mask 0xfffffffb) only when that word is
        // non-negative and the index is before the last one.
        L_80021fa4:
            c.V0 = am.ReadU32(c.S2 + 244);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 244, c.V0);
            c.A1 = am.ReadU32(c.S2 + 168);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S2 + 168, c.A1);
            if ((int) c.V0 < 0)
            {
                uint t1341 = c.S3;
                c.V0 = (uint)((int)c.S3 >> 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 19, 8, c.V0, t1341);
            }
            else
            {
                uint t1344 = c.S3;
                c.V0 = (uint)((int)c.S3 >> 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 19, 8, c.V0, t1344);
                c.T1 = am.ReadU32(c.SP + 132);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(9, c.SP + 132, c.T1);
                uint t1345 = c.T1;
                c.V1 = c.T1 - 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 9, -1, c.V1, t1345);
                uint t1346 = c.V0;
                uint t1347 = c.V1;
                c.V0 = ((int) t1346 < (int) t1347) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(2, 2, 3, c.V0, t1346, t1347);
                if (c.V0 != 0)
                {
                    c.V0 = 0xfffffffb;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    goto L_80021ff8;
                }
                c.V0 = 0xfffffffb;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            uint t1350 = c.A1;
            c.V0 = c.A1 | 0x4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 5, 4, c.V0, t1350);
            goto L_8002200c;
        L_80021ff8:
            uint t1352 = c.A1;
            uint t1353 = c.V0;
            c.V0 = t1352 & t1353;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 5, 2, c.V0, t1352, t1353);
        L_8002200c:
            am.WriteU32(c.S2 + 168, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 168, c.V0);
            // A1 still holds the flags from before the flag-4 update. Bit 0x10 ends set only when
            // bit 4 changed on this call and bit 0x10 was clear beforehand; in every other case it
            // is cleared through L_8002209c.
            c.A0 = am.ReadU32(c.S2 + 168);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S2 + 168, c.A0);
            uint t1357 = c.A1;
            c.V0 = c.A1 & 0x4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 5, 4, c.V0, t1357);
            uint t1358 = c.A0;
            c.V1 = c.A0 & 0x4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(3, 4, 4, c.V1, t1358);
            if (c.V1 == c.V0)
            {
                uint t1361 = c.A0;
                c.V0 = c.A0 & 0x10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 4, 16, c.V0, t1361);
                goto L_8002209c;
            }
            uint t1363 = c.A0;
            c.V0 = c.A0 & 0x10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 4, 16, c.V0, t1363);
            if (c.V0 == 0)
            {
                uint t1365 = c.A0;
                c.V0 = c.A0 | 0x10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(2, 4, 16, c.V0, t1365);
                goto L_800220b8;
            }
            else
            {
                uint t1367 = c.A0;
                c.V0 = c.A0 | 0x10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(2, 4, 16, c.V0, t1367);
            }
        L_8002209c:
            c.V0 = am.ReadU32(c.S2 + 168);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 168, c.V0);
            c.V1 = 0xffffffef;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            uint t1370 = c.V0;
            uint t1371 = c.V1;
            c.V0 = t1370 & t1371;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 3, c.V0, t1370, t1371);
        L_800220b8:
            am.WriteU32(c.S2 + 168, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 168, c.V0);
            // The segment angle at offset 148 is ratan2 of the x and z deltas. The deltas are
            // negated only when bits 4 and 2 of the word at 172 and bit 4 of the word at 168 are
            // all set. When bit 4 at 172 is clear, control goes to L_80022168 after this store.
            c.V1 = am.ReadU32(c.S2 + 172);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S2 + 172, c.V1);
            uint t1374 = c.V1;
            c.V0 = c.V1 & 0x4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 3, 4, c.V0, t1374);
            if (c.V0 == 0)
            {
                uint t1377 = c.V1;
                c.V0 = c.V1 & 0x2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 3, 2, c.V0, t1377);
                goto L_80022168;
            }
            uint t1379 = c.V1;
            c.V0 = c.V1 & 0x2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 3, 2, c.V0, t1379);
            if (c.V0 == 0)
                goto L_80022164;
            c.V0 = am.ReadU32(c.S2 + 168);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 168, c.V0);
            uint t1382 = c.V0;
            c.V0 = c.V0 & 0x4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 4, c.V0, t1382);
            if (c.V0 == 0)
                goto L_80022164;
            c.A0 = am.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 56, c.A0);
            c.A1 = am.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.SP + 64, c.A1);
            uint t1385 = 0;
            uint t1386 = c.A0;
            c.A0 = t1385 - t1386;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(4, 0, 4, c.A0, t1385, t1386);
            uint t1387 = 0;
            uint t1388 = c.A1;
            c.A1 = t1387 - t1388;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(5, 0, 5, c.A1, t1387, t1388);
            goto L_80022170;
        L_80022164:
            c.A0 = am.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 56, c.A0);
            c.A1 = am.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.SP + 64, c.A1);
        L_80022170:
            c.RA = 0x80020d24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ratan2(c, m);
            am.WriteU32(c.S2 + 148, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 148, c.V0);
            // With bit 0x800 of the word at 172 clear, the angles at 116 and 152 are left
            // untouched and control goes straight to the interpolation.
            c.V0 = am.ReadU32(c.S2 + 172);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 172, c.V0);
            uint t1393 = c.V0;
            c.V0 = c.V0 & 0x800;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 2048, c.V0, t1393);
            if (c.V0 == 0)
                goto L_800222ec;
            // A0/A1 keep the signed x and z deltas for ratan2, while S1/S0 are turned into their
            // absolute values for the length estimate after the call.
            c.S1 = am.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 56, c.S1);
            if ((int) c.S1 >= 0)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 17, c.A0);
                goto L_800221ec;
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            uint t1395 = 0;
            uint t1396 = c.S1;
            c.S1 = t1395 - t1396;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(17, 0, 17, c.S1, t1395, t1396);
        L_800221ec:
            c.S0 = am.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 64, c.S0);
            if ((int) c.S0 >= 0)
            {
                c.A1 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 16, c.A1);
                goto L_80022220;
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 16, c.A1);
            uint t1399 = 0;
            uint t1400 = c.S0;
            c.S0 = t1399 - t1400;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(16, 0, 16, c.S0, t1399, t1400);
        L_80022220:
            c.RA = 0x80020d6c;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ratan2(c, m);
            am.WriteU32(c.S2 + 116, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 116, c.V0);
            // The horizontal length is approximated as the larger absolute delta plus half the
            // smaller. For example 40 and 20 give 50. The y delta and this length go to ratan2,
            // and the negated result is stored at offset 152.
            uint t1402 = c.S0;
            uint t1403 = c.S1;
            c.V0 = ((int) t1402 < (int) t1403) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 16, 17, c.V0, t1402, t1403);
            if (c.V0 == 0)
            {
                uint t1405 = c.S0;
                c.V0 = c.S0 >> 31;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(2, 16, 31, c.V0, t1405);
            }
            else
            {
                uint t1407 = c.S0;
                c.V0 = c.S0 >> 31;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(2, 16, 31, c.V0, t1407);
                uint t1408 = c.S0;
                uint t1409 = c.V0;
                c.V0 = t1408 + t1409;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 16, 2, c.V0, t1408, t1409);
                uint t1410 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 1, c.V0, t1410);
                uint t1411 = c.S1;
                uint t1412 = c.V0;
                c.A1 = t1411 + t1412;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 17, 2, c.A1, t1411, t1412);
                goto L_800222e8;
            }
            uint t1414 = c.S1;
            c.V0 = c.S1 >> 31;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 17, 31, c.V0, t1414);
            uint t1415 = c.S1;
            uint t1416 = c.V0;
            c.V0 = t1415 + t1416;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 17, 2, c.V0, t1415, t1416);
            uint t1417 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 1, c.V0, t1417);
            uint t1418 = c.S0;
            uint t1419 = c.V0;
            c.A1 = t1418 + t1419;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(5, 16, 2, c.A1, t1418, t1419);
        L_800222e8:
            c.A0 = am.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 60, c.A0);
            c.RA = 0x80020da8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            ratan2(c, m);
            uint t1421 = 0;
            uint t1422 = c.V0;
            c.V0 = t1421 - t1422;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 0, 2, c.V0, t1421, t1422);
            am.WriteU32(c.S2 + 152, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 152, c.V0);
            goto L_800222ec;
        // Reached when bit 4 of the word at 172 is clear. With 0x800 set, the angle at 152 is
        // ratan2 of the y delta and the same larger-plus-half-smaller length, not negated. The
        // angle at 116 comes from the negated x and z deltas, the reverse of the other branch.
        L_80022168:
            uint t1479 = c.V1;
            c.V0 = c.V1 & 0x800;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 3, 2048, c.V0, t1479);
            if (c.V0 != 0)
            {
                c.V1 = am.ReadU32(c.SP + 56);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.SP + 56, c.V1);
                if ((int) c.V1 < 0)
                {
                    uint t1480 = 0;
                    uint t1481 = c.V1;
                    c.V1 = t1480 - t1481;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(3, 0, 3, c.V1, t1480, t1481);
                }
                c.A1 = am.ReadU32(c.SP + 64);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.SP + 64, c.A1);
                if ((int) c.A1 >= 0)
                {
                    uint t1482 = c.A1;
                    uint t1483 = c.V1;
                    c.V0 = ((int) t1482 < (int) t1483) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slt(2, 5, 3, c.V0, t1482, t1483);
                }
                else
                {
                    uint t1484 = c.A1;
                    uint t1485 = c.V1;
                    c.V0 = ((int) t1484 < (int) t1485) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slt(2, 5, 3, c.V0, t1484, t1485);
                    uint t1486 = 0;
                    uint t1487 = c.A1;
                    c.A1 = t1486 - t1487;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(5, 0, 5, c.A1, t1486, t1487);
                    uint t1488 = c.A1;
                    uint t1489 = c.V1;
                    c.V0 = ((int) t1488 < (int) t1489) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slt(2, 5, 3, c.V0, t1488, t1489);
                }
                if (c.V0 == 0)
                {
                    uint t1490 = c.A1;
                    c.V0 = c.A1 >> 31;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Srl(2, 5, 31, c.V0, t1490);
                }
                else
                {
                    uint t1491 = c.A1;
                    c.V0 = c.A1 >> 31;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Srl(2, 5, 31, c.V0, t1491);
                    uint t1492 = c.A1;
                    uint t1493 = c.V0;
                    c.V0 = t1492 + t1493;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 5, 2, c.V0, t1492, t1493);
                    uint t1494 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(2, 2, 1, c.V0, t1494);
                    uint t1495 = c.V1;
                    uint t1496 = c.V0;
                    c.A1 = t1495 + t1496;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(5, 3, 2, c.A1, t1495, t1496);
                    goto L_800223f4;
                }
                uint t1497 = c.V1;
                c.V0 = c.V1 >> 31;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(2, 3, 31, c.V0, t1497);
                uint t1498 = c.V1;
                uint t1499 = c.V0;
                c.V0 = t1498 + t1499;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 3, 2, c.V0, t1498, t1499);
                uint t1500 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 1, c.V0, t1500);
                uint t1501 = c.A1;
                uint t1502 = c.V0;
                c.A1 = t1501 + t1502;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 5, 2, c.A1, t1501, t1502);
            L_800223f4:
                c.A0 = am.ReadU32(c.SP + 60);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.SP + 60, c.A0);
                c.RA = 0x80020e20;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                ratan2(c, m);
                am.WriteU32(c.S2 + 152, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S2 + 152, c.V0);
                c.A0 = am.ReadU32(c.SP + 56);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.SP + 56, c.A0);
                c.A1 = am.ReadU32(c.SP + 64);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.SP + 64, c.A1);
                uint t1503 = 0;
                uint t1504 = c.A0;
                c.A0 = t1503 - t1504;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(4, 0, 4, c.A0, t1503, t1504);
                uint t1505 = 0;
                uint t1506 = c.A1;
                c.A1 = t1505 - t1506;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(5, 0, 5, c.A1, t1505, t1506);
                c.RA = 0x80020e38;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                ratan2(c, m);
                am.WriteU32(c.S2 + 116, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S2 + 116, c.V0);
            }
        // The output vector moves from the current point by (next - current) * S4 >> 8 on each
        // axis, with the steps kept at SP+40..48. For example current x 1000, next x 3000 and S4 =
        // 64 give 2000*64 >> 8 = 500, so x becomes 1500.
        L_800222ec:
            c.V0 = am.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 40, c.V0);
            c.V1 = am.ReadU32(c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S5, c.V1);
            uint t1426 = c.V0;
            uint t1427 = c.V1;
            c.V0 = t1426 - t1427;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 3, c.V0, t1426, t1427);
            uint t1428 = c.V0;
            uint t1429 = c.S4;
            ulong t1430 = (ulong)(int)t1428 * (ulong)(int)t1429;
            c.LO = (uint) t1430;
            c.HI = (uint) (t1430 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(2, 20, c.HI, c.LO, t1428, t1429, true);
            c.V0 = am.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 44, c.V0);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(9, c.T1, c.LO);
            uint t1433 = c.T1;
            c.A0 = (uint)((int)c.T1 >> 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(4, 9, 8, c.A0, t1433);
            am.WriteU32(c.SP + 40, c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(4, c.SP + 40, c.A0);
            c.V1 = am.ReadU32(c.S5 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S5 + 4, c.V1);
            uint t1436 = c.V0;
            uint t1437 = c.V1;
            c.V0 = t1436 - t1437;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 3, c.V0, t1436, t1437);
            uint t1438 = c.V0;
            uint t1439 = c.S4;
            ulong t1440 = (ulong)(int)t1438 * (ulong)(int)t1439;
            c.LO = (uint) t1440;
            c.HI = (uint) (t1440 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(2, 20, c.HI, c.LO, t1438, t1439, true);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(9, c.T1, c.LO);
            uint t1443 = c.T1;
            c.V0 = (uint)((int)c.T1 >> 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 9, 8, c.V0, t1443);
            am.WriteU32(c.SP + 44, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 44, c.V0);
            c.V0 = am.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 48, c.V0);
            c.V1 = am.ReadU32(c.S5 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S5 + 8, c.V1);
            uint t1446 = c.V0;
            uint t1447 = c.V1;
            c.V0 = t1446 - t1447;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 3, c.V0, t1446, t1447);
            uint t1448 = c.V0;
            uint t1449 = c.S4;
            ulong t1450 = (ulong)(int)t1448 * (ulong)(int)t1449;
            c.LO = (uint) t1450;
            c.HI = (uint) (t1450 >> 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(2, 20, c.HI, c.LO, t1448, t1449, true);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(9, c.T1, c.LO);
            uint t1453 = c.T1;
            c.V0 = (uint)((int)c.T1 >> 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 9, 8, c.V0, t1453);
            am.WriteU32(c.SP + 48, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 48, c.V0);
            c.V0 = am.ReadU32(c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S5, c.V0);
            uint t1456 = c.V0;
            uint t1457 = c.A0;
            c.V0 = t1456 + t1457;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 4, c.V0, t1456, t1457);
            am.WriteU32(c.S5, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S5, c.V0);
            c.V0 = am.ReadU32(c.S5 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S5 + 4, c.V0);
            c.V1 = am.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.SP + 44, c.V1);
            uint t1460 = c.V0;
            uint t1461 = c.V1;
            c.V0 = t1460 + t1461;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, t1460, t1461);
            c.V1 = am.ReadU32(c.S5 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S5 + 8, c.V1);
            am.WriteU32(c.S5 + 4, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S5 + 4, c.V0);
            c.A0 = am.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 48, c.A0);
            // V0 is loaded with the point count from SP+132; the epilogue leaves it alone, so it
            // becomes the return value.
            c.V0 = am.ReadU32(c.SP + 132);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 132, c.V0);
            uint t1465 = c.V1;
            uint t1466 = c.A0;
            c.V1 = t1465 + t1466;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 4, c.V1, t1465, t1466);
            am.WriteU32(c.S5 + 8, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.S5 + 8, c.V1);
        // Every exit that reaches this label restores RA, FP and S0–S7 from the frame and releases
        // the 184 bytes; the only early return without this restore is the RA check after
        // func_80032710.
        L_80022448:
            c.RA = am.ReadU32(c.SP + 180);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 180, c.RA);
            c.FP = am.ReadU32(c.SP + 176);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(30, c.SP + 176, c.FP);
            c.S7 = am.ReadU32(c.SP + 172);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(23, c.SP + 172, c.S7);
            c.S6 = am.ReadU32(c.SP + 168);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(22, c.SP + 168, c.S6);
            c.S5 = am.ReadU32(c.SP + 164);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(21, c.SP + 164, c.S5);
            c.S4 = am.ReadU32(c.SP + 160);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(20, c.SP + 160, c.S4);
            c.S3 = am.ReadU32(c.SP + 156);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(19, c.SP + 156, c.S3);
            c.S2 = am.ReadU32(c.SP + 152);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 152, c.S2);
            c.S1 = am.ReadU32(c.SP + 148);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 148, c.S1);
            c.S0 = am.ReadU32(c.SP + 144);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 144, c.S0);
            uint t1472 = c.SP;
            c.SP = c.SP + 184;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 184, c.SP, t1472);
        }
}
