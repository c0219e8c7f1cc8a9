/*
 * Builds and queues draw packets for one view rectangle, working only through the emulated CPU
 * registers in c and memory in m. The caller passes two object pointers in A0 and A1, a block
 * pointer in A2 and a view index in A3. Three packets (16, 64 and 64 bytes) are always taken from
 * a bump cursor. Only when every guard on the objects, the block and the flag words holds does the
 * routine do the rest. It builds a stack matrix, switches the geometry offset and screen value for
 * a call to func_8003F3AC, then restores them and links the packets into the list at the shared
 * base plus 32.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001CD80(CpuContext c, IMemory m) {
        // The memory interface is cast to PSMemory for typed reads and writes; the code assumes m
        // is always that type.
        var ram = (PSMemory)m;
        // entrySp is kept only so PGXP tracking can record the stack adjustment against the old
        // SP.
        var entrySp = c.SP;
        // Reserves a 232-byte frame: outgoing arguments at SP+16, a block at SP+24, two 3x3
        // matrices at SP+120 and SP+152, saved offsets at SP+184/188, and saved registers at
        // SP+192..224.
        c.SP -= 232u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, unchecked((short)-232), c.SP, entrySp);}
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
        // S1 is saved before it is reused as the base 0x80061A78; the epilogue restores it from
        // SP+196.
        ram.WriteU32(c.SP + 196u, c.S1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(17, c.SP + 196u, c.S1);}
        var globalsHi = c.V0;
        // S1 = 0x80060000 + 6776 = 0x80061A78. The word at S1+12 (0x80061A84) is the shared block
        // pointer used for packet allocation, the draw env at +8244 and the list at +32.
        c.S1 = c.V0 + 6776u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(17, 2, unchecked((short)6776), c.S1, globalsHi);}
        // RA and S2..S7, then S0, go into the top of the frame; the epilogue reads them back from
        // the same offsets in the same layout.
        ram.WriteU32(c.SP + 224u, c.RA);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP + 224u, c.RA);}
        ram.WriteU32(c.SP + 220u, c.S7);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(23, c.SP + 220u, c.S7);}
        ram.WriteU32(c.SP + 216u, c.S6);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(22, c.SP + 216u, c.S6);}
        ram.WriteU32(c.SP + 212u, c.S5);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(21, c.SP + 212u, c.S5);}
        ram.WriteU32(c.SP + 208u, c.S4);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(20, c.SP + 208u, c.S4);}
        ram.WriteU32(c.SP + 204u, c.S3);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(19, c.SP + 204u, c.S3);}
        ram.WriteU32(c.SP + 200u, c.S2);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(18, c.SP + 200u, c.S2);}
        ram.WriteU32(c.SP + 192u, c.S0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP + 192u, c.S0);}
        // Packet allocation reads the shared pointer again before each bump, so each step sees the
        // cursor the previous one wrote.
        c.V1 = ram.ReadU32(c.S1 + 12u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S1 + 12u, c.V1);}
        // The second object pointer (A1) moves to S6 before A1 is reused for the first packet
        // address.
        c.S6 = c.A1;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(22, 5, c.S6);}
        // The word at block+8 acts as a bump cursor; its current value becomes packet A and it
        // advances by 16.
        c.A1 = ram.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(5, c.V1 + 8u, c.A1);}
        // The first object pointer (A0) moves to S4 before A0 is reused for packet B.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(20, 4, c.S4);}
        var packetA = c.A1;
        c.V0 = c.A1 + 16u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 5, unchecked((short)16), c.V0, packetA);}
        // The advance is written back at once. These three allocations happen before any guard is
        // tested, so 144 bytes are consumed even when nothing is drawn.
        ram.WriteU32(c.V1 + 8u, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.V1 + 8u, c.V0);}
        c.V1 = ram.ReadU32(c.S1 + 12u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S1 + 12u, c.V1);}
        // The block pointer from A2 moves to S5 before A2 is overwritten with the view index.
        c.S5 = c.A2;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(21, 6, c.S5);}
        // Packet B is the next 64 bytes; for example, a cursor of 0x1000 on entry gives A =
        // 0x1000, B = 0x1010, C = 0x1050 and leaves 0x1090.
        c.A0 = ram.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.V1 + 8u, c.A0);}
        // A2 now holds the view index from A3, and it stays unchanged until the shift test below.
        c.A2 = c.A3;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(6, 7, c.A2);}
        var packetB = c.A0;
        c.V0 = c.A0 + 64u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 4, unchecked((short)64), c.V0, packetB);}
        ram.WriteU32(c.V1 + 8u, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.V1 + 8u, c.V0);}
        c.V1 = ram.ReadU32(c.S1 + 12u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S1 + 12u, c.V1);}
        // S2 keeps packet A (16 bytes) and S7 keeps packet B for the calls near the end.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(18, 5, c.S2);}
        // Packet C (64 bytes) is kept in S0 and is the first packet handed to SetDrawEnv_main and
        // AddPrim_main.
        c.S0 = ram.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.V1 + 8u, c.S0);}
        c.S7 = c.A0;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(23, 4, c.S7);}
        var packetC = c.S0;
        c.V0 = c.S0 + 64u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 16, unchecked((short)64), c.V0, packetC);}
        ram.WriteU32(c.V1 + 8u, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.V1 + 8u, c.V0);}
        var viewIndex = c.A2;
        // Each rectangle entry is 8 bytes, so index 3 lands 24 bytes into the table. A3 is not
        // range-checked.
        c.V1 = c.A2 << 3;
        if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 6, 3, c.V1, viewIndex);}
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
        var tableHi = c.V0;
        // Rectangle table base is 0x80070000 - 20792 = 0x8006AEC8; S3 = 0x8006AEC8 + index*8. An
        // entry holds four halfwords at +0, +2, +4 and +6.
        c.V0 = c.V0 - 20792u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)-20792), c.V0, tableHi);}
        uint rectOffset, rectTable;
            // Both branches compute the same S3. A null block pointer in A2 skips all drawing, but
            // the packets stay allocated.
            if (c.S5 == 0u) {
                rectOffset = c.V1;
                rectTable = c.V0;
                c.S3 = rectOffset + rectTable;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(19, 3, 2, c.S3, rectOffset, rectTable);}
            } else {
                rectOffset = c.V1;
                rectTable = c.V0;
                c.S3 = rectOffset + rectTable;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(19, 3, 2, c.S3, rectOffset, rectTable);}
                // The first object must be non-null and its word at +232 non-zero before the
                // second object is examined.
                if (c.S4 != 0u) {
                    c.V0 = ram.ReadU32(c.S4 + 232u);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S4 + 232u, c.V0);}
                    // The second object must also be non-null, with a non-zero pointer at +232.
                    if (c.V0 != 0u && c.S6 != 0u) {
                        c.V0 = ram.ReadU32(c.S6 + 232u);
                        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S6 + 232u, c.V0);}
                        if (c.V0 != 0u) {
                            // Only the first byte at that pointer is read, as an unsigned byte;
                            // PGXP drops its tracked value for V1 because a byte load carries no
                            // coordinate data.
                            c.V1 = ram.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(3);}
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                            // The byte must equal exactly 1 to continue.
                            if (c.V1 == c.V0) {
                                c.V0 = ram.ReadU32(c.S4 + 172u);
                                if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S4 + 172u, c.V0);}
                                var stateFlags = c.V0;
                                // Bit 0x100 of the first object's word at +172 must be clear to
                                // draw.
                                c.V0 = c.V0 & 256u;
                                if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, 256, c.V0, stateFlags);}
                                if (c.V0 == 0u) {
                                    c.V0 = ram.ReadU32(c.GP + 168u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.GP + 168u, c.V0);}
                                    var shiftAmount = c.A2;
                                    var viewMask = c.V0;
                                    // The word at GP+168 is shifted arithmetically by the view
                                    // index masked to 5 bits, then bit 0 is tested. For example,
                                    // mask 0b0100 with index 2 gives 1, so func_8001CD28 is
                                    // skipped; index 1 gives 0, so it runs.
                                    c.V0 = (uint)((int)viewMask >> (int)(shiftAmount & 31));
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sra(2, 2, (int)(shiftAmount & 31), c.V0, viewMask);}
                                    var shiftedMask = c.V0;
                                    c.V0 = c.V0 & 1u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, 1, c.V0, shiftedMask);}
                                    if (c.V0 == 0u) {
                                        // func_8001CD28 receives both object pointers in A0 and
                                        // A1.
                                        c.A0 = c.S4;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 20, c.A0);}
                                        c.A1 = c.S6;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 22, c.A1);}
                                        // Each RA constant before a call is the link address a
                                        // call from here would leave in RA. Callees see it as the
                                        // return address.
                                        c.RA = 2147602052u;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                        func_8001CD28(c, m);
                                    }
                                    // The block pointer is read again after the optional call
                                    // because A1 was reused for the call arguments.
                                    c.A1 = ram.ReadU32(c.S1 + 12u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(5, c.S1 + 12u, c.A1);}
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 16, c.A0);}
                                    var envBase = c.A1;
                                    // Packet C gets a draw-env command built from the structure at
                                    // block+8244, via SetDrawEnv_main(packet C, block+8244).
                                    c.A1 = c.A1 + 8244u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, unchecked((short)8244), c.A1, envBase);}
                                    c.RA = 2147602068u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    SetDrawEnv_main(c, m);
                                    c.A0 = ram.ReadU32(c.S1 + 12u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S1 + 12u, c.A0);}
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 16, c.A1);}
                                    var orderTableA = c.A0;
                                    // The list head sits at block+32; all three packets are linked
                                    // into this same entry, C first, then A, then B.
                                    c.A0 = c.A0 + 32u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, unchecked((short)32), c.A0, orderTableA);}
                                    c.RA = 2147602084u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    AddPrim_main(c, m);
                                    // func_8003C2F0 and func_8003C364 are each called with 1024 in
                                    // A0; the first result is moved to S0 before the second call
                                    // overwrites V0.
                                    c.A0 = 1024u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(4, c.A0);}
                                    c.RA = 2147602092u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    func_8003C2F0(c, m);
                                    c.A0 = 1024u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(4, c.A0);}
                                    c.S0 = c.V0;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 2, c.S0);}
                                    c.RA = 2147602104u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    func_8003C364(c, m);
                                    // 4096 is written on the diagonal of the first matrix; it is
                                    // the unit value of the GTE's 4.12 fixed-point format.
                                    c.S1 = 4096u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(17, c.S1);}
                                    var zeroA = 0u;
                                    var sineA = c.S0;
                                    // V1 = -S0 by unsigned wrap; stored as a halfword, it gives
                                    // the two's-complement negative. For example, S0 = 1000 gives
                                    // 0xFC18, which reads as -1000.
                                    c.V1 = zeroA - sineA;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sub(3, 0, 16, c.V1, zeroA, sineA);}
                                    // The first matrix at SP+120 is filled row by row with nine
                                    // halfwords: [4096,0,0; 0,V0,-S0; 0,S0,V0]. V0 is the result
                                    // of the second call and S0 the result of the first.
                                    ram.WriteU16(c.SP + 120u, (ushort)c.S1);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(17, c.SP + 120u, c.S1);}
                                    ram.WriteU16(c.SP + 122u, 0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, c.SP + 122u, 0u);}
                                    ram.WriteU16(c.SP + 124u, 0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, c.SP + 124u, 0u);}
                                    ram.WriteU16(c.SP + 126u, 0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, c.SP + 126u, 0u);}
                                    ram.WriteU16(c.SP + 128u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 128u, c.V0);}
                                    ram.WriteU16(c.SP + 130u, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 130u, c.V1);}
                                    ram.WriteU16(c.SP + 132u, 0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, c.SP + 132u, 0u);}
                                    ram.WriteU16(c.SP + 134u, (ushort)c.S0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(16, c.SP + 134u, c.S0);}
                                    ram.WriteU16(c.SP + 136u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 136u, c.V0);}
                                    // The angle is the negated word at the first object's +112. It
                                    // is read again after the first call because A0 is not
                                    // preserved across calls.
                                    c.A0 = ram.ReadU32(c.S4 + 112u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S4 + 112u, c.A0);}
                                    var zeroB = 0u;
                                    var angleA = c.A0;
                                    c.A0 = zeroB - angleA;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sub(4, 0, 4, c.A0, zeroB, angleA);}
                                    c.RA = 2147602160u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    func_8003C2F0(c, m);
                                    c.A0 = ram.ReadU32(c.S4 + 112u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S4 + 112u, c.A0);}
                                    // The result of func_8003C2F0 is kept in S0. V0 then holds the
                                    // result of func_8003C364 when the second matrix is filled.
                                    c.S0 = c.V0;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 2, c.S0);}
                                    var zeroC = 0u;
                                    var angleB = c.A0;
                                    c.A0 = zeroC - angleB;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sub(4, 0, 4, c.A0, zeroC, angleB);}
                                    c.RA = 2147602176u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    func_8003C364(c, m);
                                    var matrixSpA = c.SP;
                                    c.A0 = c.SP + 120u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)120), c.A0, matrixSpA);}
                                    var matrixSpB = c.SP;
                                    c.A1 = c.SP + 152u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 29, unchecked((short)152), c.A1, matrixSpB);}
                                    // The original S0 goes to SP+156 before S0 is negated for
                                    // SP+164, so the second matrix is [V0,0,S0; 0,4096,0;
                                    // -S0,0,V0].
                                    ram.WriteU16(c.SP + 156u, (ushort)c.S0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(16, c.SP + 156u, c.S0);}
                                    var zeroD = 0u;
                                    var sineB = c.S0;
                                    c.S0 = zeroD - sineB;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sub(16, 0, 16, c.S0, zeroD, sineB);}
                                    ram.WriteU16(c.SP + 152u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 152u, c.V0);}
                                    ram.WriteU16(c.SP + 154u, 0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, c.SP + 154u, 0u);}
                                    ram.WriteU16(c.SP + 158u, 0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, c.SP + 158u, 0u);}
                                    ram.WriteU16(c.SP + 160u, (ushort)c.S1);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(17, c.SP + 160u, c.S1);}
                                    ram.WriteU16(c.SP + 162u, 0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, c.SP + 162u, 0u);}
                                    ram.WriteU16(c.SP + 164u, (ushort)c.S0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(16, c.SP + 164u, c.S0);}
                                    ram.WriteU16(c.SP + 166u, 0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, c.SP + 166u, 0u);}
                                    ram.WriteU16(c.SP + 168u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 168u, c.V0);}
                                    c.RA = 2147602228u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    // MulMatrix_main receives A0 = SP+120 and A1 = SP+152. SP+120
                                    // is the matrix whose address is later published to other
                                    // code.
                                    MulMatrix_main(c, m);
                                    c.V0 = ram.ReadU32(c.S4 + 96u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S4 + 96u, c.V0);}
                                    var posX = c.V0;
                                    // The translation words at SP+140, +144 and +148 follow the 18
                                    // bytes of entries plus 2 bytes of padding. Each is the
                                    // position word shifted right arithmetically by 8.
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sra(2, 2, 8, c.V0, posX);}
                                    ram.WriteU32(c.SP + 140u, c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 140u, c.V0);}
                                    c.V0 = ram.ReadU32(c.S6 + 256u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S6 + 256u, c.V0);}
                                    var objectFlags = c.V0;
                                    c.V0 = c.V0 & 16u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, 16, c.V0, objectFlags);}
                                    // Bit 0x10 of the second object's word at +256 selects the Y
                                    // bias. When it is clear, V1 ends as 0xFFE50000 | 0x7000 =
                                    // 0xFFE57000 (-1740800); the earlier load into V1 is
                                    // overwritten.
                                    if (c.V0 == 0u) {
                                        c.V1 = 4292476928u;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
                                        c.V1 = 4293197824u;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
                                        c.V0 = ram.ReadU32(c.S4 + 100u);
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S4 + 100u, c.V0);}
                                        var offsetFar = c.V1;
                                        c.V1 = c.V1 | 28672u;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Ori(3, 3, 28672, c.V1, offsetFar);}
                                    } else {
                                        // When bit 0x10 is set, the bias is 0xFFDA0000 | 0x8000 =
                                        // 0xFFDA8000, which is -2457600.
                                        c.V1 = 4292476928u;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
                                        c.V0 = ram.ReadU32(c.S4 + 100u);
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S4 + 100u, c.V0);}
                                        var offsetNear = c.V1;
                                        c.V1 = c.V1 | 32768u;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Ori(3, 3, 32768, c.V1, offsetNear);}
                                    }
                                    var posY = c.V0;
                                    var yOffset = c.V1;
                                    // The bias is added before the shift. With a Y word of 0, t[1]
                                    // becomes -1740800 >> 8 = -6800 when the bit is clear, or
                                    // -9600 when it is set.
                                    c.V0 = posY + yOffset;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, posY, yOffset);}
                                    var shiftedY = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sra(2, 2, 8, c.V0, shiftedY);}
                                    ram.WriteU32(c.SP + 144u, c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 144u, c.V0);}
                                    var offsetXSp = c.SP;
                                    // A0 and A1 point to SP+184 and SP+188, where
                                    // ReadGeomOffset_main stores the current offset pair. It is
                                    // restored after func_8003F3AC.
                                    c.A0 = c.SP + 184u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)184), c.A0, offsetXSp);}
                                    c.V0 = ram.ReadU32(c.S4 + 104u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S4 + 104u, c.V0);}
                                    var offsetYSp = c.SP;
                                    c.A1 = c.SP + 188u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 29, unchecked((short)188), c.A1, offsetYSp);}
                                    var posZ = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sra(2, 2, 8, c.V0, posZ);}
                                    ram.WriteU32(c.SP + 148u, c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 148u, c.V0);}
                                    c.RA = 2147602324u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    // The offset must be saved before SetGeomOffset_main replaces
                                    // it; otherwise the restore near the end would load stale
                                    // stack data.
                                    ReadGeomOffset(c, m);
                                    // Width and height are halved by signed division that rounds
                                    // toward zero. The halfword is sign-extended with <<16 then
                                    // >>16, its sign bit is added, then it is shifted right by 1.
                                    // For example, 320 gives 160 and -5 gives (-5+1)>>1 = -2.
                                    c.V0 = ram.ReadU16(c.S3 + 4u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S3 + 4u, c.V0);}
                                    var width = c.V0;
                                    c.V0 = c.V0 << 16;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 16, c.V0, width);}
                                    var widthHigh = c.V0;
                                    c.A0 = (uint)((int)c.V0 >> 16);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 2, 16, c.A0, widthHigh);}
                                    var widthSignSource = c.V0;
                                    c.V0 = c.V0 >> 31;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Srl(2, 2, 31, c.V0, widthSignSource);}
                                    var widthValue = c.A0;
                                    var widthSign = c.V0;
                                    c.A0 = widthValue + widthSign;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Add(4, 4, 2, c.A0, widthValue, widthSign);}
                                    c.V0 = ram.ReadU16(c.S3 + 6u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S3 + 6u, c.V0);}
                                    var widthRounded = c.A0;
                                    c.A0 = (uint)((int)c.A0 >> 1);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, 1, c.A0, widthRounded);}
                                    var height = c.V0;
                                    c.V0 = c.V0 << 16;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 16, c.V0, height);}
                                    var heightHigh = c.V0;
                                    c.A1 = (uint)((int)c.V0 >> 16);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sra(5, 2, 16, c.A1, heightHigh);}
                                    var heightSignSource = c.V0;
                                    c.V0 = c.V0 >> 31;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Srl(2, 2, 31, c.V0, heightSignSource);}
                                    var heightValue = c.A1;
                                    var heightSign = c.V0;
                                    c.A1 = heightValue + heightSign;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Add(5, 5, 2, c.A1, heightValue, heightSign);}
                                    var heightRounded = c.A1;
                                    c.A1 = (uint)((int)c.A1 >> 1);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sra(5, 5, 1, c.A1, heightRounded);}
                                    c.RA = 2147602380u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    // The half width goes in A0 and the half height in A1 as the
                                    // new geometry offset.
                                    SetGeomOffset_main(c, m);
                                    // SetGeomScreen_main is given 491 for the duration of
                                    // func_8003F3AC; the value read from 0x80065D54 is applied
                                    // afterwards.
                                    c.A0 = 491u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(4, c.A0);}
                                    c.RA = 2147602388u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    SetGeomScreen_main(c, m);
                                    c.V1 = 2147876864u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
                                    var matrixSp = c.SP;
                                    c.V0 = c.SP + 120u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 29, unchecked((short)120), c.V0, matrixSp);}
                                    // The address of the stack matrix at SP+120 is stored at
                                    // 0x800676BC, 12 bytes past the address later passed in A2. It
                                    // points into this frame, so it refers to live data only until
                                    // this routine returns.
                                    ram.WriteU32(c.V1 + 30396u, c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.V1 + 30396u, c.V0);}
                                    // The second object's word at +168 is saved in S4, replacing
                                    // the first object pointer. It is written back after the
                                    // calls, so whatever they leave there is replaced by the
                                    // earlier value.
                                    c.S4 = ram.ReadU32(c.S6 + 168u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(20, c.S6 + 168u, c.S4);}
                                    c.V0 = 2147876864u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                                    // The block's first word is cleared; +40 and +44 are copied
                                    // from the globals at 0x8005C244 and 0x8005C264.
                                    ram.WriteU32(c.S5, 0u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.S5, 0u);}
                                    c.V0 = ram.ReadU32(c.V0 - 15804u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 - 15804u, c.V0);}
                                    ram.WriteU32(c.S5 + 40u, c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S5 + 40u, c.V0);}
                                    c.V0 = 2147876864u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                                    c.V0 = ram.ReadU32(c.V0 - 15772u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 - 15772u, c.V0);}
                                    ram.WriteU32(c.S5 + 44u, c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S5 + 44u, c.V0);}
                                    c.V0 = ram.ReadU32(c.S5 + 28u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S5 + 28u, c.V0);}
                                    c.V1 = 536870912u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
                                    var attributes = c.V0;
                                    var attributeMask = c.V1;
                                    // Bit 0x20000000 of the block's word at +28 selects which pair
                                    // of globals fills +8 and +12.
                                    c.V0 = attributes & attributeMask;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 2, 3, c.V0, attributes, attributeMask);}
                                    if (c.V0 == 0u) {
                                        c.V0 = 2147876864u;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                                        c.V0 = 2147876864u;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                                        // With the bit clear, the words come from 0x8005C310 and
                                        // 0x8005C288.
                                        c.V0 = ram.ReadU32(c.V0 - 15600u);
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 - 15600u, c.V0);}
                                        ram.WriteU32(c.S5 + 8u, c.V0);
                                        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S5 + 8u, c.V0);}
                                        c.V0 = 2147876864u;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                                        c.V0 = ram.ReadU32(c.V0 - 15736u);
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 - 15736u, c.V0);}
                                        ram.WriteU32(c.S5 + 12u, c.V0);
                                        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S5 + 12u, c.V0);}
                                    } else {
                                        c.V0 = 2147876864u;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                                        // With the bit set, the words come from 0x8005C314 and
                                        // 0x8005C28C, each 4 bytes past the other pair.
                                        c.V0 = ram.ReadU32(c.V0 - 15596u);
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 - 15596u, c.V0);}
                                        ram.WriteU32(c.S5 + 8u, c.V0);
                                        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S5 + 8u, c.V0);}
                                        c.V0 = 2147876864u;
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                                        c.V0 = ram.ReadU32(c.V0 - 15732u);
                                        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 - 15732u, c.V0);}
                                        ram.WriteU32(c.S5 + 12u, c.V0);
                                        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S5 + 12u, c.V0);}
                                    }
                                    c.A0 = c.S5;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 21, c.A0);}
                                    c.V1 = 268435456u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
                                    // S1 is rebuilt as 0x80061A78 because it held 4096 for the
                                    // matrix; the later list and packet steps need the shared
                                    // pointer again.
                                    c.S1 = 2147876864u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(17, c.S1);}
                                    var globalsBase = c.S1;
                                    c.S1 = c.S1 + 6776u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(17, 17, unchecked((short)6776), c.S1, globalsBase);}
                                    c.S0 = 2147876864u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(16, c.S0);}
                                    c.V0 = ram.ReadU32(c.A0 + 28u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0 + 28u, c.V0);}
                                    var screenBase = c.S0;
                                    c.S0 = c.S0 + 30384u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, unchecked((short)30384), c.S0, screenBase);}
                                    var oldAttributes = c.V0;
                                    var attributeBit = c.V1;
                                    // Bit 0x10000000 is ORed into +28 before the call and is left
                                    // set afterwards.
                                    c.V0 = oldAttributes | attributeBit;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 2, 3, c.V0, oldAttributes, attributeBit);}
                                    ram.WriteU32(c.A0 + 28u, c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A0 + 28u, c.V0);}
                                    c.A1 = ram.ReadU32(c.S1 + 12u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(5, c.S1 + 12u, c.A1);}
                                    c.A2 = c.S0;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Move(6, 16, c.A2);}
                                    c.RA = 2147602568u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    // func_8003F3AC receives A0 = the block, A1 = the shared
                                    // pointer and A2 = 0x800676B0. It runs while the temporary
                                    // offset, screen value and published matrix are in place.
                                    func_8003F3AC(c, m);
                                    // The screen value loaded from 0x80065D54 (0x800676B0 - 6492)
                                    // replaces the temporary 491.
                                    c.A0 = ram.ReadU32(c.S0 - 6492u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S0 - 6492u, c.A0);}
                                    c.RA = 2147602580u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    SetGeomScreen_main(c, m);
                                    // The offset pair saved by ReadGeomOffset_main is read back
                                    // from the frame and reapplied.
                                    c.A0 = ram.ReadU32(c.SP + 184u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.SP + 184u, c.A0);}
                                    c.A1 = ram.ReadU32(c.SP + 188u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(5, c.SP + 188u, c.A1);}
                                    c.RA = 2147602596u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    SetGeomOffset_main(c, m);
                                    c.V0 = 3u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                                    // The value from +168 is restored first. Then packet A is
                                    // filled as a 16-byte fill command: byte 3 = 3, byte 7 = 2,
                                    // bytes 4..6 = 0.
                                    ram.WriteU32(c.S6 + 168u, c.S4);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(20, c.S6 + 168u, c.S4);}
                                    ram.WriteU8(c.S2 + 3u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S2 + 3u, c.V0);}
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                                    ram.WriteU8(c.S2 + 7u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S2 + 7u, c.V0);}
                                    ram.WriteU8(c.S2 + 4u, 0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S2 + 4u, 0u);}
                                    ram.WriteU8(c.S2 + 5u, 0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S2 + 5u, 0u);}
                                    ram.WriteU8(c.S2 + 6u, 0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S2 + 6u, 0u);}
                                    // The view rectangle is copied into packet A: x and y at +8
                                    // and +10, width and height at +12 and +14. These halfword
                                    // copies keep the raw bits.
                                    c.V0 = ram.ReadU16(c.S3 + 4u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S3 + 4u, c.V0);}
                                    ram.WriteU16(c.S2 + 12u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.S2 + 12u, c.V0);}
                                    c.V0 = ram.ReadU16(c.S3 + 6u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S3 + 6u, c.V0);}
                                    ram.WriteU16(c.S2 + 14u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.S2 + 14u, c.V0);}
                                    c.V0 = ram.ReadU16(c.S3);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S3, c.V0);}
                                    ram.WriteU16(c.S2 + 8u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.S2 + 8u, c.V0);}
                                    c.V0 = ram.ReadU16(c.S3 + 2u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S3 + 2u, c.V0);}
                                    ram.WriteU16(c.S2 + 10u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.S2 + 10u, c.V0);}
                                    // The block pointer is read again because SetDrawEnv_main,
                                    // AddPrim_main and the other calls may change A0.
                                    c.A0 = ram.ReadU32(c.S1 + 12u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S1 + 12u, c.A0);}
                                    c.A1 = c.S2;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 18, c.A1);}
                                    var orderTableB = c.A0;
                                    c.A0 = c.A0 + 32u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, unchecked((short)32), c.A0, orderTableB);}
                                    c.RA = 2147602692u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    AddPrim_main(c, m);
                                    // The rectangle is reloaded with sign extension as arguments
                                    // for SetDefDrawEnv_main: x, y and width in A1..A3.
                                    c.A1 = (uint)(short)ram.ReadU16(c.S3);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(5, c.S3, c.A1);}
                                    c.A2 = (uint)(short)ram.ReadU16(c.S3 + 2u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(6, c.S3 + 2u, c.A2);}
                                    c.A3 = (uint)(short)ram.ReadU16(c.S3 + 4u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(7, c.S3 + 4u, c.A3);}
                                    c.V0 = (uint)(short)ram.ReadU16(c.S3 + 6u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S3 + 6u, c.V0);}
                                    var drawEnvSpA = c.SP;
                                    c.A0 = c.SP + 24u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, drawEnvSpA);}
                                    // The fifth argument, height, goes in the outgoing argument
                                    // slot at SP+16, per the MIPS calling convention; the block is
                                    // built at SP+24.
                                    ram.WriteU32(c.SP + 16u, c.V0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 16u, c.V0);}
                                    c.RA = 2147602720u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    SetDefDrawEnv_main(c, m);
                                    c.A0 = c.S7;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 23, c.A0);}
                                    var drawEnvSpB = c.SP;
                                    c.A1 = c.SP + 24u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, drawEnvSpB);}
                                    // Byte 23 of the block at SP+24 is cleared after
                                    // SetDefDrawEnv_main fills it and before it is copied into
                                    // packet B.
                                    ram.WriteU8(c.SP + 47u, 0);
                                    if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 47u, 0u);}
                                    c.RA = 2147602736u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    // Packet B is turned into a draw-env command from SP+24. It
                                    // must be done before the block's frame is released on return.
                                    SetDrawEnv_main(c, m);
                                    c.A0 = ram.ReadU32(c.S1 + 12u);
                                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S1 + 12u, c.A0);}
                                    c.A1 = c.S7;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 23, c.A1);}
                                    var orderTableC = c.A0;
                                    c.A0 = c.A0 + 32u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, unchecked((short)32), c.A0, orderTableC);}
                                    c.RA = 2147602752u;
                                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                                    // Packet B is linked last, after C and A, into the same list
                                    // head at block+32.
                                    AddPrim_main(c, m);
                                }
                            }
                        }
                    }
                }
            }
            // The epilogue runs on every path, including each early exit from the guards, and
            // restores RA and S0..S7 from the frame.
            c.RA = ram.ReadU32(c.SP + 224u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 224u, c.RA);}
            c.S7 = ram.ReadU32(c.SP + 220u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(23, c.SP + 220u, c.S7);}
            c.S6 = ram.ReadU32(c.SP + 216u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(22, c.SP + 216u, c.S6);}
            c.S5 = ram.ReadU32(c.SP + 212u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(21, c.SP + 212u, c.S5);}
            c.S4 = ram.ReadU32(c.SP + 208u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(20, c.SP + 208u, c.S4);}
            c.S3 = ram.ReadU32(c.SP + 204u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(19, c.SP + 204u, c.S3);}
            c.S2 = ram.ReadU32(c.SP + 200u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(18, c.SP + 200u, c.S2);}
            c.S1 = ram.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP + 196u, c.S1);}
            c.S0 = ram.ReadU32(c.SP + 192u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 192u, c.S0);}
            var exitSp = c.SP;
            // The frame is released by adding back the same 232 bytes reserved on entry.
            c.SP = c.SP + 232u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, unchecked((short)232), c.SP, exitSp);}
        }
    }
