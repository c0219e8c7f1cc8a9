/*
 * Runs one MIPS routine over the emulated registers in CpuContext and the memory in PSMemory, with
 * A0, A1, A2 and A3 as pointer arguments and a fifth argument taken from the caller's stack. It
 * turns A1's position relative to A0 into a row and a column, each 0 to 31, in a bit table reached
 * through the pointer at GP+0x264, and records whether that bit is set. It then builds two
 * six-word ranges in its frame from A0's three words and walks a list of entries whose count is in
 * the word at 0x80068EF4. For each entry it calls func_8003191C and, depending on flag words and
 * the entry kind, clears the table bit and calls func_8002D990, func_8002D944, func_8002DA74 or
 * func_8001B328. At the end it ORs the bit state found during the walk back into the same table
 * word. Frame slots SP+0x60 to SP+0x7C hold the loop index, flags, row, mask and accumulated bits,
 * because those values have to survive every call.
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
    /// Calling contract as the body uses it: A0, A1 and A2 point to records, A3 points to a block
    /// whose word at +0x1050 is bumped, and a fifth argument is read at SP+0xB8 once the frame
    /// exists, which is the caller's SP+0x10 under the o32 convention. The method does not set a
    /// result in V0; V0 holds whatever the last step left there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002E4F0(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory, so every
        // caller must pass the PlayStation memory object.
        var mem = (PSMemory)m;
        c.V0 = 0x8006_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x0000_5D5C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0000_5D5C, c.V0);
        // Allocates a 0xA8-byte frame. p0 keeps the old SP only so the Pgxp tracker can see both
        // values, and every Pgxp call below runs only when Pgxp.CpuTracking is true.
        var p0 = c.SP;
        c.SP = (uint)(c.SP - 0xA8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0xA8, c.SP, p0);
        // RA, FP and S0 to S7 are saved because the body overwrites all of them: RA before each
        // call, the S registers and FP as loop state. The epilogue at label_L9 restores them from
        // these same offsets, so the offsets here and there must stay paired.
        mem.WriteU32(c.SP + 0xA4, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0xA4, c.RA);
        mem.WriteU32(c.SP + 0xA0, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0xA0, c.FP);
        mem.WriteU32(c.SP + 0x9C, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x9C, c.S7);
        mem.WriteU32(c.SP + 0x98, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x98, c.S6);
        mem.WriteU32(c.SP + 0x94, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x94, c.S5);
        mem.WriteU32(c.SP + 0x90, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x90, c.S4);
        mem.WriteU32(c.SP + 0x8C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x8C, c.S3);
        mem.WriteU32(c.SP + 0x88, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x88, c.S2);
        mem.WriteU32(c.SP + 0x84, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x84, c.S1);
        mem.WriteU32(c.SP + 0x80, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x80, c.S0);
        mem.WriteU32(c.SP + 0xA8, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 0xA8, c.A0);
        mem.WriteU32(c.SP + 0xB0, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 0xB0, c.A2);
        c.V0 = mem.ReadU32(c.V0 + 0x0000_0010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0000_0010, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x0000_02DC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0000_02DC, c.V0);
        // Works out the flag stored at SP+0x64: shifting right by 20, XOR with 1 and AND with 1
        // give 1 exactly when bit 20 of the loaded word is 0. For example, 0x00100000 gives 1,
        // then 0, then 0, while 0x00000000 gives 0, then 1, then 1.
        var at = c.V0;
        c.V0 = c.V0 >> 20;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 20, c.V0, at);
        c.T2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(10, 2, c.T2);
        var p1 = c.T2;
        c.T2 = c.T2 ^ 1;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 0x0001, c.T2, p1);
        var p2 = c.T2;
        c.T2 = c.T2 & 1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 10, 0x0001, c.T2, p2);
        mem.WriteU32(c.SP + 0x64, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x64, c.V0);
        c.V0 = 0x8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 0x64, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x64, c.T2);
        // Keeps A0's first word at SP+0x68 and, two steps later, A0's third word at SP+0x6C. Both
        // are the origins subtracted in every later grid conversion.
        c.T2 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0, c.T2);
        // 0x80070000 - 0x710C is 0x80068EF4. That is the same word the loop later reads as its
        // entry count, as 0x80068E98 + 0x5C.
        c.V0 = mem.ReadU32(c.V0 - 0x0000_710C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x0000_710C, c.V0);
        mem.WriteU32(c.SP + 0x68, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x68, c.T2);
        c.T2 = mem.ReadU32(c.A0 + 0x0000_0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 0x0000_0008, c.T2);
        // A zero count sends control straight to the epilogue. The A3+0x1050 counter is then not
        // bumped, no table word is touched and no function is called. The SP+0x6C store is
        // repeated in both arms, so that slot is set on either path.
        if (c.V0 == 0u)
        {
            mem.WriteU32(c.SP + 0x6C, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x6C, c.T2);
            goto label_L9;
        }
        mem.WriteU32(c.SP + 0x6C, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x6C, c.T2);
        // Row offset: A1's third word minus A0's third word. It is scaled below into a signed grid
        // step of 2048 units.
        c.V0 = mem.ReadU32(c.A1 + 0x0000_0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x0000_0008, c.V0);
        var o1A = c.V0;
        var o1B = c.T2;
        c.V0 = o1A - o1B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 10, c.V0, o1A, o1B);
        c.T2 = mem.ReadU32(c.A2 + 0x0000_0058);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A2 + 0x0000_0058, c.T2);
        var p3 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, p3);
        // Shifting left by 2 and then arithmetic right by 13 divides by 2048. Adding 0x1FFF to
        // negative values first makes the shift round toward zero instead of down. For example, a
        // difference of -1 gives -4, then 8187, then 0; without the bias, -4 >> 13 would give -1.
        if ((int)c.V0 >= 0)
        {
            mem.WriteU32(c.SP + 0x70, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x70, c.T2);
        }
        else
        {
            mem.WriteU32(c.SP + 0x70, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x70, c.T2);
            var p4 = c.V0;
            c.V0 = c.V0 + 0x1FFF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1FFF, c.V0, p4);
        }
        var p5 = c.V0;
        // Adding 16 centres the result in the 0 to 31 range. For example, a difference of 4096
        // gives 16384 >> 13 = 2, so the row is 18; a difference of -4096 gives -16384 + 8191 =
        // -8193 >> 13 = -2, so the row is 14.
        c.V1 = (uint)((int)c.V0 >> 13);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 13, c.V1, p5);
        // Column offset: A1's first word minus A0's first word, reloaded from SP+0x68. It goes
        // through the same scale, bias and +16 steps.
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        c.T2 = mem.ReadU32(c.SP + 0x68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x68, c.T2);
        var p6 = c.V1;
        c.V1 = c.V1 + 0x0010;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x0010, c.V1, p6);
        var p7A = c.V0;
        var p7B = c.T2;
        c.V0 = p7A - p7B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 10, c.V0, p7A, p7B);
        var p7 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, p7);
        // Both arms store the row in SP+0x78. Only the negative arm adds the rounding bias, as it
        // does for the row.
        if ((int)c.V0 >= 0)
        {
            mem.WriteU32(c.SP + 0x78, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x78, c.V1);
        }
        else
        {
            mem.WriteU32(c.SP + 0x78, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x78, c.V1);
            var p8 = c.V0;
            c.V0 = c.V0 + 0x1FFF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1FFF, c.V0, p8);
        }
        var p9 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 13);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 13, c.V0, p9);
        var p10 = c.V0;
        c.V0 = c.V0 + 0x0010;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x0010, c.V0, p10);
        // SP+0x74 holds the column for now. It is replaced by a one-bit mask when both coordinates
        // are in range.
        mem.WriteU32(c.SP + 0x74, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x74, c.V0);
        var p11 = c.V0;
        // An unsigned compare with 32 also rejects negative columns, because they wrap to large
        // values. For example, a difference of -20000 gives -80000 + 8191 = -71809 >> 13 = -9, so
        // the column is 7, which passes.
        c.V0 = (uint)(c.V0 < 0x0000_0020u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x0020, c.V0, p11);
        if (c.V0 != 0)
        {
            c.T2 = mem.ReadU32(c.SP + 0x78);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x78, c.T2);
            if ((int)c.T2 < 0)
            {
                var p12 = c.T2;
                c.V0 = (uint)((int)c.T2 < 0x20 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 10, 0x0020, c.V0, p12);
            }
            else
            {
                var p13 = c.T2;
                c.V0 = (uint)((int)c.T2 < 0x20 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 10, 0x0020, c.V0, p13);
                if (c.V0 != 0u)
                {
                    c.A0 = 0x8000_0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    var p14 = c.T2;
                    c.V0 = c.T2 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 10, 2, c.V0, p14);
                    // The word at GP+0x264 is the table base. Each row is one 32-bit word at base
                    // + row*4, so row 18 is at byte offset 72.
                    c.V1 = mem.ReadU32(c.GP + 0x0264);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x0264, c.V1);
                    c.T2 = mem.ReadU32(c.SP + 0x74);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x74, c.T2);
                    var p15 = c.V0;
                    var p16 = c.V1;
                    c.V0 = p15 + p16;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, p15, p16);
                    c.V0 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    var p17 = c.T2;
                    var v17 = c.A0;
                    // Only the low five bits of the shift count are used. That is no limit here,
                    // because the column was already checked to be below 32. For example, column 3
                    // gives the mask 0x10000000.
                    c.T2 = v17 >> ((int)p17 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 4, (int)p17 & 31, c.T2, v17);
                    mem.WriteU32(c.SP + 0x74, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x74, c.T2);
                    var p18 = c.V0;
                    var p19 = c.T2;
                    c.V0 = p18 & p19;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, p18, p19);
                    mem.WriteU32(c.SP + 0x7C, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x7C, c.V0);
                    goto label_L0;
                }
                else
                {
                    c.A0 = 0x8000_0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
            }
        }
        mem.WriteU32(c.SP + 0x74, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x74, 0u);
        mem.WriteU32(c.SP + 0x78, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x78, 0u);
        mem.WriteU32(c.SP + 0x7C, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x7C, 0u);
        // label_L0: builds six words at SP+0x18 to SP+0x2C. Each is one of A0's three words plus
        // one of six words at +0x30 to +0x44 of the record A2's word at +8 points to. A0's words
        // are used in the order first, second, third, first, second, third.
        label_L0:
        c.T2 = mem.ReadU32(c.SP + 0xB0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB0, c.T2);
        // A2 and A0 are reloaded from their home slots before every sum, so each sum reads the
        // record pointer afresh from A2+8.
        c.V0 = mem.ReadU32(c.T2 + 0x0000_0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x0000_0008, c.V0);
        c.T2 = mem.ReadU32(c.SP + 0xA8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xA8, c.T2);
        c.V1 = mem.ReadU32(c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);
        c.V0 = mem.ReadU32(c.V0 + 0x0000_0030);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0000_0030, c.V0);
        c.T2 = mem.ReadU32(c.SP + 0xB0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB0, c.T2);
        var p20 = c.V1;
        var p21 = c.V0;
        c.A2 = p20 + p21;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, p20, p21);
        mem.WriteU32(c.SP + 0x18, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 0x18, c.A2);
        c.V0 = mem.ReadU32(c.T2 + 0x0000_0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x0000_0008, c.V0);
        c.T2 = mem.ReadU32(c.SP + 0xA8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xA8, c.T2);
        c.V1 = mem.ReadU32(c.T2 + 0x0000_0004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 0x0000_0004, c.V1);
        c.V0 = mem.ReadU32(c.V0 + 0x0000_0034);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0000_0034, c.V0);
        c.T2 = mem.ReadU32(c.SP + 0xB0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB0, c.T2);
        var p22 = c.V1;
        var p23 = c.V0;
        c.T0 = p22 + p23;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 3, 2, c.T0, p22, p23);
        mem.WriteU32(c.SP + 0x1C, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x1C, c.T0);
        c.V0 = mem.ReadU32(c.T2 + 0x0000_0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x0000_0008, c.V0);
        c.T2 = mem.ReadU32(c.SP + 0xA8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xA8, c.T2);
        c.V1 = mem.ReadU32(c.T2 + 0x0000_0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 0x0000_0008, c.V1);
        c.V0 = mem.ReadU32(c.V0 + 0x0000_0038);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0000_0038, c.V0);
        c.T2 = mem.ReadU32(c.SP + 0xB0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB0, c.T2);
        var p24 = c.V1;
        var p25 = c.V0;
        c.A1 = p24 + p25;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, p24, p25);
        mem.WriteU32(c.SP + 0x20, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x20, c.A1);
        c.V1 = mem.ReadU32(c.T2 + 0x0000_0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 0x0000_0008, c.V1);
        c.T2 = mem.ReadU32(c.SP + 0xA8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xA8, c.T2);
        c.V0 = mem.ReadU32(c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2, c.V0);
        c.V1 = mem.ReadU32(c.V1 + 0x0000_003C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x0000_003C, c.V1);
        c.T2 = mem.ReadU32(c.SP + 0xB0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB0, c.T2);
        var p26 = c.V0;
        var p27 = c.V1;
        c.V0 = p26 + p27;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, p26, p27);
        mem.WriteU32(c.SP + 0x24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x24, c.V0);
        c.V0 = mem.ReadU32(c.T2 + 0x0000_0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x0000_0008, c.V0);
        c.T2 = mem.ReadU32(c.SP + 0xA8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xA8, c.T2);
        c.V1 = mem.ReadU32(c.T2 + 0x0000_0004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 0x0000_0004, c.V1);
        c.V0 = mem.ReadU32(c.V0 + 0x0000_0040);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0000_0040, c.V0);
        c.T2 = mem.ReadU32(c.SP + 0xB0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB0, c.T2);
        var p28 = c.V1;
        var p29 = c.V0;
        c.T1 = p28 + p29;
        if (Pgxp.CpuTracking) PgxpCpu.Add(9, 3, 2, c.T1, p28, p29);
        mem.WriteU32(c.SP + 0x28, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x28, c.T1);
        c.V0 = mem.ReadU32(c.T2 + 0x0000_0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x0000_0008, c.V0);
        c.T2 = mem.ReadU32(c.SP + 0xA8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xA8, c.T2);
        c.V1 = mem.ReadU32(c.T2 + 0x0000_0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 0x0000_0008, c.V1);
        c.V0 = mem.ReadU32(c.V0 + 0x0000_0044);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0000_0044, c.V0);
        var p30 = c.V1;
        var p31 = c.V0;
        c.V1 = p30 + p31;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, p30, p31);
        mem.WriteU32(c.SP + 0x2C, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x2C, c.V1);
        // Lower bound: A0's first word minus 0x7FBC (32700). The smaller of that value and the
        // first sum, by signed comparison, is kept. For example, with A0[0] = 65536, 65536 - 32700
        // = 32836; a sum of 30000 is smaller, so A0 becomes 30000.
        c.V0 = mem.ReadU32(c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2, c.V0);
        var p32 = c.V0;
        c.A0 = c.V0 - 0x7FBC;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(0x8044)), c.A0, p32);
        var o10A = c.A2;
        var o10B = c.A0;
        c.V0 = (uint)((int)o10A < (int)o10B ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 4, c.V0, o10A, o10B);
        if (c.V0 != 0)
        {
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
        }
        c.T2 = mem.ReadU32(c.SP + 0xA8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xA8, c.T2);
        var o11 = c.A0;
        // Subtracts 0x6400 (25600) from the chosen value and stores it at SP+0x30. In the example
        // above, 30000 - 25600 = 4400.
        c.V0 = c.A0 - 0x6400;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(0x9C00)), c.V0, o11);
        mem.WriteU32(c.SP + 0x30, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x30, c.V0);
        mem.WriteU32(c.SP + 0x34, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x34, c.T0);
        // Same rule for A0's third word. The smaller of A0[2] - 32700 and the third sum, minus
        // 25600, goes to SP+0x38.
        c.V0 = mem.ReadU32(c.T2 + 0x0000_0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x0000_0008, c.V0);
        var o12 = c.V0;
        c.A0 = c.V0 - 0x7FBC;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(0x8044)), c.A0, o12);
        var o12A = c.A1;
        var o12B = c.A0;
        c.V0 = (uint)((int)o12A < (int)o12B ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, o12A, o12B);
        if (c.V0 != 0)
        {
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        }
        c.T2 = mem.ReadU32(c.SP + 0xA8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xA8, c.T2);
        var o13 = c.A0;
        c.V0 = c.A0 - 0x6400;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(0x9C00)), c.V0, o13);
        mem.WriteU32(c.SP + 0x38, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x38, c.V0);
        // Upper bound: A0's first word plus 32700. If V1 is larger, V1 is used instead, and 25600
        // is then added before storing at SP+0x3C. For example, 65536 + 32700 = 98236; with V1 =
        // 100000 the stored value is 125600.
        c.V0 = mem.ReadU32(c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2, c.V0);
        var o14 = c.V0;
        c.A0 = c.V0 + 0x7FBC;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(0x7FBC)), c.A0, o14);
        var o15A = c.A0;
        var o15B = c.V1;
        c.V0 = (uint)((int)o15A < (int)o15B ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, o15A, o15B);
        if (c.V0 != 0)
        {
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        }
        c.T2 = mem.ReadU32(c.SP + 0xA8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xA8, c.T2);
        var o16 = c.A0;
        c.V0 = c.A0 + 0x6400;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 0x6400, c.V0, o16);
        mem.WriteU32(c.SP + 0x3C, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x3C, c.V0);
        mem.WriteU32(c.SP + 0x40, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x40, c.T1);
        // Same rule for A0's third word, again against V1: the larger of A0[2] + 32700 and V1,
        // plus 25600, goes to SP+0x44.
        c.V0 = mem.ReadU32(c.T2 + 0x0000_0008);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x0000_0008, c.V0);
        var o17 = c.V0;
        c.A0 = c.V0 + 0x7FBC;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(0x7FBC)), c.A0, o17);
        var o18A = c.A0;
        var o18B = c.V1;
        c.V0 = (uint)((int)o18A < (int)o18B ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, o18A, o18B);
        // Both arms store A0 + 0x6400 in V0. The second arm then redoes it with V1, so the stored
        // word always comes from the larger operand.
        if (c.V0 == 0)
        {
            var o19 = c.A0;
            c.V0 = c.A0 + 0x6400;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 0x6400, c.V0, o19);
        }
        else
        {
            var o20 = c.A0;
            c.V0 = c.A0 + 0x6400;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 0x6400, c.V0, o20);
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            var o21 = c.A0;
            c.V0 = c.A0 + 0x6400;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 0x6400, c.V0, o21);
        }
        mem.WriteU32(c.SP + 0x44, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x44, c.V0);
        // Adds 0x100 to the word at A3+0x1050 before the loop. This happens once per call that
        // gets past the zero-count exit.
        c.V0 = mem.ReadU32(c.A3 + 0x0000_1050);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x0000_1050, c.V0);
        c.V1 = 0x8007_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var p33 = c.V0;
        c.V0 = c.V0 + 0x0000_0100;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x0100, c.V0, p33);
        mem.WriteU32(c.A3 + 0x0000_1050, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 0x0000_1050, c.V0);
        var p34 = c.V1;
        c.V0 = c.V1 - 0x7168;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x8E98)), c.V0, p34);
        c.V0 = mem.ReadU32(c.V0 + 0x0000_005C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0000_005C, c.V0);
        if ((int)c.V0 <= 0)
        {
            mem.WriteU32(c.SP + 0x60, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x60, 0u);
        }
        else
        {
            mem.WriteU32(c.SP + 0x60, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x60, 0u);
            // One pass per entry. The index lives at SP+0x60 rather than in a register because the
            // calls inside the body do not have to preserve the temporary registers.
            while (true)
            {
                // Each pass of this loop, and of the four inner loops, starts with
                // Interrupts.Poll, so long walks still let the runtime's interrupt polling run.
                Interrupts.Poll(c, m);
                c.T2 = mem.ReadU32(c.SP + 0x60);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x60, c.T2);
                var p35 = c.V1;
                c.V0 = c.V1 - 0x7168;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x8E98)), c.V0, p35);
                var p36 = c.T2;
                // Each entry pointer is read from base + 0x390 + index*4. For example, index 2
                // reads the word at 0x80068E98 + 0x390 + 8.
                c.V1 = c.T2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 10, 2, c.V1, p36);
                var p37 = c.V1;
                var p38 = c.V0;
                c.V1 = p37 + p38;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, p37, p38);
                c.S5 = mem.ReadU32(c.V1 + 0x0000_0390);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.V1 + 0x0000_0390, c.S5);
                // S5 holds the entry, S0 holds its word at +4, and FP holds the low three bits of
                // its first word. FP selects the later path: 0 takes the grid walk, 1 takes
                // func_8002DA74, and any other value takes neither.
                c.V0 = mem.ReadU32(c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0);
                c.S0 = mem.ReadU32(c.S5 + 0x0000_0004);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S5 + 0x0000_0004, c.S0);
                var p39 = c.V0;
                c.FP = c.V0 & 0x0000_0007;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(30, 2, 0x0007, c.FP, p39);
                // S7 points into the entry at +0x2C when FP is nonzero and at +8 when FP is 0.
                // Both arms first compute +0x2C, and the zero arm then overwrites it.
                if (c.FP != 0)
                {
                    var p40 = c.S5;
                    c.S7 = c.S5 + 0x0000_002C;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 21, 0x002C, c.S7, p40);
                }
                else
                {
                    var p41 = c.S5;
                    c.S7 = c.S5 + 0x0000_002C;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 21, 0x002C, c.S7, p41);
                    var p42 = c.S5;
                    c.S7 = c.S5 + 0x0000_0008;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 21, 0x0008, c.S7, p42);
                }
                // Extra checks apply only when the entry's +4 word equals A2's +0x58 word, which
                // was saved at SP+0x70.
                c.T2 = mem.ReadU32(c.SP + 0x70);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x70, c.T2);
                if (c.S0 != c.T2)
                {
                    var p43 = c.SP;
                    c.A0 = c.SP + 0x0030;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0030, c.A0, p43);
                }
                else
                {
                    var p44 = c.SP;
                    c.A0 = c.SP + 0x0030;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0030, c.A0, p44);
                    // When the words match and the fifth argument is nonzero, the entry is skipped
                    // unless SP+0x34 is less than S7's word at +0x10 by signed comparison. A
                    // skipped entry goes straight to label_L7 and reaches no call.
                    c.T2 = mem.ReadU32(c.SP + 0xB8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB8, c.T2);
                    if (c.T2 != 0)
                    {
                        c.V1 = mem.ReadU32(c.S7 + 0x0000_0010);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 0x0000_0010, c.V1);
                        c.V0 = mem.ReadU32(c.SP + 0x0034);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x0034, c.V0);
                        var o47A = c.V0;
                        var o47B = c.V1;
                        c.V0 = (uint)((int)o47A < (int)o47B ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, o47A, o47B);
                        if (c.V0 == 0)
                        {
                            c.V1 = 0x8007_0000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            goto label_L7;
                        }
                        else
                        {
                            c.V1 = 0x8007_0000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            var p46 = c.SP;
                            c.A0 = c.SP + 0x0030;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0030, c.A0, p46);
                        }
                    }
                }
                // func_8003191C receives the range block at SP+0x30 in A0 and S7 in A1. Its V0
                // result decides whether the entry is processed further.
                c.A1 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                // RA is set to the address just after the call site before each call, as a MIPS
                // jal would set it.
                c.RA = 0x8002_E81C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8003191C(c, m);
                // A zero result sends the entry to label_L6. Both arms reload V1 with 0x80070000
                // because V1 is not kept across calls and label_L7 needs it.
                if (c.V0 == 0)
                {
                    c.V1 = 0x8007_0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 0x8007_0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // The bit-20 flag from SP+0x64 must be 1, and bit 0x10000 of S0's word at
                    // +0xAC must be set, or the entry goes to label_L6 and is not touched.
                    c.T2 = mem.ReadU32(c.SP + 0x64);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x64, c.T2);
                    if (c.T2 == 0)
                    {
                        c.V1 = 0x0001_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 0x0001_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = mem.ReadU32(c.S0 + 0x0000_00AC);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000_00AC, c.V0);
                        var p47A = c.V0;
                        var p47B = c.V1;
                        c.V0 = p47A & p47B;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, p47A, p47B);
                        if (c.V0 != 0)
                        {
                            c.T2 = mem.ReadU32(c.SP + 0xB0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB0, c.T2);
                            c.V0 = mem.ReadU32(c.T2 + 0x0000_0100);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x0000_0100, c.V0);
                            var p48 = c.V0;
                            c.V0 = c.V0 & 0x0000_0010;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x0010, c.V0, p48);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x0000_0005;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x0000_0005;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V1 = mem.ReadU32(c.T2 + 0x0000_0108);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 0x0000_0108, c.V1);
                                if (c.V1 != c.V0) goto label_L1;
                            }
                            // Follows S0+0xC, then +0x10, then reads the word at +4. When that
                            // word is 0x300 and S0's word at +0xB0 has none of the bits in 0x412
                            // set, control jumps straight to label_L2.
                            c.V0 = mem.ReadU32(c.S0 + 0x0000_000C);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000_000C, c.V0);
                            c.V0 = mem.ReadU32(c.V0 + 0x0000_0010);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0000_0010, c.V0);
                            c.V1 = mem.ReadU32(c.V0 + 0x0000_0004);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x0000_0004, c.V1);
                            c.V0 = 0x0000_0300;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0)
                            {
                                c.V0 = mem.ReadU32(c.S0 + 0x0000_00B0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000_00B0, c.V0);
                                var p49 = c.V0;
                                c.V0 = c.V0 & 0x0000_0412;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x0412, c.V0, p49);
                                if (c.V0 == 0) goto label_L2;
                            }
                            // Bit 0x20 of S0's word at +0x100 also jumps to label_L2. Otherwise T2
                            // is set to A2 again, so that label_L1 reads A2's flags.
                            c.V0 = mem.ReadU32(c.S0 + 0x0000_0100);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000_0100, c.V0);
                            var p103 = c.V0;
                            c.V0 = c.V0 & 0x0000_0020;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x0020, c.V0, p103);
                            if (c.V0 != 0) goto label_L2;
                            c.T2 = mem.ReadU32(c.SP + 0xB0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB0, c.T2);
                            // label_L1: if A2's word at +0x100 has bit 0x4000 clear, the entry
                            // goes on to label_L3 without the S0 test below.
                            label_L1:
                            c.V0 = mem.ReadU32(c.T2 + 0x0000_0100);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 0x0000_0100, c.V0);
                            var p104 = c.V0;
                            c.V0 = c.V0 & 0x0000_4000;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x4000, c.V0, p104);
                            if (c.V0 == 0) goto label_L3;
                            // label_L2: if S0's word at +0x100 has bit 0x4000 clear, the entry
                            // goes to label_L6. So reaching label_L3 needs either A2's 0x4000 bit
                            // to be clear on the label_L1 path, or S0's 0x4000 bit to be set.
                            label_L2:
                            c.V0 = mem.ReadU32(c.S0 + 0x0000_0100);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000_0100, c.V0);
                            var p105 = c.V0;
                            c.V0 = c.V0 & 0x0000_4000;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x4000, c.V0, p105);
                            if (c.V0 == 0) goto label_L6;
                            label_L3:
                            c.V0 = mem.ReadU32(c.S0 + 0x0000_00A8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000_00A8, c.V0);
                            var p106 = c.V0;
                            c.V0 = c.V0 & 0x0000_4000;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x4000, c.V0, p106);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x0000_000E;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x0000_000E;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V1 = mem.ReadU16(c.S0 + 0x0000_00B6);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x0000_00B6, c.V1);
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = mem.ReadU32(c.SP + 0x34);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x34, c.V0);
                                    c.V1 = mem.ReadU32(c.S7 + 0x0000_0004);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 0x0000_0004, c.V1);
                                    var o53A = c.V0;
                                    var o53B = c.V1;
                                    c.V0 = (uint)((int)o53A < (int)o53B ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, o53A, o53B);
                                    if (c.V0 == 0) goto label_L6;
                                }
                                // Clears the current cell's bit in its table word, using the row
                                // from SP+0x78 and the mask from SP+0x74. For example, with mask
                                // 0x10000000 and word 0x30000001, the inverted mask 0xEFFFFFFF
                                // leaves 0x20000001.
                                c.T2 = mem.ReadU32(c.SP + 0x78);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x78, c.T2);
                                c.V0 = mem.ReadU32(c.GP + 0x0264);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x0264, c.V0);
                                var p54 = c.T2;
                                c.A0 = c.T2 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 10, 2, c.A0, p54);
                                var p55 = c.A0;
                                var p56 = c.V0;
                                c.A0 = p55 + p56;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, p55, p56);
                                c.T2 = mem.ReadU32(c.SP + 0x74);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x74, c.T2);
                                c.V0 = mem.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                                var p57 = 0u;
                                var p58 = c.T2;
                                // NOR with zero is a plain bitwise NOT. A zero mask, as in the
                                // out-of-range case, gives all ones and leaves the table word
                                // unchanged.
                                c.V1 = ~(p57 | p58);
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 10, c.V1, p57, p58);
                                var p59 = c.V0;
                                var p60 = c.V1;
                                c.V0 = p59 & p60;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, p59, p60);
                                // Both arms write the cleared word first. After that, FP 1 goes to
                                // label_L4 with A0 set to the entry, FP 2 to 7 go straight to
                                // label_L5, and FP 0 falls through to the grid walk.
                                if (c.FP == 0)
                                {
                                    mem.WriteU32(c.A0, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                                }
                                else
                                {
                                    mem.WriteU32(c.A0, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                                    c.V0 = 0x0000_0001;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.FP == c.V0)
                                    {
                                        c.A0 = c.S5;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                                        goto label_L4;
                                    }
                                    else
                                    {
                                        c.A0 = c.S5;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                                        goto label_L5;
                                    }
                                }
                                // Builds six words at SP+0x48 to SP+0x5C from the entry's words at
                                // +8 to +0x1C and S0's word at +0x128, called r here. Slots 0 and
                                // 2 get +r, slots 3 and 5 get −r, and slots 1 and 4 are copied
                                // unchanged.
                                c.A0 = mem.ReadU32(c.S5 + 0x0000_0008);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 0x0000_0008, c.A0);
                                c.V0 = mem.ReadU32(c.S0 + 0x0000_0128);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000_0128, c.V0);
                                var p61 = c.A0;
                                var p62 = c.V0;
                                c.A0 = p61 + p62;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, p61, p62);
                                mem.WriteU32(c.SP + 0x48, c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 0x48, c.A0);
                                c.V0 = mem.ReadU32(c.S5 + 0x0000_000C);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 0x0000_000C, c.V0);
                                mem.WriteU32(c.SP + 0x4C, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x4C, c.V0);
                                c.V1 = mem.ReadU32(c.S5 + 0x0000_0010);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 0x0000_0010, c.V1);
                                c.V0 = mem.ReadU32(c.S0 + 0x0000_0128);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000_0128, c.V0);
                                var p63 = c.V1;
                                var p64 = c.V0;
                                c.A3 = p63 + p64;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 3, 2, c.A3, p63, p64);
                                mem.WriteU32(c.SP + 0x50, c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 0x50, c.A3);
                                c.V1 = mem.ReadU32(c.S5 + 0x0000_0014);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 0x0000_0014, c.V1);
                                c.V0 = mem.ReadU32(c.S0 + 0x0000_0128);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000_0128, c.V0);
                                c.T2 = mem.ReadU32(c.SP + 0x68);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x68, c.T2);
                                var p65 = c.V1;
                                var p66 = c.V0;
                                c.A1 = p65 - p66;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, p65, p66);
                                mem.WriteU32(c.SP + 0x54, c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x54, c.A1);
                                c.V0 = mem.ReadU32(c.S5 + 0x0000_0018);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 0x0000_0018, c.V0);
                                // A0 becomes SP+0x48's value minus A0's first word from SP+0x68,
                                // ready for the same ÷2048 conversion as the row and column but
                                // without the +16 offset.
                                var p67 = c.A0;
                                var p68 = c.T2;
                                c.A0 = p67 - p68;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 10, c.A0, p67, p68);
                                mem.WriteU32(c.SP + 0x58, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x58, c.V0);
                                c.V1 = mem.ReadU32(c.S5 + 0x0000_001C);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 0x0000_001C, c.V1);
                                c.V0 = mem.ReadU32(c.S0 + 0x0000_0128);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000_0128, c.V0);
                                var p69 = c.A0;
                                c.A0 = c.A0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, p69);
                                var p70 = c.V1;
                                var p71 = c.V0;
                                c.V1 = p70 - p71;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, p70, p71);
                                if ((int)c.A0 >= 0)
                                {
                                    mem.WriteU32(c.SP + 0x5C, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x5C, c.V1);
                                }
                                else
                                {
                                    mem.WriteU32(c.SP + 0x5C, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x5C, c.V1);
                                    var p72 = c.A0;
                                    c.A0 = c.A0 + 0x1FFF;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1FFF, c.A0, p72);
                                }
                                var p73 = c.A0;
                                // S1 is the starting column. For example, a difference of 10000
                                // gives 40000 >> 13 = 4. S6 keeps a copy of it for the third and
                                // fourth edges of the walk.
                                c.S1 = (uint)((int)c.A0 >> 13);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 13, c.S1, p73);
                                c.T2 = mem.ReadU32(c.SP + 0x68);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x68, c.T2);
                                var p74A = c.A1;
                                var p74B = c.T2;
                                c.V0 = p74A - p74B;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 10, c.V0, p74A, p74B);
                                var p74 = c.V0;
                                // A2 becomes the SP+0x54 value minus A0's first word, scaled by 4,
                                // with the bias added for negative values. It yields S3, the
                                // column the first edge runs up to.
                                c.A2 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 2, c.A2, p74);
                                if ((int)c.A2 >= 0)
                                {
                                    c.S6 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 17, c.S6);
                                }
                                else
                                {
                                    c.S6 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 17, c.S6);
                                    var p75 = c.A2;
                                    c.A2 = c.A2 + 0x1FFF;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 0x1FFF, c.A2, p75);
                                }
                                // V0 becomes the SP+0x50 value minus A0's third word, which gives
                                // S4, the starting row. A3 becomes the SP+0x5C value minus the
                                // same origin, which gives S2, the row the second edge runs up to.
                                c.T2 = mem.ReadU32(c.SP + 0x6C);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x6C, c.T2);
                                var p76A = c.A3;
                                var p76B = c.T2;
                                c.V0 = p76A - p76B;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 10, c.V0, p76A, p76B);
                                var p76 = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, p76);
                                // Both arms compute S3 from the already-biased A2. Only the
                                // negative arm biases V0, and V0 is converted right after the
                                // branch.
                                if ((int)c.V0 >= 0)
                                {
                                    var p77 = c.A2;
                                    c.S3 = (uint)((int)c.A2 >> 13);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 6, 13, c.S3, p77);
                                }
                                else
                                {
                                    var p78 = c.A2;
                                    c.S3 = (uint)((int)c.A2 >> 13);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 6, 13, c.S3, p78);
                                    var p79 = c.V0;
                                    c.V0 = c.V0 + 0x1FFF;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1FFF, c.V0, p79);
                                }
                                var p80 = c.V0;
                                c.S4 = (uint)((int)c.V0 >> 13);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 13, c.S4, p80);
                                c.T2 = mem.ReadU32(c.SP + 0x6C);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x6C, c.T2);
                                var p81A = c.V1;
                                var p81B = c.T2;
                                c.V0 = p81A - p81B;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 10, c.V0, p81A, p81B);
                                var p81 = c.V0;
                                c.A3 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 2, 2, c.A3, p81);
                                if ((int)c.A3 >= 0)
                                {
                                    c.S0 = c.S4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
                                }
                                else
                                {
                                    c.S0 = c.S4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
                                    var p82 = c.A3;
                                    c.A3 = c.A3 + 0x1FFF;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 0x1FFF, c.A3, p82);
                                }
                                // func_8002D990 receives S1, S4, S3 and S2 in A0 to A3, plus the
                                // constant 1 in this frame's outgoing fifth-argument slot SP+0x10.
                                // It is called for every FP 0 entry that reaches here, whatever
                                // the fifth argument is.
                                c.V0 = 0x0000_0001;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.A1 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                                c.A2 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                                var p83 = c.A3;
                                c.S2 = (uint)((int)c.A3 >> 13);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 7, 13, c.S2, p83);
                                c.A3 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                                mem.WriteU32(c.SP + 0x10, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                                c.RA = 0x8002_EA50;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_8002D990(c, m);
                                // A zero fifth argument skips the four edge walks and goes to
                                // label_L6. That path then also skips the second func_8003191C
                                // call, because FP is 0 and the same argument is checked again
                                // there.
                                c.T2 = mem.ReadU32(c.SP + 0xB8);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB8, c.T2);
                                if (c.T2 == 0)
                                {
                                    var o63A = c.S1;
                                    var o63B = c.S3;
                                    c.V0 = (uint)((int)o63A < (int)o63B ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 19, c.V0, o63A, o63B);
                                    goto label_L6;
                                }
                                // First edge: while S1 < S3, func_8002D944 is called with the
                                // column in A0 and S0 (the starting row S4) in A1, and S1 moves up
                                // by 8 after each call. For example, S1 = 0 and S3 = 20 give calls
                                // at columns 0, 8 and 16, and the loop stops at 24.
                                var o64A = c.S1;
                                var o64B = c.S3;
                                c.V0 = (uint)((int)o64A < (int)o64B ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 19, c.V0, o64A, o64B);
                                if (c.V0 == 0)
                                {
                                    var o65A = c.S0;
                                    var o65B = c.S2;
                                    c.V0 = (uint)((int)o65A < (int)o65B ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, o65A, o65B);
                                }
                                else
                                {
                                    var o66A = c.S0;
                                    var o66B = c.S2;
                                    c.V0 = (uint)((int)o66A < (int)o66B ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, o66A, o66B);
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.A1 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                        c.RA = 0x8002_EA74;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8002D944(c, m);
                                        var p94 = c.S1;
                                        c.S1 = c.S1 + 0x0000_0008;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 0x0008, c.S1, p94);
                                        var o67A = c.S1;
                                        var o67B = c.S3;
                                        c.V0 = (uint)((int)o67A < (int)o67B ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 19, c.V0, o67A, o67B);
                                        if (c.V0 == 0) break;
                                        c.A0 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    }
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    var o68A = c.S0;
                                    var o68B = c.S2;
                                    c.V0 = (uint)((int)o68A < (int)o68B ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, o68A, o68B);
                                }
                                // S1 is reset to S3 whether or not the first edge ran. That
                                // removes the overshoot: in the example above, 24 goes back to 20.
                                if (c.V0 == 0)
                                {
                                    c.S1 = c.S3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 19, c.S1);
                                }
                                else
                                {
                                    c.S1 = c.S3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 19, c.S1);
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // Second edge: at column S3 the row in S0 rises by 8 per call
                                    // while it is below S2.
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.A1 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                        c.RA = 0x8002_EA9C;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8002D944(c, m);
                                        var p95 = c.S0;
                                        c.S0 = c.S0 + 0x0000_0008;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x0008, c.S0, p95);
                                        var o69A = c.S0;
                                        var o69B = c.S2;
                                        c.V0 = (uint)((int)o69A < (int)o69B ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, o69A, o69B);
                                        if (c.V0 == 0) break;
                                        c.A0 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    }
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                }
                                // S0 is set to S2 in both arms. Third edge: at row S2 the column
                                // falls by 8 per call while it is still above S6, the starting
                                // column.
                                var o70A = c.S6;
                                var o70B = c.S1;
                                c.V0 = (uint)((int)o70A < (int)o70B ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 17, c.V0, o70A, o70B);
                                if (c.V0 == 0)
                                {
                                    c.S0 = c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                                }
                                else
                                {
                                    c.S0 = c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.A1 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                        c.RA = 0x8002_EAC4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8002D944(c, m);
                                        var p96 = c.S1;
                                        c.S1 = c.S1 - 0x0000_0008;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(0xFFF8)), c.S1, p96);
                                        var o71A = c.S6;
                                        var o71B = c.S1;
                                        c.V0 = (uint)((int)o71A < (int)o71B ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 17, c.V0, o71A, o71B);
                                        if (c.V0 == 0) break;
                                        c.A0 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    }
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                }
                                // S1 is set to S6 in both arms. Fourth edge: at column S6 the row
                                // falls by 8 per call while it is still above S4, the starting
                                // row. Control then goes to label_L5.
                                var o72A = c.S4;
                                var o72B = c.S0;
                                c.V0 = (uint)((int)o72A < (int)o72B ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 16, c.V0, o72A, o72B);
                                if (c.V0 == 0)
                                {
                                    c.S1 = c.S6;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 22, c.S1);
                                    goto label_L5;
                                }
                                else
                                {
                                    c.S1 = c.S6;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 22, c.S1);
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.A1 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                        c.RA = 0x8002_EAEC;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8002D944(c, m);
                                        var p97 = c.S0;
                                        c.S0 = c.S0 - 0x0000_0008;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(0xFFF8)), c.S0, p97);
                                        var o73A = c.S4;
                                        var o73B = c.S0;
                                        c.V0 = (uint)((int)o73A < (int)o73B ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 16, c.V0, o73A, o73B);
                                        if (c.V0 == 0) break;
                                        c.A0 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    }
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    goto label_L5;
                                }
                                // label_L4, reached only when FP is 1: func_8002DA74 receives the
                                // entry in A0 (set before the jump), the range block at SP+0x30 in
                                // A1, the saved A0 pointer in A2 and the fifth argument in A3.
                                label_L4:
                                c.A2 = mem.ReadU32(c.SP + 0xA8);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0xA8, c.A2);
                                c.A3 = mem.ReadU32(c.SP + 0xB8);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 0xB8, c.A3);
                                var p98 = c.SP;
                                c.A1 = c.SP + 0x0030;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 0x0030, c.A1, p98);
                                c.RA = 0x8002_EB14;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_8002DA74(c, m);
                                label_L5:
                                c.T2 = mem.ReadU32(c.SP + 0xB8);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB8, c.T2);
                                if (c.T2 != 0)
                                {
                                    c.T2 = mem.ReadU32(c.SP + 0x78);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x78, c.T2);
                                    c.V0 = mem.ReadU32(c.GP + 0x0264);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x0264, c.V0);
                                    var p99 = c.T2;
                                    c.V1 = c.T2 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 10, 2, c.V1, p99);
                                    var p75 = c.V1;
                                    var p100 = c.V0;
                                    c.V1 = p75 + p100;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, p75, p100);
                                    c.V0 = mem.ReadU32(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                    c.T2 = mem.ReadU32(c.SP + 0x74);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x74, c.T2);
                                    var p77 = c.V0;
                                    var p78 = c.T2;
                                    c.V0 = p77 & p78;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, p77, p78);
                                    // Any bit found here is ORed into SP+0x7C, which the final
                                    // write-back restores. Both arms store the updated value.
                                    c.T2 = mem.ReadU32(c.SP + 0x7C);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x7C, c.T2);
                                    var p79 = c.T2;
                                    var p101 = c.V0;
                                    c.T2 = p79 | p101;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 2, c.T2, p79, p101);
                                    if (c.V0 == 0)
                                    {
                                        mem.WriteU32(c.SP + 0x7C, c.T2);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x7C, c.T2);
                                    }
                                    else
                                    {
                                        mem.WriteU32(c.SP + 0x7C, c.T2);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x7C, c.T2);
                                        // func_8001B328 gets A3 = 0 when FP is nonzero and A3 = S7
                                        // when FP is 0; for FP 0, S7 was set to the entry plus 8.
                                        if (c.FP != 0)
                                        {
                                            c.A3 = 0x0000_0000;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                                        }
                                        else
                                        {
                                            c.A3 = 0x0000_0000;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                                            c.A3 = c.S7;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                                        }
                                        // The other arguments are the saved A2 pointer in A0, the
                                        // sums at SP+0x18 in A1 and the entry's +4 word in A2.
                                        c.A0 = mem.ReadU32(c.SP + 0xB0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0xB0, c.A0);
                                        c.A2 = mem.ReadU32(c.S5 + 0x0000_0004);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S5 + 0x0000_0004, c.A2);
                                        var p102 = c.SP;
                                        c.A1 = c.SP + 0x0018;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 0x0018, c.A1, p102);
                                        c.RA = 0x8002_EB74;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8001B328(c, m);
                                    }
                                }
                            }
                        }
                    }
                    // label_L6: only entries with FP 0 and a nonzero fifth argument get the second
                    // test. It calls func_8003191C with the six sums at SP+0x18 and the entry plus
                    // 8.
                    label_L6:
                    if (c.FP != 0)
                    {
                        c.V1 = 0x8007_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 0x8007_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.T2 = mem.ReadU32(c.SP + 0xB8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0xB8, c.T2);
                        // With a zero fifth argument, V0 is set to the list base here and control
                        // jumps to label_L8, so label_L7 does not recompute it.
                        if (c.T2 == 0)
                        {
                            var p82 = c.V1;
                            c.V0 = c.V1 - 0x7168;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x8E98)), c.V0, p82);
                            goto label_L8;
                        }
                        var p83 = c.V1;
                        c.V0 = c.V1 - 0x7168;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x8E98)), c.V0, p83);
                        var p84 = c.SP;
                        c.A0 = c.SP + 0x0018;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0018, c.A0, p84);
                        var p85 = c.S5;
                        c.S0 = c.S5 + 0x0000_0008;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 21, 0x0008, c.S0, p85);
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.RA = 0x8002_EB9C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8003191C(c, m);
                        if (c.V0 == 0)
                        {
                            c.V1 = 0x8007_0000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        }
                        else
                        {
                            c.V1 = 0x8007_0000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            var p86 = c.SP;
                            c.A1 = c.SP + 0x0018;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 0x0018, c.A1, p86);
                            c.A0 = mem.ReadU32(c.SP + 0xB0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0xB0, c.A0);
                            c.A2 = mem.ReadU32(c.S5 + 0x0000_0004);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S5 + 0x0000_0004, c.A2);
                            c.A3 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                            c.RA = 0x8002_EBB8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8001B328(c, m);
                            // V1 is reloaded after the call, because label_L7 derives the list
                            // base from it.
                            c.V1 = 0x8007_0000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        }
                    }
                }
                // label_L7: every path that reaches this label has V1 set to 0x80070000, so V0
                // becomes the list base 0x80068E98 again.
                label_L7:
                var o72 = c.V1;
                c.V0 = c.V1 - 0x7168;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x8E98)), c.V0, o72);
                // label_L8: the count is read again on every pass, so any change to the word at
                // 0x80068EF4 made during the body changes how many entries are walked.
                label_L8:
                c.T2 = mem.ReadU32(c.SP + 0x60);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x60, c.T2);
                c.V0 = mem.ReadU32(c.V0 + 0x0000_005C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0000_005C, c.V0);
                var p87 = c.T2;
                c.T2 = c.T2 + 0x0000_0001;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 0x0001, c.T2, p87);
                var o74A = c.T2;
                var o74B = c.V0;
                c.V0 = (uint)((int)o74A < (int)o74B ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 10, 2, c.V0, o74A, o74B);
                if (c.V0 == 0) break;
                mem.WriteU32(c.SP + 0x60, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x60, c.T2);
            }
            mem.WriteU32(c.SP + 0x60, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x60, c.T2);
        }
        // Final write-back: the table word for the saved row is ORed with SP+0x7C. A bit that was
        // set at the start, or found set at label_L5, is therefore set again after the clears in
        // the loop. With a zero mask, row 0 is left unchanged.
        c.T2 = mem.ReadU32(c.SP + 0x78);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x78, c.T2);
        c.V0 = mem.ReadU32(c.GP + 0x0264);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x0264, c.V0);
        var p88 = c.T2;
        c.V1 = c.T2 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 10, 2, c.V1, p88);
        var p89 = c.V1;
        var p90 = c.V0;
        c.V1 = p89 + p90;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, p89, p90);
        c.V0 = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        c.T2 = mem.ReadU32(c.SP + 0x7C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x7C, c.T2);
        var p91 = c.V0;
        var p92 = c.T2;
        c.V0 = p91 | p92;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, p91, p92);
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        label_L9:
        c.RA = mem.ReadU32(c.SP + 0xA4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0xA4, c.RA);
        c.FP = mem.ReadU32(c.SP + 0xA0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0xA0, c.FP);
        c.S7 = mem.ReadU32(c.SP + 0x9C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x9C, c.S7);
        c.S6 = mem.ReadU32(c.SP + 0x98);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x98, c.S6);
        c.S5 = mem.ReadU32(c.SP + 0x94);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x94, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x90);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x90, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x8C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x8C, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x88, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x84, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x80, c.S0);
        var p93 = c.SP;
        // Releases the 0xA8-byte frame so SP returns to the caller's value.
        c.SP = c.SP + 0x0000_00A8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x00A8)), c.SP, p93);
    }
}
