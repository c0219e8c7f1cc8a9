/*
 * Draws up to three flat zero-colored quads, writes two 16-bit offsets into a shared structure,
 * and updates the geometry screen value, all driven by the value in A0 and a second value in A1. A
 * 48-byte stack frame saves RA and S0–S6 on entry and restores them on exit. Each quad is a
 * 24-byte block taken from a bump cursor kept at offset 8 of the structure pointed to by the word
 * at global base+12. It is filled with corner coordinates, passed to SetPolyF4_main, then linked
 * with AddPrim_main at that structure's offset 8220. Afterwards a value from func_80025C0C is
 * reduced using A0, and it goes to SetGeomScreen_main only when it differs from a cached copy.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using global::RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Takes a size value in A0, kept in S6 throughout, and an alternate size in A1, moved to A3.
    /// The quads are drawn only when A0 is nonzero, and they take their positions from A1 when A1
    /// is nonzero. Nothing meaningful is left in V0 for the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017834(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        PSMemory ram = (PSMemory)m;
        uint t6;
        uint t0;
        uint t1;
        uint t2;
        uint t3;
        uint t7;
        uint t8;
        uint t9;
        uint t6v;
        uint at;
        uint at2;
        uint val;

// t0 keeps the old SP only so PgxpCpu can track the Addi; SP itself drops by 48 to make room for
// the eight saved registers at SP+16..44.
t0=c.SP;
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, t0);
        // S6 is callee-saved, so its old value must be stored before S6 is reused to hold A0 for
        // the rest of the function.
        ram.WriteU32(c.SP + 40, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
        // The shift and add chain computes A2 = 25*A0 and then V0 = 100*A0 without a multiply
        // instruction. For A0 = 8, A2 = 200 and V0 = 800.
        t6 = c.S6;
        c.V0 = c.S6 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 1, c.V0, t6);
        t1 = c.V0;
        t2 = c.S6;
        c.V0 = t1 + t2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, t1, t2);
        t3 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t3);
        t8 = c.V0;
        t9 = c.S6;
        c.A2 = t8 + t9;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 22, c.A2, t8, t9);
        {
            val = c.A2;
            c.V0 = c.A2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, val);
        }
        ram.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        t6v = c.V0;
        // The logical shift right divides by 8 and rounds down, so S5 = 100*A0/8; A0 = 8 gives S5
        // = 100. Because the values are unsigned, a very large A0 wraps modulo 2^32 before the
        // shift.
        c.S5 = c.V0 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 2, 3, c.S5, t6v);
        // V1 becomes the global base; the words at base+12 and base+8 are the two structure
        // pointers used below.
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        at2 = c.V1;
        c.V1 = c.V1 + 6776;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)6776, c.V1, at2);
        at = c.S6;
        c.V0 = c.S6 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 4, c.V0, at);
        t7 = c.V0;
        t8 = c.S6;
        c.V0 = t7 - t8;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 22, c.V0, t7, t8);
        // RA and S0–S4 are saved here because the calls below may overwrite them, and the code
        // relies on S0–S6 surviving those calls.
        ram.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
        ram.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        ram.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        ram.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        ram.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        ram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.A0 = ram.ReadU32(c.V1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 12, c.A0);
        t2 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t2);
        // A1 takes the cursor value as the address of the first quad, and the cursor is advanced
        // by 24 so the next allocation does not overlap it. This 24-byte block is reserved even
        // when A0 is zero.
        c.A1 = ram.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 8, c.A1);
        t3 = c.V0;
        // S1 = 60*A0/8, built from 15*A0 shifted left by 2; A0 = 8 gives S1 = 60.
        c.S1 = c.V0 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(17, 2, 3, c.S1, t3);
        t8 = c.A1;
        c.V0 = c.A1 + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)24, c.V0, t8);
        ram.WriteU32(c.A0 + 8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8, c.V0);
        c.A0 = ram.ReadU32(c.V1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 8, c.A0);
        c.V1 = ram.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // When the first word of the structure at base+8 equals 1, the offset is 512 - S5;
        // otherwise it is -S5. With S5 = 100 the results are 412 and -100.
        if (c.V1 == c.V0) {
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            c.V0 = 512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            t7 = c.V0;
            t8 = c.S5;
            c.V0 = t7 - t8;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 21, c.V0, t7, t8);
        } else {
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            t7 = 0;
            t8 = c.S5;
            c.V0 = t7 - t8;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 21, c.V0, t7, t8);
        }
        // Only the low 16 bits are stored, so -100 lands as 0xFF9C.
        ram.WriteU16(c.A0 + 8252, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 8252, c.V0);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 12;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // The address 0x80060000+6784 equals base+8, so this reloads the same structure pointer,
        // and offset 8254 is the halfword right after the one written above.
        c.V0 = ram.ReadU32(c.V0 + 6784);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6784, c.V0);
        t7 = c.V1;
        t8 = c.S1;
        // V1 = 12 - S1; with S1 = 60 this stores -48 (0xFFD0).
        c.V1 = t7 - t8;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 17, c.V1, t7, t8);
        // With A0 zero both offsets are still written, but no quads are built.
        if (c.S6 == 0) {
            ram.WriteU16(c.V0 + 8254, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 8254, c.V1);
        } else {
            ram.WriteU16(c.V0 + 8254, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 8254, c.V1);
            // From here S5 and S1 are recomputed from A1 with the same factors, 100/8 and 60/8, so
            // the quads take their positions from A1 rather than A0. When A1 is zero both become 0
            // directly.
            if (c.A3 == 0) {
                t7 = c.A3;
                c.V0 = c.A3 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, t7);
                c.S1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.S5 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 17, c.S5);
            } else {
                t7 = c.A3;
                c.V0 = c.A3 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, t7);
                t8 = c.V0;
                t9 = c.A3;
                c.V0 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t8, t9);
                t3 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t3);
                t8 = c.V0;
                t9 = c.A3;
                c.V0 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t8, t9);
                t2 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t2);
                t2 = c.V0;
                c.S5 = c.V0 >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 2, 3, c.S5, t2);
                t3 = c.A3;
                c.V0 = c.A3 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 4, c.V0, t3);
                t8 = c.V0;
                t9 = c.A3;
                c.V0 = t8 - t9;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, t8, t9);
                t8 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t8);
                t8 = c.V0;
                c.S1 = c.V0 >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(17, 2, 3, c.S1, t8);
            }
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            t8 = c.S5;
            // V0 is the right edge, S5+512, and S2 is the left edge, that minus 25*A0. S3 = S1-12
            // is the top and S1+228 is the bottom. For A0 = 8 and A1 = 0 this gives x 312..512 and
            // y -12..228.
            c.V0 = c.S5 + 512;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)512, c.V0, t8);
            t9 = c.V0;
            {
                t3 = c.A2;
                c.S2 = t9 - t3;
            }
            if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 2, 6, c.S2, t9, c.A2);
            {
                t2 = c.S1;
                c.S3 = c.S1 - 12;
            }
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 17, (short)(-12), c.S3, t2);
            t3 = c.S1;
            c.S1 = c.S1 + 228;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)228, c.S1, t3);
            // The four corners go in as (x,y) halfword pairs at offsets 8..22, in the order
            // top-left, top-right, bottom-left, bottom-right.
            ram.WriteU16(c.S4 + 8, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S4 + 8, c.S2);
            ram.WriteU16(c.S4 + 10, (ushort)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S4 + 10, c.S3);
            ram.WriteU16(c.S4 + 12, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 12, c.V0);
            ram.WriteU16(c.S4 + 14, (ushort)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S4 + 14, c.S3);
            ram.WriteU16(c.S4 + 16, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S4 + 16, c.S2);
            ram.WriteU16(c.S4 + 18, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S4 + 18, c.S1);
            ram.WriteU16(c.S4 + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 20, c.V0);
            ram.WriteU16(c.S4 + 22, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S4 + 22, c.S1);
            // The three bytes at offsets 4..6 are the color components, all set to zero.
            ram.WriteU8(c.S4 + 4, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 4, 0);
            ram.WriteU8(c.S4 + 5, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 5, 0);
            ram.WriteU8(c.S4 + 6, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 6, 0);
            // RA is set to the address execution resumes at, matching the return address the
            // called routine expects.
            c.RA = 2147580256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetPolyF4_main(c, m);
            // S0 holds the global base from here on; it is callee-saved, so it stays valid across
            // the remaining SetPolyF4_main and AddPrim_main calls.
            c.S0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            t9 = c.S0;
            c.S0 = c.S0 + 6776;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)6776, c.S0, t9);
            c.A0 = ram.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12, c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            t9 = c.A0;
            // AddPrim_main receives the slot at offset 8220 of the structure at base+12 in A0 and
            // the new quad in A1.
            c.A0 = c.A0 + 8220;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8220, c.A0, t9);
            c.RA = 2147580280;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AddPrim_main(c, m);
            c.V1 = ram.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12, c.V1);
            // This is a second 24-byte allocation from the same cursor; it must be written back
            // before the next quad is taken.
            c.V0 = ram.ReadU32(c.V1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            t0 = c.S4;
            c.V0 = c.S4 + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, (short)24, c.V0, t0);
            ram.WriteU32(c.V1 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8, c.V0);
            // V0 = S1 - 15*A0 is the top of the second quad, which spans x S5..S2. For A0 = 8 and
            // A1 = 0 that is x 0..312 and y 108..228.
            t3 = c.S6;
            c.V0 = c.S6 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 4, c.V0, t3);
            t7 = c.V0;
            t8 = c.S6;
            c.V0 = t7 - t8;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 22, c.V0, t7, t8);
            t8 = c.S1;
            t9 = c.V0;
            c.V0 = t8 - t9;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 2, c.V0, t8, t9);
            ram.WriteU16(c.S4 + 8, (ushort)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.S4 + 8, c.S5);
            ram.WriteU16(c.S4 + 10, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 10, c.V0);
            ram.WriteU16(c.S4 + 12, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S4 + 12, c.S2);
            ram.WriteU16(c.S4 + 14, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 14, c.V0);
            ram.WriteU16(c.S4 + 16, (ushort)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.S4 + 16, c.S5);
            ram.WriteU16(c.S4 + 18, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S4 + 18, c.S1);
            ram.WriteU16(c.S4 + 20, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S4 + 20, c.S2);
            ram.WriteU16(c.S4 + 22, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S4 + 22, c.S1);
            ram.WriteU8(c.S4 + 4, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 4, 0);
            ram.WriteU8(c.S4 + 5, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 5, 0);
            ram.WriteU8(c.S4 + 6, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 6, 0);
            c.RA = 2147580372;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetPolyF4_main(c, m);
            c.A0 = ram.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12, c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            t9 = c.A0;
            c.A0 = c.A0 + 8220;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8220, c.A0, t9);
            c.RA = 2147580388;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AddPrim_main(c, m);
            t3 = c.S6;
            // A2 = 9*A0/8, rounded down, is the width of the third quad. For A0 = 8 it is 9, so V0
            // = S5+9.
            c.V0 = c.S6 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 3, c.V0, t3);
            c.A1 = ram.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 12, c.A1);
            t8 = c.V0;
            t9 = c.S6;
            c.V0 = t8 + t9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, t8, t9);
            c.V1 = ram.ReadU32(c.A1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
            t8 = c.V0;
            c.A2 = c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 2, 3, c.A2, t8);
            c.S4 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            t8 = c.S4;
            c.V0 = c.S4 + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, (short)24, c.V0, t8);
            ram.WriteU32(c.A1 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 8, c.V0);
            t8 = c.S5;
            t9 = c.A2;
            c.V0 = t8 + t9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 6, c.V0, t8, t9);
            // The third quad spans x S5..S5+A2 and y S3..S1. For A0 = 8 and A1 = 0 that is x 0..9
            // and y -12..228.
            ram.WriteU16(c.S4 + 8, (ushort)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.S4 + 8, c.S5);
            ram.WriteU16(c.S4 + 10, (ushort)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S4 + 10, c.S3);
            ram.WriteU16(c.S4 + 12, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 12, c.V0);
            ram.WriteU16(c.S4 + 14, (ushort)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S4 + 14, c.S3);
            ram.WriteU16(c.S4 + 16, (ushort)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.S4 + 16, c.S5);
            ram.WriteU16(c.S4 + 18, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S4 + 18, c.S1);
            ram.WriteU16(c.S4 + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 20, c.V0);
            ram.WriteU16(c.S4 + 22, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S4 + 22, c.S1);
            ram.WriteU8(c.S4 + 4, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 4, 0);
            ram.WriteU8(c.S4 + 5, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 5, 0);
            ram.WriteU8(c.S4 + 6, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 6, 0);
            c.RA = 2147580476;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetPolyF4_main(c, m);
            c.A0 = ram.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12, c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            t9 = c.A0;
            c.A0 = c.A0 + 8220;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8220, c.A0, t9);
            c.RA = 2147580492;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AddPrim_main(c, m);
        }
        c.RA = 2147580500;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The result returned in V0 is kept in A2 for the reduction below.
        func_80025C0C(c, m);
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
        // V0 = 0x2AAAAAAB. Multiplying by it, keeping HI, shifting right by 2 and subtracting the
        // sign word (x>>31) divides A2 by 24 with truncation toward zero. For x = 100, HI = 16, so
        // the quotient is 16>>2 = 4.
        c.V0 = 715784192;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t9 = c.V0;
        c.V0 = c.V0 | 43691;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)43691, c.V0, t9);
        t9 = c.A2;
        at = c.V0;
        long mult_19825_1 = (long)(int)t9 * (long)(int)at;
        c.LO = (uint)mult_19825_1;
        c.HI = (uint)(mult_19825_1 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, t9, at, true);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        t9 = c.V1;
        c.V0 = (uint)((int)c.V1 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, t9);
        t9 = c.A2;
        c.V1 = (uint)((int)c.A2 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 31, c.V1, t9);
        t9 = c.V0;
        at = c.V1;
        c.V0 = t9 - at;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t9, at);
        t9 = c.V0;
        at = c.S6;
        // LO receives quotient*A0, and A2 becomes x minus that. For x = 100 and A0 = 8, A2 = 100 -
        // 4*8 = 68.
        long mult_264f3_1 = (long)(int)t9 * (long)(int)at;
        c.LO = (uint)mult_264f3_1;
        c.HI = (uint)(mult_264f3_1 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 22, c.HI, c.LO, t9, at, true);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t9 = c.V0;
        c.V1 = c.V0 + 23696;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)23696, c.V1, t9);
        c.V0 = ram.ReadU32(c.V1 + 196);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 196, c.V0);
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        t9 = c.A2;
        at = c.A3;
        c.A2 = t9 - at;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 7, c.A2, t9, at);
        // The word at 0x80060000+23696+196 caches the last value sent. The store and the
        // SetGeomScreen_main call happen only when the new value differs, and A0 carries the new
        // value.
        if (c.V0 != c.A2) {
            ram.WriteU32(c.V1 + 196, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1 + 196, c.A2);
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
            c.RA = 2147580576;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetGeomScreen_main(c, m);
        }
        // Restores RA and S0–S6 from the frame and releases the 48 bytes, in the reverse of the
        // prologue layout.
        c.RA = ram.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
        c.S6 = ram.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
        c.S5 = ram.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
        c.S4 = ram.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = ram.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = ram.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        t6 = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, t6);
    }
}
