/*
 * Turns each entry of an in-memory object list into a fan of four semi-transparent textured
 * triangles, which it links into depth-chosen ordering-table slots. First it copies a parameter
 * block, two texture words, the packet cursor and the ordering-table base into the scratchpad at
 * 0x1F800000. Each 8-byte entry holds an object pointer and a size. For each one, the loop places
 * the object relative to the stored values and projects it with the GTE. It may then compose the
 * rotation matrix with two table-driven rotations, and finally projects a diamond of four points
 * at distance size around the object. Objects that are empty, at depth 4096 or more, wound
 * negatively or off screen are skipped. Packets are written at the cursor kept in scratchpad +40,
 * which carries it from one entry to the next, and the final value is stored back to 0x8006F7C4.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Walks a list of 8-byte entries, projects each one through the GTE with the
    // matrix staged in the scratchpad, and links 32-byte textured triangle
    // packets (tag 0x07000000) into the ordering table.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80057198(CpuContext c, IMemory m)
    {
        // The explicit cast throws InvalidCastException if m is some other IMemory implementation.
        PSMemory mem = (PSMemory)m;
        // s and t keep each operation's source values so they can be passed, with the result, to
        // the PgxpCpu tracking calls.
        uint s, t;

        // Stage the parameter block at 0x80073038 in the scratchpad at 0x1F800000.
        c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        s = c.At; c.At += 12344; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, 12344, c.At, s);
        // Words +40, +44 and +48 are divided by four before they are stored. Words +0 to +16 are
        // copied unchanged.
        c.V0 = mem.ReadU32(c.At + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 40, c.V0);
        c.V1 = mem.ReadU32(c.At + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At + 44, c.V1);
        c.A0 = mem.ReadU32(c.At + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.At + 48, c.A0);
        c.A1 = mem.ReadU32(c.At); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.At, c.A1);
        c.A2 = mem.ReadU32(c.At + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.At + 4, c.A2);
        c.A3 = mem.ReadU32(c.At + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.At + 8, c.A3);
        c.T0 = mem.ReadU32(c.At + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.At + 12, c.T0);
        c.T1 = mem.ReadU32(c.At + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.At + 16, c.T1);
        // A logical shift right by 2 divides by four: 4000 becomes 1000. This matches the
        // quartering applied to the object's own coordinates inside the loop.
        s = c.V0; c.V0 >>= 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, s);
        s = c.V1; c.V1 >>= 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, s);
        s = c.A0; c.A0 >>= 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 2, c.A0, s);
        // Scratchpad layout after setup: +0 to +8 hold the three quartered values, +12 to +28 five
        // packed rotation words (GTE control 0–4), +32 and +36 the texture words, +40 the packet
        // cursor, +44 the ordering-table base, and +48 to +84 the per-object screen points and
        // depths.
        c.At = 0x1F800000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At, c.V0);
        mem.WriteU32(c.At + 4, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 4, c.V1);
        mem.WriteU32(c.At + 8, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 8, c.A0);
        mem.WriteU32(c.At + 12, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 12, c.A1);
        mem.WriteU32(c.At + 16, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At + 16, c.A2);
        mem.WriteU32(c.At + 20, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.At + 20, c.A3);
        mem.WriteU32(c.At + 24, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.At + 24, c.T0);
        mem.WriteU32(c.At + 28, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.At + 28, c.T1);

        // Entry list runs from 0x8006C3DC up to the end pointer held at 0x800721A8.
        c.T8 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
        s = c.T8; c.T8 -= 25636; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, -25636, c.T8, s);
        s = c.T8; c.T8 += 10240; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 10240, c.T8, s);
        c.T9 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
        // This is 0x800721A0. Its first two words go to scratchpad +32 and +36 and are reused in
        // every packet. Its third word replaces T9 as the end pointer.
        s = c.T9; c.T9 += 8608; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 25, 8608, c.T9, s);
        c.V0 = mem.ReadU32(c.T9); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T9, c.V0);
        c.V1 = mem.ReadU32(c.T9 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T9 + 4, c.V1);
        c.T9 = mem.ReadU32(c.T9 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.T9 + 8, c.T9);
        mem.WriteU32(c.At + 32, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 32, c.V0);
        mem.WriteU32(c.At + 36, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 36, c.V1);

        // Packet cursor and ordering table base.
        c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80070000 − 2108 = 0x8006F7C4 holds the next free packet address. It is copied to
        // scratchpad +40 and written back here after the loop.
        s = c.V0; c.V0 -= 2108; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2108, c.V0, s);
        c.V0 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 0x80070000 − 1992 = 0x8006F838 holds the ordering-table base, which is kept in
        // scratchpad +44.
        s = c.V1; c.V1 -= 1992; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1992, c.V1, s);
        c.V1 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
        mem.WriteU32(c.At + 40, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 40, c.V0);
        mem.WriteU32(c.At + 44, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 44, c.V1);

        // Each pass handles one entry: an object pointer at +0 and a size at +4. Every skip moves
        // straight on to the next entry and leaves the packet cursor unchanged.
        while (true)
        {
            Interrupts.Poll(c, m);
            // The end test uses T8 before it is incremented, so an entry whose address equals the
            // end pointer is never processed. After the increment, T8 points past the current
            // entry, which is why its fields are read at T8 − 8 and T8 − 4.
            bool lastEntry = c.T8 == c.T9;
            s = c.T8; c.T8 += 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 8, c.T8, s);
            if (lastEntry) break;

            // Reload the rotation/translation set from the scratchpad.
            c.T2 = 0x1F800000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            c.At = mem.ReadU32(c.T8 - 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T8 - 8, c.At);
            c.T3 = mem.ReadU32(c.T2 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T2 + 12, c.T3);
            c.T4 = mem.ReadU32(c.T2 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T2 + 16, c.T4);
            c.T5 = mem.ReadU32(c.T2 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T2 + 20, c.T5);
            c.T6 = mem.ReadU32(c.T2 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T2 + 24, c.T6);
            c.T7 = mem.ReadU32(c.T2 + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T2 + 28, c.T7);
            // The matrix is restored on every pass because the rotation blocks below overwrite it.
            // Translation is zeroed so the first RTPS transforms only the relative position.
            Gte.WriteControl(0, c.T3);
            Gte.WriteControl(1, c.T4);
            Gte.WriteControl(2, c.T5);
            Gte.WriteControl(3, c.T6);
            Gte.WriteControl(4, c.T7);
            Gte.WriteControl(5, 0u);
            Gte.WriteControl(6, 0u);
            Gte.WriteControl(7, 0u);
            c.A3 = mem.ReadU32(c.T2); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T2, c.A3);
            c.T0 = mem.ReadU32(c.T2 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2 + 4, c.T0);
            c.T1 = mem.ReadU32(c.T2 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T2 + 8, c.T1);
            // The object word at +28 holds a coordinate in its low half and two 6-bit table
            // indices in bits 16–21 and 22–27. Words +16 and +12 hold the other two coordinates.
            c.A2 = mem.ReadU32(c.At + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.At + 28, c.A2);
            c.A0 = mem.ReadU32(c.At + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.At + 16, c.A0);
            c.V1 = mem.ReadU32(c.At + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At + 12, c.V1);
            s = c.A2; c.A1 = c.A2 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 6, 65535, c.A1, s);
            // The subtraction below runs before the skip, but its result is not used when the low
            // half is zero.
            bool emptyEntry = c.A1 == 0;
            s = c.T1; t = c.A1; c.A1 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 9, 5, c.A1, s, t);
            if (emptyEntry) continue;

            // Project the entry's origin relative to the camera.
            s = c.A1; c.A1 <<= 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, s);
            s = c.A0; c.A0 >>= 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 2, c.A0, s);
            s = c.T0; t = c.A0; c.A0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 8, 4, c.A0, s, t);
            s = c.A1; t = c.A0; c.A0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 5, 4, c.A0, s, t);
            // VZ0 = (obj+12 >> 2) − scratch+0. The subtraction runs in the opposite order to the
            // other two axes.
            s = c.V1; c.V1 >>= 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, s);
            s = c.V1; t = c.A3; c.V1 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 7, c.V1, s, t);
            Gte.Write(0, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 4, c.A0);
            Gte.Write(1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 3, c.V1);
            // The two index fields are extracted while RTPS is pending, and the masks below
            // isolate 6 bits each.
            s = c.A2; c.A1 = c.A2 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 16, c.A1, s);
            s = c.A2; c.A0 = c.A2 >> 22; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 6, 22, c.A0, s);
            Gte.Rtps(12, false);
            c.V0 = mem.ReadU32(c.T8 - 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T8 - 4, c.V0);
            c.V1 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            s = c.V1; c.V1 += 27272; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 27272, c.V1, s);
            s = c.A0; c.A0 &= 63; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 63, c.A0, s);
            s = c.A1; c.A1 &= 63; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 63, c.A1, s);
            // Multiplying by 8 gives a byte offset into the table: index 5 becomes 40, and index
            // 63 becomes 504.
            s = c.A0; c.A0 <<= 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, s);
            s = c.A1; c.A1 <<= 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, s);
            // MAC1–MAC3 after RTPS hold the rotated relative position. Loading them as the
            // translation (control 5–7) makes every later projection relative to the object's
            // origin.
            c.T0 = Gte.Read(27); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 27, c.T0);
            c.A3 = Gte.Read(26); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 26, c.A3);
            c.A2 = Gte.Read(25); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 25, c.A2);
            Gte.WriteControl(7, c.T0);
            Gte.WriteControl(6, c.A3);
            Gte.WriteControl(5, c.A2);
            // The object is skipped when its rotated depth MAC3 is 4096 or more. This also keeps
            // the fade below within depths under 4096.
            s = c.T0; c.T0 -= 4096; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, -4096, c.T0, s);
            if ((int)c.T0 >= 0) continue;

            // First rotation from the sine table, if any.
            bool noFirstRotation = c.A1 == 0;
            s = c.A1; t = c.V1; c.A1 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, s, t);
            if (!noFirstRotation)
            {
                // Reads b at the offset and a 128 bytes further on. Two MVMVA products with the
                // current matrix R give R·(0,a,b) and R·(0,−b,a). These become the new second and
                // third columns, which composes R with a rotation about the first axis.
                c.A2 = mem.ReadU16(c.A1 + 128); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A1 + 128, c.A2);
                c.A1 = mem.ReadU16(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1, c.A1);
                s = c.A2; c.A3 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 6, 16, c.A3, s);
                Gte.Write(0, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 7, c.A3);
                Gte.Write(1, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 5, c.A1);
                Gte.MvmvaOp(12, false, 0, 0, 3);
                s = c.A1; c.A3 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 5, 16, c.A3, s);
                t = c.A3; c.A3 = 0 - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, 0u, t);
                c.T0 = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 9, c.T0);
                c.T1 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(9, 10, c.T1);
                c.T2 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 11, c.T2);
                Gte.Write(0, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 7, c.A3);
                Gte.Write(1, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 6, c.A2);
                c.A3 = 0xFFFF0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                Gte.MvmvaOp(12, false, 0, 0, 3);
                // R11, R21 and R31 are kept. R12 comes from the first product's IR1 and R13 from
                // the second's IR1. Control 2 gets R22 from the first product and R23 from the
                // second, R32 is the first product's IR3, and control 4 gets the second's IR3 as
                // R33.
                s = c.T3; c.T3 &= 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 11, 65535, c.T3, s);
                s = c.T0; c.T0 <<= 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 16, c.T0, s);
                s = c.T3; t = c.T0; c.T3 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 8, c.T3, s, t);
                s = c.T6; c.T6 &= 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 14, 65535, c.T6, s);
                s = c.T2; c.T2 <<= 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 10, 16, c.T2, s);
                s = c.T6; t = c.T2; c.T6 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 10, c.T6, s, t);
                s = c.T1; c.T1 &= 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 9, 65535, c.T1, s);
                // The 0xFFFF0000 mask keeps R21 in the high half of control 1, and R13 is then
                // added into the low half.
                s = c.T4; t = c.A3; c.T4 = s & t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(12, 12, 7, c.T4, s, t);
                c.A1 = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 9, c.A1);
                c.A2 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 10, c.A2);
                c.A3 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 11, c.A3);
                s = c.A1; c.A1 &= 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 65535, c.A1, s);
                s = c.T4; t = c.A1; c.T4 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 5, c.T4, s, t);
                s = c.A2; c.A2 <<= 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, s);
                s = c.A2; t = c.T1; c.T5 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(13, 6, 9, c.T5, s, t);
                s = c.A3; c.T7 = c.A3 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 7, 65535, c.T7, s);
                // The matrix is written back here so that the second rotation, if present,
                // multiplies the updated matrix and not the stored one.
                Gte.WriteControl(0, c.T3);
                Gte.WriteControl(1, c.T4);
                Gte.WriteControl(2, c.T5);
                Gte.WriteControl(3, c.T6);
                Gte.WriteControl(4, c.T7);
            }

            // Second rotation from the sine table, if any.
            bool noSecondRotation = c.A0 == 0;
            s = c.A0; t = c.V1; c.A0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, s, t);
            if (!noSecondRotation)
            {
                // Same pattern about the third axis: R·(a,b,0) and R·(−b,a,0) replace the first
                // two columns, and R13, R23 and R33 stay as they were.
                c.A2 = mem.ReadU16(c.A0 + 128); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0 + 128, c.A2);
                c.A1 = mem.ReadU16(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A0, c.A1);
                Gte.Write(1, 0u); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0u);
                s = c.A1; c.A3 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 5, 16, c.A3, s);
                s = c.A3; t = c.A2; c.A3 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 6, c.A3, s, t);
                Gte.Write(0, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 7, c.A3);
                Gte.MvmvaOp(12, false, 0, 0, 3);
                // −b is masked to 16 bits before packing so that it cannot borrow from a in the
                // high half.
                t = c.A1; c.A1 = 0 - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0u, t);
                s = c.A1; c.A1 &= 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 65535, c.A1, s);
                s = c.A2; c.A2 <<= 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, s);
                s = c.A1; t = c.A2; c.A1 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, s, t);
                c.T0 = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 9, c.T0);
                c.T1 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(9, 10, c.T1);
                c.T2 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 11, c.T2);
                Gte.Write(0, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 5, c.A1);
                Gte.Write(1, 0u); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0u);
                c.A3 = 0xFFFF0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                Gte.MvmvaOp(12, false, 0, 0, 3);
                s = c.T1; c.T1 <<= 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 16, c.T1, s);
                s = c.T4; c.T4 &= 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(12, 12, 65535, c.T4, s);
                s = c.T4; t = c.T1; c.T4 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 9, c.T4, s, t);
                s = c.T0; c.T0 &= 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, 65535, c.T0, s);
                s = c.T2; c.T2 &= 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 10, 65535, c.T2, s);
                s = c.T5; t = c.A3; c.T5 = s & t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(13, 13, 7, c.T5, s, t);
                c.A1 = Gte.Read(9); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 9, c.A1);
                c.A2 = Gte.Read(10); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(6, 10, c.A2);
                c.A3 = Gte.Read(11); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 11, c.A3);
                s = c.A1; c.A1 <<= 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, s);
                s = c.A1; t = c.T0; c.T3 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(11, 5, 8, c.T3, s, t);
                s = c.A3; c.A3 <<= 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, s);
                s = c.A3; t = c.T2; c.T6 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(14, 7, 10, c.T6, s, t);
                s = c.A2; c.A2 &= 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 65535, c.A2, s);
                s = c.T5; t = c.A2; c.T5 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 6, c.T5, s, t);
            }

            // This loads the final matrix, whichever rotations ran. If neither ran, it equals the
            // matrix loaded at the top of the pass.
            Gte.WriteControl(0, c.T3);
            Gte.WriteControl(1, c.T4);
            Gte.WriteControl(2, c.T5);
            Gte.WriteControl(3, c.T6);
            Gte.WriteControl(4, c.T7);
            // SXY2 and SZ3 still hold the origin's screen point and depth from the first RTPS,
            // because MVMVA does not change them. RTPT below overwrites them.
            c.T6 = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 14, c.T6);
            c.T7 = Gte.Read(19); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(15, 19, c.T7);

            // Project the triangle (0, size, size) / (0, 0, -size).
            Gte.Write(0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 0, 0u);
            Gte.Write(1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
            Gte.Write(2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 2, c.V0);
            Gte.Write(3, 0u); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 0, 0u);
            Gte.Write(4, 0u); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 0, 0u);
            t = c.V0; c.V1 = 0 - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, 0u, t);
            Gte.Write(5, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 3, c.V1);
            // TRZ is read before RTPT and holds the origin's depth, which drives the fade below.
            c.T1 = Gte.ReadControl(7); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            Gte.Rtpt(12, false);
            c.V1 = 0x1F800000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = mem.ReadU32(c.V1 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 40, c.A0);
            c.A1 = mem.ReadU32(c.V1 + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 44, c.A1);
            c.A3 = mem.ReadU32(c.V1 + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 32, c.A3);
            c.T0 = mem.ReadU32(c.V1 + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 36, c.T0);
            // At is reused here: it now holds the signed byte at object +71. After a decrement,
            // this is subtracted from every ordering-table index.
            c.At = (uint)(sbyte)mem.ReadU8(c.At + 71); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(1);

            // Packet colour and code; fades with depth beyond 3072.
            c.A2 = 0x26800000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // 0x26800000 | 0x8080 = 0x26808080.
            s = c.A2; c.A2 |= 32896; if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 32896, c.A2, s);
            // A depth below 3072 keeps 0x80 in each colour byte. Otherwise the level is (4096 −
            // depth) >> 3: depth 3584 gives 64 and 0x26404040, and depth 3072 gives 128, matching
            // the near colour.
            s = c.T1; c.T1 -= 3072; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, -3072, c.T1, s);
            bool near = (int)c.T1 < 0;
            t = c.T1; c.T1 = 0 - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 9, c.T1, 0u, t);
            if (!near)
            {
                s = c.T1; c.T1 += 1024; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 1024, c.T1, s);
                s = c.T1; c.T1 >>= 3; if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 9, 3, c.T1, s);
                c.A2 = 0x26000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                s = c.A2; t = c.T1; c.A2 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 9, c.A2, s, t);
                s = c.T1; c.T1 <<= 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 8, c.T1, s);
                s = c.A2; t = c.T1; c.A2 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 9, c.A2, s, t);
                s = c.T1; c.T1 <<= 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 8, c.T1, s);
                s = c.A2; t = c.T1; c.A2 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 9, c.A2, s, t);
            }
            // This builds VXY0 for the fourth vertex, (−size, 0, 0). Masking to the low half keeps
            // y at zero.
            t = c.V0; c.V0 = 0 - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, t);
            s = c.V0; c.V0 &= 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, s);

            // Save the projected screen points in the scratchpad.
            c.T1 = Gte.Read(12); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(9, 12, c.T1);
            c.T2 = Gte.Read(13); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 13, c.T2);
            c.T3 = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(11, 14, c.T3);
            // NCLIP leaves the winding of the first three projected points in MAC0 (register 24).
            // A negative value skips the object with only part of the ring stored.
            Gte.Nclip();
            mem.WriteU32(c.V1 + 48, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 48, c.T1);
            mem.WriteU32(c.V1 + 52, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 52, c.T2);
            mem.WriteU32(c.V1 + 56, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 56, c.T3);
            mem.WriteU32(c.V1 + 64, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 64, c.T1);
            c.T1 = Gte.Read(17); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(9, 17, c.T1);
            c.T2 = Gte.Read(18); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 18, c.T2);
            c.T3 = Gte.Read(19); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(11, 19, c.T3);
            c.T4 = Gte.Read(24); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 24, c.T4);
            mem.WriteU32(c.V1 + 68, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 68, c.T1);
            mem.WriteU32(c.V1 + 72, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 72, c.T2);
            if ((int)c.T4 < 0) continue;

            mem.WriteU32(c.V1 + 76, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 76, c.T3);
            mem.WriteU32(c.V1 + 84, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 84, c.T1);
            Gte.Write(0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 2, c.V0);
            Gte.Write(1, 0u); if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 0, 0u);
            // A bias byte of 0 becomes −1, which raises every index by one.
            s = c.At; c.At -= 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, -1, c.At, s);
            // Projects the fourth vertex. Its result lands in SXY2 and SZ3 and is read after the
            // bounds test.
            Gte.Rtps(12, false);

            // Screen bounds: y in (0, 240), x in (-8, 520).
            s = c.T6; c.T5 = (uint)((int)c.T6 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 14, 16, c.T5, s);
            s = c.T5; c.T4 = c.T5; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 13, 0, c.T4, s);
            bool aboveScreen = (int)c.T4 <= 0;
            s = c.T5; c.T4 = c.T5 - 240; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 13, -240, c.T4, s);
            if (aboveScreen) continue;
            s = c.T6; c.T5 = c.T6 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 14, 16, c.T5, s);
            if ((int)c.T4 >= 0) continue;
            s = c.T5; c.T5 = (uint)((int)c.T5 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 13, 16, c.T5, s);
            s = c.T5; c.T4 = c.T5 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 13, 8, c.T4, s);
            // Example: x = −8 gives x + 8 = 0 and is skipped, while x = −7 passes.
            bool leftOfScreen = (int)c.T4 <= 0;
            s = c.T5; c.T4 = c.T5 - 520; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 13, -520, c.T4, s);
            if (leftOfScreen) continue;
            if ((int)c.T4 >= 0) continue;

            c.T1 = Gte.Read(14); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(9, 14, c.T1);
            c.T2 = Gte.Read(19); if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 19, c.T2);
            mem.WriteU32(c.V1 + 60, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 60, c.T1);
            mem.WriteU32(c.V1 + 80, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 80, c.T2);
            // V0 to V1 spans four ring points (+48, +52, +56, +60). The packet loop reads each
            // point together with its successor.
            s = c.V1; c.V0 = c.V1 + 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 48, c.V0, s);
            s = c.V0; c.V1 = c.V0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 16, c.V1, s);
            c.T1 = Gte.ReadControl(7); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            // 0x10000 adds or removes one in the high (y) half of a packed point.
            c.T3 = 0x10000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            s = c.T1; c.T1 -= 1024; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, -1024, c.T1, s);
            // Points are adjusted only when the origin depth TRZ exceeds 1024.
            bool noAdjust = (int)c.T1 <= 0;
            s = c.V0; c.T1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, 0, c.T1, s);
            if (!noAdjust)
            {
                // Nudge each saved point's y by one line according to its depth.
                s = c.V1; c.T2 = c.V1 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 3, 4, c.T2, s);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // The loop stops when T1 reaches +68, so all five stored points are adjusted,
                    // including the repeat at +64, which keeps it equal to +48.
                    bool lastPoint = c.T1 == c.T2;
                    c.T4 = mem.ReadU32(c.T1 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T1 + 20, c.T4);
                    if (lastPoint) break;
                    c.T5 = mem.ReadU32(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T1, c.T5);
                    // Each point is compared with the origin depth SZ3 held in T7. A smaller depth
                    // gets y + 1, a larger one y − 1, and an equal depth leaves the point
                    // unchanged.
                    s = c.T4; t = c.T7; c.T4 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(12, 12, 15, c.T4, s, t);
                    s = c.T1; c.T1 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, s);
                    if ((int)c.T4 < 0)
                    {
                        s = c.T5; t = c.T3; c.T5 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 11, c.T5, s, t);
                        mem.WriteU32(c.T1 - 4, c.T5); if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.T1 - 4, c.T5);
                    }
                    else
                    {
                        s = c.T5; t = c.T3; c.T5 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(13, 13, 11, c.T5, s, t);
                        // The decrement has already run, but it is stored only when the difference
                        // is nonzero.
                        if (c.T4 != 0)
                        {
                            mem.WriteU32(c.T1 - 4, c.T5); if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.T1 - 4, c.T5);
                        }
                    }
                }
            }

            // Build one triangle packet per saved point and link it into the ordering table.
            while (true)
            {
                // Each pass writes a 32-byte packet at A0. The layout is: tag, code and colour,
                // origin point, texture word, edge start, texture word, edge end, and texture word
                // + 0x1F00. Together the four packets form a fan around the origin.
                Interrupts.Poll(c, m);
                bool lastPacket = c.V0 == c.V1;
                c.T2 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0, c.T2);
                if (lastPacket) break;
                c.T3 = mem.ReadU32(c.V0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 4, c.T3);
                c.T4 = mem.ReadU32(c.V0 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 20, c.T4);
                c.T5 = mem.ReadU32(c.V0 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 24, c.T5);
                s = c.V0; c.V0 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, s);
                mem.WriteU32(c.A0 + 4, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 4, c.A2);
                mem.WriteU32(c.A0 + 8, c.T6); if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A0 + 8, c.T6);
                mem.WriteU32(c.A0 + 12, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 12, c.A3);
                mem.WriteU32(c.A0 + 20, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 20, c.T0);
                s = c.A3; c.T1 = c.A3 + 7936; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 7, 7936, c.T1, s);
                mem.WriteU32(c.A0 + 28, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 28, c.T1);
                mem.WriteU32(c.A0 + 16, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 16, c.T2);
                mem.WriteU32(c.A0 + 24, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 24, c.T3);
                // The top byte gives the length, 7 words. The link field is zero, so the packet
                // ends its chain until another packet is appended after it.
                c.T1 = 0x07000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                mem.WriteU32(c.A0, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0, c.T1);

                // Ordering-table slot from the averaged depth.
                s = c.T4; t = c.T5; c.T4 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 13, c.T4, s, t);
                s = c.T4; c.T5 = c.T4 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(13, 12, 1, c.T5, s);
                s = c.T4; t = c.T5; c.T4 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 13, c.T4, s, t);
                s = c.T4; t = c.T7; c.T4 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 15, c.T4, s, t);
                s = c.T4; c.T4 >>= 7; if (Pgxp.CpuTracking) PgxpCpu.Srl(12, 12, 7, c.T4, s);
                s = c.T4; t = c.At; c.T4 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(12, 12, 1, c.T4, s, t);
                // A negative index drops the packet without advancing A0, so the next edge reuses
                // the same memory.
                bool outOfTable = (int)c.T4 < 0;
                s = c.T4; c.T4 <<= 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 3, c.T4, s);
                if (outOfTable) continue;

                // Each 8-byte slot holds the latest packet in its first word. When the slot was
                // empty, its second word is also set to the first packet.
                s = c.T4; t = c.A1; c.T4 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(12, 12, 5, c.T4, s, t);
                c.T5 = mem.ReadU32(c.T4); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T4, c.T5);
                mem.WriteU32(c.T4, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T4, c.A0);
                s = c.A0; c.T3 = c.A0 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 4, 16, c.T3, s);
                // The new packet is appended after the previous latest one by rewriting the low 24
                // bits of that packet's tag with A0, which leaves its length byte intact.
                if (c.T5 != 0)
                {
                    mem.WriteU16(c.T5, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.T5, c.A0);
                    mem.WriteU8(c.T5 + 2, (byte)c.T3); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T5 + 2, c.T3);
                }
                else
                {
                    // When the slot is empty, the new packet also becomes the slot's first packet.
                    mem.WriteU32(c.T4 + 4, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T4 + 4, c.A0);
                }
                // The cursor advances only for packets that were linked.
                s = c.A0; c.A0 += 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32, c.A0, s);
            }

            // At was overwritten by the bias, so the scratchpad base is reloaded before the cursor
            // is saved. The next entry reads the cursor back from +40.
            c.At = 0x1F800000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 40, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 40, c.A0);
        }

        // Publish the advanced packet cursor.
        c.At = 0x1F800000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The cursor is written to 0x8006F7C4, the same word it was loaded from before the loop.
        c.At = mem.ReadU32(c.At + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At + 40, c.At);
        c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        s = c.V0; c.V0 -= 2108; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2108, c.V0, s);
        mem.WriteU32(c.V0, c.At); if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.V0, c.At);
    }
}
