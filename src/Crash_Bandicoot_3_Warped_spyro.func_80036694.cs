/*
 * Advances three words at offsets 12, 16 and 20 of the record passed in A0 by an amount taken from
 * two signed 16-bit tables, then runs optional checks picked by a flag word and commits the
 * result. The new values are built first in a three-word stack buffer at SP+24, and each helper
 * gets a pointer to that buffer so it can test or change it before anything is written back. Early
 * exits return 1 or 2 and leave the record unchanged. Otherwise offsets 12 and 16 are written
 * back, offset 20 only when flag bit 4 is set, two routines are run on the record, and 0 or 4 is
 * returned. Every return path goes through Epilogue, which restores the saved registers and
 * releases the 64-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Uses the MIPS register convention: A0 is the record pointer, A1 the table index, A2 the step
    /// amount and A3 a switch for the func_8004B5D4 test. The fifth and sixth arguments come from
    /// the caller's stack slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036694(CpuContext c, IMemory m)
    {
        // Memory is used as PSMemory for every access below.
        var mem = (PSMemory)m;
        var sp_00 = c.SP;
        // Opens a 64-byte frame. Epilogue adds the same 64 back, so every exit must call it
        // exactly once.
        c.SP = c.SP - 64u;
        // Each Pgxp line mirrors the instruction just done into the PGXP tracker when tracking is
        // on, using MIPS register numbers (29 is SP, 31 is RA, 16 to 20 are S0 to S4).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFC0), c.SP, sp_00);
        // S0 to S4 and RA are saved at SP+40..60 because this method overwrites them, and Epilogue
        // reloads them from the same slots.
        mem.WriteU32(c.SP + 44, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
        // S1 keeps the record pointer for the whole method, because A0 is reused for call
        // arguments.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        mem.WriteU32(c.SP + 52, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52, c.S3);
        // SP+80 is the caller's SP+16, the fifth-argument slot. This value goes into S3 as an
        // extra amount and a func_80049044 argument.
        c.S3 = mem.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 80, c.S3);
        // Reads a global word at 0x80070000-2348. It selects how A2 is scaled: 3 gives ×1.5, 4
        // gives ×2, and any other value leaves it unchanged.
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 2348);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2348, c.V1);
        c.A1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
        mem.WriteU32(c.SP + 40, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
        c.S0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        mem.WriteU32(c.SP + 48, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
        // SP+84 is the sixth-argument slot. S2 holds the flag word tested bit by bit below: 1, 2,
        // 4, 16, 32 and the masks 20 and 84.
        c.S2 = mem.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 84, c.S2);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 60, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
        // S4 is saved on both branches before any path can change it, so the Epilogue reload is
        // always valid.
        if (c.V1 != c.V0) {
            mem.WriteU32(c.SP + 56, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56, c.S4);
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                var sp_4c = c.A2;
                // Mode 4 doubles the amount, so 100 becomes 200.
                c.A2 = c.A2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 1, c.A2, sp_4c);
            }
        } else {
            mem.WriteU32(c.SP + 56, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56, c.S4);
            var sp_40 = c.A2;
            // Mode 3 adds half of A2 by arithmetic shift, so 100 becomes 150. A negative value
            // rounds toward minus infinity: -3 gives -2, so the total is -5.
            c.V0 = (uint)((int)c.A2 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 1, c.V0, sp_40);
            var sp_44 = c.A2;
            var sp_48 = c.V0;
            c.A2 = sp_44 + sp_48;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, sp_44, sp_48);
        }
        var sp_50 = c.A0;
        // The index is doubled because both tables hold 2-byte entries.
        c.A0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, sp_50);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var sp_54 = c.At;
        var sp_58 = c.A0;
        c.At = sp_54 + sp_58;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, sp_54, sp_58);
        // Signed halfword from the table at 0x80066B08. It is sign-extended so negative entries
        // give negative steps.
        c.V0 = (uint)unchecked((short)mem.ReadU16(c.At + 27400));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 27400, c.V0);
        var sp_5c = c.V0;
        var sp_60 = c.A2;
        // A signed 64-bit product, as MIPS mult leaves it in HI:LO. Only LO is used below, so
        // products beyond 32 bits are cut off.
        var sp_res_599c = (long)((int)sp_5c * (long)(int)sp_60);
        c.LO = (uint)sp_res_599c;
        c.HI = (uint)(sp_res_599c >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 6, c.HI, c.LO, sp_5c, sp_60, true);
        c.V0 = mem.ReadU32(c.S1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 12, c.V0);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        var sp_68 = c.T0;
        // The arithmetic shift by 12 divides by 4096 as a fixed-point scale. For example, entry
        // 2048 times amount 100 gives 204800, and 204800 >> 12 = 50, which is added to the word at
        // record+12.
        c.V1 = (uint)((int)c.T0 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 12, c.V1, sp_68);
        var sp_6c = c.V0;
        var sp_70 = c.V1;
        c.V0 = sp_6c + sp_70;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, sp_6c, sp_70);
        // The buffer word at SP+24 holds the candidate for record+12. Nothing is written to the
        // record yet.
        mem.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        c.At = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var sp_74 = c.At;
        var sp_78 = c.A0;
        c.At = sp_74 + sp_78;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, sp_74, sp_78);
        // The second table starts 128 bytes lower, at 0x80066A88. The same index, product and >>12
        // steps give the candidate for record+16 at SP+28.
        c.V0 = (uint)unchecked((short)mem.ReadU16(c.At + 27272));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.At + 27272, c.V0);
        var sp_7c = c.V0;
        var sp_80 = c.A2;
        var sp_res_5bb4 = (long)((int)sp_7c * (long)(int)sp_80);
        c.LO = (uint)sp_res_5bb4;
        c.HI = (uint)(sp_res_5bb4 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 6, c.HI, c.LO, sp_7c, sp_80, true);
        c.V0 = mem.ReadU32(c.S1 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16, c.V0);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        var sp_88 = c.T0;
        c.V1 = (uint)((int)c.T0 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 12, c.V1, sp_88);
        var sp_8c = c.V0;
        var sp_90 = c.V1;
        c.V0 = sp_8c + sp_90;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, sp_8c, sp_90);
        mem.WriteU32(c.SP + 28, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
        // Record+20 is copied unchanged into SP+32. It is changed only by flag bits 1, 4 and 16
        // and the helpers.
        c.V0 = mem.ReadU32(c.S1 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20, c.V0);
        // A1 still holds the caller's A3. When it is zero, the func_8004B5D4 test is skipped
        // completely.
        if (c.A1 == 0u) {
            mem.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
        } else {
            mem.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            var sp_a0 = c.S2;
            // With flag bit 2 set, func_8004B5D4 runs with 3 as its sixth argument and its result
            // is ignored. Without it, the sixth argument is 0 and a nonzero result aborts the
            // move.
            c.V0 = c.S2 & 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)2, c.V0, sp_a0);
            if (c.V0 != 0u) {
                var sp_a4 = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, sp_a4);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // SP+16 and SP+20 are the callee's fifth and sixth argument slots: the record
                // pointer and the mode value.
                mem.WriteU32(c.SP + 16, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
                mem.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                // RA is set to the original return address before each call, so the emulated
                // register matches what the callee would see.
                c.RA = 0x8003679Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004B5D4(c, m);
            } else {
                var sp_a8 = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, sp_a8);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                mem.WriteU32(c.SP + 16, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
                mem.WriteU32(c.SP + 20, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
                c.RA = 0x80036774u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004B5D4(c, m);
                // A nonzero result returns 1 before the buffer is copied to the record, so the
                // record stays as it was.
                if (c.V0 != 0u) {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    Epilogue();
                    return;
                }
                // This 1 is overwritten by the bit-1 test below. It does not reach the caller.
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        var sp_ac = c.S2;
        // Flag bit 1 raises the candidate at SP+32 by 300 plus S3. For example, 1000 with S3 = 50
        // becomes 1350.
        c.V0 = c.S2 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)1, c.V0, sp_ac);
        if (c.V0 != 0u) {
            c.V0 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32, c.V0);
            var sp_b0 = c.V0;
            c.V0 = c.V0 + 300u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)300, c.V0, sp_b0);
            var sp_b4 = c.V0;
            var sp_b8 = c.S3;
            c.V0 = sp_b4 + sp_b8;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, sp_b4, sp_b8);
            mem.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
        }
        // A zero S3 skips the whole func_80049044 block, so S0 stays 0.
        if (c.S3 == 0u) {
            var sp_bc = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, sp_bc);
        } else {
            var sp_c0 = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, sp_c0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
            c.RA = 0x800367D0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80049044(c, m);
            // A zero result from func_80049044 just continues. The masked V0 is recomputed before
            // it is used.
            if (c.V0 == 0u) {
                var sp_c4 = c.S2;
                c.V0 = c.S2 & 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)32, c.V0, sp_c4);
            } else {
                var sp_c8 = c.S2;
                c.V0 = c.S2 & 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)32, c.V0, sp_c8);
                // A nonzero result without flag bit 32 returns 2 with the record unchanged.
                if (c.V0 == 0u) {
                    var sp_cc = c.SP;
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, sp_cc);
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    Epilogue();
                    return;
                }
                var sp_d0 = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, sp_d0);
                // With bit 32, the buffer is passed to func_80016CFC together with the fixed
                // address 0x80072E28, tested again with func_80049044, and passed once more to
                // func_80016CFC. The second func_80049044 result is not checked.
                c.S0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                var sp_d4 = c.S0;
                c.S0 = c.S0 + 11816u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)11816, c.S0, sp_d4);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x800367F0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016CFC(c, m);
                var sp_d8 = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, sp_d8);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                c.RA = 0x80036800u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80049044(c, m);
                var sp_dc = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, sp_dc);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x8003680Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016CFC(c, m);
                // S0 = 4 becomes the return value if no later exit is taken.
                c.S0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            }
        }
        var sp_e0 = c.S2;
        // Mask 20 covers bits 4 and 16, the two paths below that read S4. Setting S4 here means
        // both of them always see a fresh value.
        c.V0 = c.S2 & 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)20, c.V0, sp_e0);
        if (c.V0 == 0u) {
            var sp_e4 = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, sp_e4);
        } else {
            var sp_e8 = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, sp_e8);
            c.V0 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32, c.V0);
            // func_8004A7E4 gets the buffer, with its third word raised by 1024, and the constant
            // 5000. Its result becomes the base in S4.
            c.A1 = 5000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            var sp_f4 = c.V0;
            c.V0 = c.V0 + 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1024, c.V0, sp_f4);
            mem.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            c.RA = 0x80036830u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004A7E4(c, m);
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
        }
        var sp_104 = c.S2;
        c.V0 = c.S2 & 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)16, c.V0, sp_104);
        if (c.V0 != 0u) {
            // The target is S4 plus the signed halfword at record+56, compared against the current
            // record+20.
            c.V0 = (uint)unchecked((short)mem.ReadU16(c.S1 + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 56, c.V0);
            c.A0 = mem.ReadU32(c.S1 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 20, c.A0);
            var sp_10c = c.S4;
            var sp_110 = c.V0;
            c.V1 = sp_10c + sp_110;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 20, 2, c.V1, sp_10c, sp_110);
            var sp_114 = c.V1;
            var sp_118 = c.A0;
            c.V0 = sp_114 - sp_118;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, sp_114, sp_118);
            // Both branches compute the absolute gap and return 2 when it is 201 or more. For
            // example, record+20 = 1000, S4 = 1100 and halfword = 150 give a gap of 250, so the
            // method returns 2.
            if ((int)c.V0 <= 0) {
                var sp_11c = c.V0;
                c.V0 = (uint)((int)c.V0 < 201 ? 1 : 0);
                // This comparison result is overwritten on the next line. Only the negated gap is
                // tested.
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)201, c.V0, sp_11c);
                var sp_11d = c.A0;
                var sp_11e = c.V1;
                c.V0 = sp_11d - sp_11e;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, sp_11d, sp_11e);
                var sp_11f = c.V0;
                c.V0 = (uint)((int)c.V0 < 201 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)201, c.V0, sp_11f);
                if (c.V0 == 0u) {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    Epilogue();
                    return;
                }
            } else {
                var sp_120 = c.V0;
                c.V0 = (uint)((int)c.V0 < 201 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)201, c.V0, sp_120);
                if (c.V0 == 0u) {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    Epilogue();
                    return;
                }
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        // The commit point. Every path that reaches here writes SP+24 and SP+28 into record+12 and
        // record+16.
        c.V0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
        mem.WriteU32(c.S1 + 12, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 12, c.V0);
        c.V0 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
        mem.WriteU32(c.S1 + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 16, c.V0);
        var sp_124 = c.S2;
        // Flag bit 4 sets record+20 toward S4 plus the halfword at record+56, while bits 1 and 2
        // leave it unchanged. Both branches leave V0 = flags & 84 for the test after this block.
        c.V0 = c.S2 & 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)4, c.V0, sp_124);
        if (c.V0 == 0u) {
            var sp_128 = c.S2;
            c.V0 = c.S2 & 84u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)84, c.V0, sp_128);
        } else {
            var sp_12c = c.S2;
            c.V0 = c.S2 & 84u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)84, c.V0, sp_12c);
            c.V1 = (uint)unchecked((short)mem.ReadU16(c.S1 + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 56, c.V1);
            c.V0 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32, c.V0);
            c.A0 = mem.ReadU32(c.S1 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 20, c.A0);
            var sp_130 = c.V0;
            c.V0 = c.V0 + 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1024, c.V0, sp_130);
            var sp_134 = c.S4;
            var sp_138 = c.V1;
            c.V1 = sp_134 + sp_138;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 20, 3, c.V1, sp_134, sp_138);
            var sp_13c = c.V1;
            var sp_140 = c.A0;
            c.V1 = sp_13c - sp_140;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, sp_13c, sp_140);
            mem.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            // This computes the absolute value of the gap. V1 keeps the signed gap for choosing
            // the direction.
            if ((int)c.V1 >= 0) {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            } else {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                var sp_144 = 0u;
                var sp_148 = c.V0;
                c.V0 = sp_144 - sp_148;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, sp_144, sp_148);
            }
            var sp_14c = c.V0;
            c.V0 = (uint)((int)c.V0 < 601 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)601, c.V0, sp_14c);
            // A gap of 601 or more moves record+20 by only 250 toward the target. For example,
            // 1000 with target 2000 becomes 1250. A gap of 300, with target 1300, jumps straight
            // to 1300.
            if (c.V0 == 0u) {
                if ((int)c.V1 > 0) {
                    c.V0 = mem.ReadU32(c.S1 + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20, c.V0);
                    var sp_154 = c.V0;
                    c.V0 = c.V0 + 250u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)250, c.V0, sp_154);
                } else {
                    c.V0 = mem.ReadU32(c.S1 + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20, c.V0);
                    var sp_150 = c.V0;
                    c.V0 = c.V0 - 250u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-250, c.V0, sp_150);
                }
            } else {
                c.V0 = (uint)unchecked((short)mem.ReadU16(c.S1 + 56));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 56, c.V0);
                var sp_158 = c.S4;
                var sp_15c = c.V0;
                c.V0 = sp_158 + sp_15c;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, sp_158, sp_15c);
            }
            mem.WriteU32(c.S1 + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 20, c.V0);
            var sp_160 = c.S2;
            c.V0 = c.S2 & 84u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)84, c.V0, sp_160);
        }
        // Mask 84 is bits 4, 16 and 64. If any of them is set, func_800505DC runs on the record
        // before func_8004FBF0.
        if (c.V0 == 0u) {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        } else {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x8003691Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800505DC(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        }
        // func_8004FBF0 runs on every committing path, with the record and the constant 2.
        c.A1 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80036928u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004FBF0(c, m);
        // Returns S0: 4 after the flag-32 sequence, otherwise 0.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        Epilogue();

        // Reloads RA and S0 to S4 from their frame slots and pops the 64 bytes. Every return runs
        // it so the caller's registers and SP come back intact.
        void Epilogue()
        {
            c.RA = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
            c.S4 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56, c.S4);
            c.S3 = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
            c.S2 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
            c.S1 = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
            c.S0 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
            var sp_164 = c.SP;
            c.SP = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, sp_164);
        }
    }
}
