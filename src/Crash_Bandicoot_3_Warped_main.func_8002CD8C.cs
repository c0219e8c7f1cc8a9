/*
 * Runs one step over two records, with A0 kept in S0 and A1 in S2. It first calls func_80028D8C on
 * the word at 0x80065D5C; a result of -255 or lower is stored at S0+0x18, and nothing else is
 * done. Otherwise it compares S2's word at +4 with a limit built from linked records; when the
 * word is below the limit, two flags decide between raising it to the limit (and updating several
 * S0 fields) and calling func_8001DB38. Each MIPS instruction acts on CpuContext registers and
 * PSMemory, mirrored by a PgxpCpu call when tracking is on. Every path returns 0xFFFFFF01 (-255)
 * in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002CD8C(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory passed in to be a PSMemory; any other implementation
        // throws InvalidCastException here.
        var ps = (PSMemory)m;
        uint prev, lhs, rhs;

        prev = c.SP;
        // Frame layout: SP+0x10 holds the stack argument for func_8001DB38, SP+0x18 a local word,
        // and SP+0x20 to SP+0x2C the saved S0, S1, S2 and RA.
        c.SP = c.SP - 0x30;
        // PgxpCpu register arguments use MIPS numbering, as the pairs show: 29 is SP, 16 to 18 are
        // S0 to S2, 31 is RA, 2 and 3 are V0 and V1, 4 to 7 are A0 to A3.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x30), c.SP, prev);
        ps.WriteU32(c.SP + 0x20, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x20, c.S0);
        // The arguments are copied into S0 and S2 because the A registers are overwritten by the
        // calls that follow, while S registers are restored from the frame on exit.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ps.WriteU32(c.SP + 0x28, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x28, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = ps.ReadU32(c.V0 + 0x5D5C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x5D5C, c.A0);
        ps.WriteU32(c.SP + 0x2C, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x2C, c.RA);
        ps.WriteU32(c.SP + 0x24, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x24, c.S1);
        // RA is set to the return address of the original call site before each call and is
        // reloaded from SP+0x2C at the end.
        c.RA = 0x8002CDB4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80028D8C(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        prev = c.V1;
        // Signed test: a result of -255 gives V0 = 1 and takes the else branch at the bottom; -254
        // or higher gives 0 and enters the main branch.
        c.V0 = (int)c.V1 < -254 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(-254), c.V0, prev);

        if (c.V0 == 0)
        {
            c.A1 = ps.ReadU32(c.S0 + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x18, c.A1);
            c.V0 = ps.ReadU32(c.S0 + 0x8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x8, c.V0);
            c.S1 = ps.ReadU32(c.A1 + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A1 + 0x14, c.S1);
            c.A0 = ps.ReadU32(c.V0 + 0x34);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x34, c.A0);
            c.V1 = ps.ReadU32(c.S1 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x4, c.V1);
            c.V0 = ps.ReadU32(c.S2 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x4, c.V0);
            prev = c.V1;
            // Limit = (word at S1+4 << 8) minus word at +0x34 of the record at S0+8; for example 3
            // << 8 = 768, minus 128, gives 640.
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, prev);
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.V1;
            // Signed compare: the branch is taken only if S2's word at +4 is below the limit, e.g.
            // 600 < 640.
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);

            if (c.V0 != 0)
            {
                c.V0 = ps.ReadU32(c.A1 + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x10, c.V0);
                c.V0 = ps.ReadU32(c.V0 + 0x2DC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x2DC, c.V0);
                prev = c.V0;
                // Tests bit 1 of the word at +0x2DC of the record reached through A1+0x10.
                c.V0 = c.V0 & 2;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, prev);

                if (c.V0 == 0)
                {
                    // A0 serves as a flag for the update at the join below: 1 means raise the word
                    // and update S0's fields.
                    c.A0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    c.A0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.V1 = ps.ReadU32(c.S0 + 0x108);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x108, c.V1);
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // When S0+0x108 equals 2, the flag stays 1 and the update runs even though bit
                    // 1 was set.
                    if (c.V1 == c.V0)
                    {
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    }
                    else
                    {
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        // Call arguments: A0 = 0, A1 = S0, A2 = 0x900, A3 = 1, and a fifth
                        // argument at SP+0x10 that points to the local at SP+0x18, which holds
                        // 0x6400.
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.V0 = 0x6400;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU32(c.SP + 0x18, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
                        prev = c.SP;
                        c.V0 = c.SP + 0x18;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)0x18, c.V0, prev);
                        c.A2 = 0x900;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A3 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        ps.WriteU32(c.SP + 0x10, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                        c.RA = 0x8002CE3C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8001DB38(c, m);
                        // A0 is cleared after the call, which may have changed it, so the update
                        // below is skipped on this path.
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    }
                }

                if (c.A0 != 0)
                {
                    // The limit is computed again from fresh loads, because the registers that
                    // held it were reused above.
                    c.V1 = ps.ReadU32(c.S0 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x8, c.V1);
                    c.V0 = ps.ReadU32(c.S1 + 0x4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x4, c.V0);
                    c.V1 = ps.ReadU32(c.V1 + 0x34);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x34, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    // S2's word at +4 is raised to the limit, so 600 becomes 640 in the example.
                    ps.WriteU32(c.S2 + 0x4, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x4, c.V0);
                    c.V1 = ps.ReadU32(c.S0 + 0x88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x88, c.V1);
                    c.V0 = ps.ReadU32(c.S0 + 0xA8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xA8, c.V0);
                    // The old value of S0+0x88 is moved to S0+0x114, S0+0x88 is zeroed, and bit 0
                    // of S0+0xA8 is set.
                    ps.WriteU32(c.S0 + 0x88, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x88, 0u);
                    prev = c.V0;
                    c.V0 = c.V0 | 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, prev);
                    ps.WriteU32(c.S0 + 0xA8, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xA8, c.V0);
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    ps.WriteU32(c.S0 + 0x114, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x114, c.V1);
                    // The address is 0x80070000 - 0x7114 = 0x8006EEEC; the word read there is
                    // copied to S0+0x110.
                    c.V0 = ps.ReadU32(c.V0 - 0x7114);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x7114, c.V0);
                    ps.WriteU32(c.S0 + 0x110, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x110, c.V0);
                }
            }
        }
        else
        {
            // Stores the func_80028D8C result of -255 or lower at S0+0x18, the same field the main
            // branch reads as a record pointer.
            ps.WriteU32(c.S0 + 0x18, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x18, c.V1);
        }

        // Restores RA and S0 to S2 from the frame, reversing the saves at entry.
        c.RA = ps.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x2C, c.RA);
        c.S2 = ps.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x28, c.S2);
        c.S1 = ps.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x24, c.S1);
        c.S0 = ps.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
        // The return value is a constant -255, set on every path whatever the branches did.
        c.V0 = 0xFFFFFF01;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        prev = c.SP;
        c.SP = c.SP + 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x30, c.SP, prev);
    }
}
