/*
 * Fills a record, addressed by the second argument, from global blocks and from the object in the
 * first argument. If bit 0x2000 of a word reached through a global pointer chain is set, it only
 * saves and restores registers. When the fourth argument is zero, it calls func_8001DB38, copies
 * and overrides header fields, fetches two values through func_80032DF8, and hands the record's
 * block at +3148 to func_80014650. Then a fourth argument of two ORs masked entries of a 768-word
 * global table into a word array in the record and adds to a running total. Any other value copies
 * the table over that array and reloads two fields from globals.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8002FF3C(CpuContext c, IMemory m)
    {
        // m must be a PSMemory; any other IMemory makes this cast throw InvalidCastException.
        var mem = (PSMemory)m;

        // Opens a 64-byte frame: SP+16..24 hold stack arguments for the callees, and SP+32..56
        // save S0–S5 and RA, which are restored at the end.
        c.SP = (uint)(c.SP - 64);
        // Each Pgxp.CpuTracking line mirrors the step before it into the PGXP tracker by MIPS
        // register number (29 is SP, 31 is RA, 16–21 are S0–S5, 2–7 are V0–A3).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, c.SP + 64);
        mem.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        // S3 keeps the first argument across calls; its words at +96, +240 and the byte at +288
        // are read below.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80060000 + 23696 = 0x80065C90, a global block whose +204, +212 and +224 words are read
        // later; V1 is rebuilt before those reads because calls may change it.
        c.V1 = c.V0 + 23696u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 23696, c.V1, c.V0);
        mem.WriteU32(c.SP + 56, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
        mem.WriteU32(c.SP + 52, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
        mem.WriteU32(c.SP + 48, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
        mem.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        mem.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        // Pointer chain: the word at 0x80065C90+204, then the word at +16 of that, then the word
        // at +732 of that; only bit 0x2000 of the last one is tested.
        c.V0 = mem.ReadU32(c.V1 + 204);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 204, c.V0);
        // S0 (second argument, the record) and S1 (third argument) survive the calls below in
        // callee-saved registers.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.V0 = mem.ReadU32(c.V0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        c.V0 = mem.ReadU32(c.V0 + 732);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 732, c.V0);
        // andi $v0, $v0, 0x2000
        uint qand = c.V0;
        c.V0 = c.V0 & 0x2000u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x2000, c.V0, qand);
        // With the bit set, the only work left is copying A3 into S5, which the epilogue restores
        // anyway, so the record and the globals stay untouched.
        if (c.V0 != 0)
        {
            c.S5 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
        }
        else
        {
            // S5 holds the fourth argument; it selects between the full fill and the table step,
            // and it is compared with 2 twice further down.
            c.S5 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
            // addiu $v0, $v1, 3508
            uint cv2_ = c.V1 + 3508u;
            c.V0 = cv2_;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 3508, c.V0, c.V1);
            // xor $v0, $s0, $v0
            c.V0 = c.S0 ^ c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 16, 2, c.V0, c.S0, cv2_);
            // A nonzero fourth argument skips the whole fill and goes straight to the table step;
            // S4 is set on both paths but read only inside the fill.
            if (c.S5 != 0)
            {
                // sltiu $s4, $v0, 1
                c.S4 = c.V0 < 1u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(20, 2, 1, c.S4, c.V0);
            }
            else
            {
                // sltiu $s4, $v0, 1
                c.S4 = c.V0 < 1u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(20, 2, 1, c.S4, c.V0);
                // Arguments for func_8001DB38: A0 still holds the caller's first argument, A1 the
                // word at 0x80060A90, A2 0x4400, A3 0, and a fifth argument of 0 at SP+16.
                c.A2 = 0x4400u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A1 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = mem.ReadU32(c.A1 + 2704);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 2704, c.A1);
                // move $a3, $zero
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                // sw $zero, 0x10($sp)
                mem.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                // jal 0x8001DB38
                c.RA = 0x8002FFB4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001DB38(c, m);
                // beqz $s1, ...
                if (c.S1 == 0)
                {
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint qv2 = c.V1;
                    // 0x80070000 - 29032 = 0x80068E98, a global block also read at +344, +372,
                    // +504 and +776 and written at +676 and +680.
                    c.V1 = c.V1 - 29032u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -29032, c.V1, qv2);
                    c.V0 = mem.ReadU32(c.V1 + 240);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 240, c.V0);
                    uint qv3 = c.V0;
                    // The add wraps modulo 2^32 without any overflow check.
                    c.V0 = c.V0 + 256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, qv3);
                    mem.WriteU32(c.V1 + 240, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 240, c.V0);
                }
                else
                {
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint qv = c.V0;
                    c.V0 = c.V0 - 29032u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -29032, c.V0, qv);
                    mem.WriteU32(c.V0 + 240, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 240, 0);
                    mem.WriteU32(c.V0 + 344, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 344, 0);
                }
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Reloads the word at 0x80060A90, the pointer passed to func_8001DB38, because V0
                // and A1 are caller-saved and may have changed during the call.
                c.V0 = mem.ReadU32(c.V0 + 2704);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2704, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // The third argument is kept in the record at +52 before S1 is reused for the
                // global block.
                mem.WriteU32(c.S0 + 52, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 52, c.S1);
                // addiu $v1, $v0, 96
                uint qv4 = c.V0;
                // Copy window: the source runs from +96 up to the end marker +128, 16 bytes a
                // pass, into the record from S0 onward.
                c.V1 = c.V0 + 96u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 96, c.V1, qv4);
                // addiu $v0, $v0, 128
                uint qv5 = c.V0;
                c.V0 = c.V0 + 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 128, c.V0, qv5);
                // Two passes (96 to 112, then 112 to 128) move 32 bytes; the break comes before A0
                // advances, so A0 ends at S0+16.
                while (true)
                {
                    // The runtime's interrupt poll runs once per pass of each loop in this method.
                    Interrupts.Poll(c, m);
                    // lw $t1, 0($v1)
                    c.T1 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
                    // lw $t2, 4($v1)
                    c.T2 = mem.ReadU32(c.V1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 4, c.T2);
                    // lw $t3, 8($v1)
                    c.T3 = mem.ReadU32(c.V1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 8, c.T3);
                    // lw $t4, 0xC($v1)
                    c.T4 = mem.ReadU32(c.V1 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 12, c.T4);
                    mem.WriteU32(c.A0, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0, c.T1);
                    mem.WriteU32(c.A0 + 4, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 4, c.T2);
                    mem.WriteU32(c.A0 + 8, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 8, c.T3);
                    mem.WriteU32(c.A0 + 12, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0 + 12, c.T4);
                    uint qv6 = c.V1;
                    c.V1 = c.V1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, qv6);
                    if (c.V1 == c.V0) break;
                    uint qv7 = c.A0;
                    c.A0 = c.A0 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, qv7);
                }
                uint qv8 = c.A0;
                // After this advance A0 is S0+32, and one more word from source+128 lands there:
                // 36 bytes in all, source +96..+131 into record +0..+35.
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, qv8);
                // lw $t1, 0($v1)
                c.T1 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
                mem.WriteU32(c.A0, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0, c.T1);
                // Byte at +288 of the first argument: subtracting 6 and then testing unsigned < 2
                // is true only for 6 or 7. Smaller values wrap and fail; for example, 5 - 6 =
                // 0xFFFFFFFF, which is not below 2.
                c.V0 = mem.ReadU8(c.S3 + 288);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // addi $v0, $v0, -6
                uint qv9 = c.V0;
                c.V0 = c.V0 - 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6, c.V0, qv9);
                uint qv10 = c.V0;
                c.V0 = c.V0 < 2u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, qv10);
                // For 6 or 7 the record's first three words keep the copied values; otherwise the
                // first argument's +96..+104 overwrite them.
                if (c.V0 != 0)
                {
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.T1 = mem.ReadU32(c.S3 + 96);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S3 + 96, c.T1);
                    c.T2 = mem.ReadU32(c.S3 + 100);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S3 + 100, c.T2);
                    c.T3 = mem.ReadU32(c.S3 + 104);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S3 + 104, c.T3);
                    mem.WriteU32(c.S0, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0, c.T1);
                    mem.WriteU32(c.S0 + 4, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S0 + 4, c.T2);
                    mem.WriteU32(c.S0 + 8, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S0 + 8, c.T3);
                }
                uint qv11 = c.V0;
                c.V0 = c.V0 - 29032u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -29032, c.V0, qv11);
                // The word at 0x80068E98+372 is tested as signed. Only a positive value replaces
                // the record's first three words, from +504..+512 of the same block. Because this
                // runs after the +288 check, it wins when both apply.
                c.V1 = mem.ReadU32(c.V0 + 372);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 372, c.V1);
                if ((int)c.V1 >= 0)
                {
                    if (c.V1 == 0)
                    {
                        c.V1 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.T1 = mem.ReadU32(c.V0 + 504);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 504, c.T1);
                        c.T2 = mem.ReadU32(c.V0 + 508);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 508, c.T2);
                        c.T3 = mem.ReadU32(c.V0 + 512);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 512, c.T3);
                        mem.WriteU32(c.S0, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0, c.T1);
                        mem.WriteU32(c.S0 + 4, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S0 + 4, c.T2);
                        mem.WriteU32(c.S0 + 8, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S0 + 8, c.T3);
                        c.V1 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                }
                else
                {
                    c.V1 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                // Every branch above leaves V1 = 0x80060000, so this gives 0x80065C90 again.
                uint qv12 = c.V1;
                c.V1 = c.V1 + 23696u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 23696, c.V1, qv12);
                // Zeroes record +12..+20, overwriting words that the 36-byte copy had filled.
                mem.WriteU32(c.S0 + 12, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 12, 0);
                mem.WriteU32(c.S0 + 16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 16, 0);
                mem.WriteU32(c.S0 + 20, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 20, 0);
                // Record +36 gets the word at offset 4 of the object pointed to by 0x80065C90+204,
                // the same pointer whose chain was tested on entry.
                c.V0 = mem.ReadU32(c.V1 + 204);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 204, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                mem.WriteU32(c.S0 + 36, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36, c.V0);
                // Record +44 gets the word at 0x80065C90+224.
                c.V0 = mem.ReadU32(c.V1 + 224);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 224, c.V0);
                c.A1 = 371;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                mem.WriteU32(c.S0 + 44, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // 0x80060000 + 4164 = 0x80061044; record +48 gets the word at offset 8 of what it
                // points to, and that value later selects the row of the nibble table.
                c.V0 = mem.ReadU32(c.V0 + 4164);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4164, c.V0);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.V0 = mem.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8, c.V0);
                c.A3 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                mem.WriteU32(c.S0 + 48, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 48, c.V0);
                // First func_80032DF8 call: A0 is the word at 0x80065C90+212, A1 = 371, A2 = A3 =
                // 0, and stack arguments 0, 2, 0 go at SP+16, +20, +24; its V0 is stored at record
                // +40.
                c.A0 = mem.ReadU32(c.V1 + 212);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 212, c.A0);
                // S2 keeps the constant 2 so the second call can reuse it as its stack argument at
                // SP+20.
                c.S2 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                mem.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
                mem.WriteU32(c.SP + 24, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
                c.RA = 0x800300FCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80032DF8(c, m);
                mem.WriteU32(c.S0 + 40, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40, c.V0);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint qv13 = c.V0;
                // S1 now holds 0x80068E98; the third argument is no longer needed, having been
                // stored at +52.
                c.S1 = c.V0 - 29032u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -29032, c.S1, qv13);
                c.V0 = mem.ReadU32(c.S1 + 372);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 372, c.V0);
                uint qv14 = c.V0;
                // Record +56 falls back to -1 (0xFFFFFFFF) when the word at 0x80068E98+372 is
                // below -1, when the first argument's +240 word is 0, or when S4 marks S0 as
                // 0x80066A44.
                c.V0 = (int)c.V0 < -1 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, -1, c.V0, qv14);
                // resultStored records that the second lookup has already written +56, so the
                // default -1 is not written over it.
                bool resultStored = false;
                if (c.V0 != 0)
                {
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = mem.ReadU32(c.S3 + 240);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 240, c.V0);
                    if (c.V0 == 0)
                    {
                        c.V0 = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.S4 != 0)
                        {
                            c.A1 = 648;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        else
                        {
                            c.A1 = 648;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A2 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            mem.WriteU32(c.SP + 16, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                            mem.WriteU32(c.SP + 20, c.S2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
                            mem.WriteU32(c.SP + 24, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
                            // Second func_80032DF8 call: A0 is the first argument's +240 word, A1
                            // = 648, and the other arguments match the first call.
                            c.A0 = mem.ReadU32(c.S3 + 240);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 240, c.A0);
                            c.A3 = c.A2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                            c.RA = 0x80030150u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80032DF8(c, m);
                            c.A1 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                            mem.WriteU32(c.S0 + 56, c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 56, c.A1);
                            resultStored = true;
                            // A zero result stays at +56 and skips both the nibble lookup and the
                            // two writes to the global block.
                            if (c.A1 != 0)
                            {
                                c.V1 = c.A1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                                c.V0 = 0x80070000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // Signed division by 8 rounding toward zero: a negative result
                                // gets 7 added before the arithmetic shift. Example: -9 + 7 = -2,
                                // and -2 >> 3 = -1, which equals -9 / 8 truncated.
                                if ((int)c.A1 >= 0)
                                {
                                    uint qv15 = c.V0;
                                    // 0x80070000 - 15656 = 0x8006C2D8, the base of a table of
                                    // 4-bit entries laid out 8 bytes (16 entries) per row.
                                    c.A2 = c.V0 - 15656u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -15656, c.A2, qv15);
                                }
                                else
                                {
                                    uint qv16 = c.V0;
                                    c.A2 = c.V0 - 15656u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -15656, c.A2, qv16);
                                    uint qv17 = c.A1;
                                    c.V1 = c.A1 + 7u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, 7, c.V1, qv17);
                                }
                                uint qv18 = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 3, c.V1, qv18);
                                uint qa = c.V1;
                                c.A0 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 2, c.A0, qa);
                                uint qb = c.V1;
                                c.V1 = c.V1 << 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, qb);
                                c.V0 = mem.ReadU32(c.S0 + 48);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 48, c.V0);
                                uint qc = c.A1, qd = c.V1;
                                // V1 = result - 8q, the remainder 0..7 when the result is
                                // non-negative.
                                c.V1 = qc - qd;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 3, c.V1, qc, qd);
                                uint qe = c.V0;
                                c.V0 = c.V0 << 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, qe);
                                uint qf = c.A0, qg = c.V0;
                                // Word address = 0x8006C2D8 + row*8 + q*4, with the row taken from
                                // record +48.
                                c.A0 = qf + qg;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, qf, qg);
                                uint qh = c.A0, qi = c.A2;
                                c.A0 = qh + qi;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, qh, qi);
                                c.V0 = mem.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                                uint qj = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, qj);
                                uint qk = c.V1;
                                uint ql = c.V0;
                                // Shifting right by remainder*4 and masking with 0xF picks one
                                // nibble. Example: result 13 gives q 1 and remainder 5, so the
                                // word 4 bytes into the row is shifted right by 20 and bits 20–23
                                // are kept.
                                c.V0 = ql >> (int)(qk & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, (int)(qk & 31), c.V0, ql);
                                uint qm = c.V0;
                                c.V0 = c.V0 & 0xFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, qm);
                                uint qn = c.V0;
                                // Shifted left by 8, the nibble becomes 0..0xF00.
                                c.V0 = c.V0 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, qn);
                                // Stored at 0x80068E98+680. A negative value would end as 0 after
                                // the second write, but a nibble times 256 is never negative, so
                                // the first branch stores it as computed.
                                if ((int)c.V0 >= 0)
                                {
                                    mem.WriteU32(c.S1 + 680, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 680, c.V0);
                                }
                                else
                                {
                                    mem.WriteU32(c.S1 + 680, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 680, c.V0);
                                    mem.WriteU32(c.S1 + 680, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 680, 0);
                                }
                                c.V0 = mem.ReadU32(c.S0 + 56);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 56, c.V0);
                                // The lookup result itself is copied to 0x80068E98+676.
                                mem.WriteU32(c.S1 + 676, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 676, c.V0);
                            }
                        }
                    }
                }
                if (!resultStored)
                {
                    // This covers every path that skipped the second lookup, and V0 is 0xFFFFFFFF
                    // on each of them.
                    mem.WriteU32(c.S0 + 56, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 56, c.V0);
                }
                uint qo = c.S0;
                // func_80014650 gets the record's inner block at +3148, after all header fields
                // above are filled.
                c.A0 = c.S0 + 3148u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 3148, c.A0, qo);
                c.RA = 0x800301C8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80014650(c, m);
            }
            // All paths that were not skipped meet here. V0 is set to 2 again after each branch so
            // that the second comparison with S5 also sees 2.
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S5 != c.V0)
            {
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint qp2 = c.V0;
                c.V0 = c.V0 - 29032u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -29032, c.V0, qp2);
                // For fourth arguments other than 2: record +3144 takes the word at 0x80068E98+344
                // (cleared earlier when the third argument was nonzero), and record +60 takes the
                // word at +776.
                c.V1 = mem.ReadU32(c.V0 + 344);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 344, c.V1);
                mem.WriteU32(c.S0 + 3144, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 3144, c.V1);
                c.V0 = mem.ReadU32(c.V0 + 776);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 776, c.V0);
                mem.WriteU32(c.S0 + 60, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 60, c.V0);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint qp = c.V0;
                // 0x80070000 - 18808 = 0x8006B688, the start of the 768-word source table used by
                // both loops below.
                c.T0 = c.V0 - 18808u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -18808, c.T0, qp);
                uint qq = c.S0;
                c.A3 = c.S0 + 3180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, 3180, c.A3, qq);
                c.V1 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU32(c.S0 + 3144);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 3144, c.V0);
                // 0x80070000 - 28688 = 0x80068FF0; its word is added, with wrapping, to the total
                // at record +3144.
                c.V1 = mem.ReadU32(c.V1 - 28688);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 28688, c.V1);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                uint qr = c.V0, qs = c.V1;
                c.V0 = qr + qs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, qr, qs);
                mem.WriteU32(c.S0 + 3144, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 3144, c.V0);
                // Pass i (0..767) reads table word T and mask word M at record +3252+4i (A3 starts
                // at +3180 and is read at +72), then sets record +72+4i |= T & ~M. The 768 words
                // end at +3144, just before the total.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU32(c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0, c.A0);
                    uint qt = c.T0;
                    c.T0 = c.T0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 4, c.T0, qt);
                    c.V1 = mem.ReadU32(c.A3 + 72);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 72, c.V1);
                    uint qu = c.A3;
                    c.A3 = c.A3 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, qu);
                    uint qv = c.A2;
                    c.A2 = c.A2 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, qv);
                    c.V0 = mem.ReadU32(c.A1 + 72);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 72, c.V0);
                    uint qw = 0;
                    uint qx = c.V1;
                    // A nor with zero is a plain bitwise NOT of the mask word.
                    c.V1 = ~(qw | qx);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 3, c.V1, qw, qx);
                    uint qy = c.V1;
                    uint qz = c.A0;
                    c.V1 = qy & qz;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, qy, qz);
                    uint ra = c.V0;
                    uint rb = c.V1;
                    c.V0 = ra | rb;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, ra, rb);
                    mem.WriteU32(c.A1 + 72, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 72, c.V0);
                    uint rc = c.A2;
                    // A2 counts passes; the loop stops after the 768th, before A1 advances.
                    c.V0 = c.A2 < 768u ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 6, 768, c.V0, rc);
                    if (c.V0 == 0) break;
                    uint rd = c.A1;
                    c.A1 = c.A1 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, rd);
                }
                uint re = c.A1;
                c.A1 = c.A1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, re);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // A fourth argument of 2 skips the plain copy, so the merged array above is kept.
            if (c.S5 == c.V0)
            {
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                uint qq2 = c.V0;
                c.V1 = c.V0 - 18808u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -18808, c.V1, qq2);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                // Copies all 768 table words to record +72..+3143, replacing the array outright.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    uint qv = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, qv);
                    uint qw = c.A2;
                    c.A2 = c.A2 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, qw);
                    mem.WriteU32(c.A1 + 72, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 72, c.V0);
                    uint qx = c.A2;
                    c.V0 = c.A2 < 768u ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 6, 768, c.V0, qx);
                    if (c.V0 == 0) break;
                    uint qy = c.A1;
                    c.A1 = c.A1 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, qy);
                }
                uint qz = c.A1;
                c.A1 = c.A1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, qz);
            }
        }
        // Restores RA and S0–S5 from the frame and releases the 64 bytes, so the caller gets back
        // the registers it saved.
        c.RA = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
        c.S5 = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
        c.S4 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
        c.S3 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
        c.S2 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        uint rf = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, rf);
    }
}
