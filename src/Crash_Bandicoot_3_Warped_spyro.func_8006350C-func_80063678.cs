/*
 * Recompiled PlayStation CPU routines that work on emulated memory through a CpuContext register
 * file, with each operation also sent to PgxpCpu when Pgxp.CpuTracking is on. func_8006350C sets a
 * flag word at 0x8006F024 to 1. It raises two counters at 0x80071F10 and 0x80071F14 toward a cap
 * of 150, depending on words at 0x8006F00C and 0x8006F010. When the word at 0x8006EFF4 is nonzero,
 * it walks 240-byte records from a table base, calling func_8006379C once and func_800639B0 in a
 * loop. func_80063678 returns that flag in V0 and resets it to zero.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Uses the MIPS calling convention: the caller's RA is saved in a 0x18-byte stack frame
    /// because the nested calls overwrite RA, and V0 is 0 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006350C(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        uint old_sp;
        uint old_a0;
        uint lhs, rhs;

        old_sp = c.SP;
        // Each statement has a PgxpCpu twin taking MIPS register numbers (29 = SP, 31 = RA, 2 =
        // V0), so the tracker follows the same values.
        c.SP = c.SP - 0x18u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, old_sp);
        c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Word at 0x8006F00C (0x80070000 - 0xFF4): a nonzero value selects the first counter, and
        // the word is reloaded later as the record index.
        c.V1 = p.ReadU32(c.V1 - 0xff4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0xff4u, c.V1);
        c.V0 = 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.SP + 0x10u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10u, c.RA);
        c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 1 is written to 0x8006F024 on both paths; func_80063678 reads and clears it.
        if (c.V1 == 0x0u)
        {
            p.WriteU32(c.At - 0xfdcu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0xfdcu, c.V0);
        }
        else
        {
            p.WriteU32(c.At - 0xfdcu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0xfdcu, c.V0);
            c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            old_a0 = c.A0; c.A0 = c.A0 + 0x1f10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x1f10, c.A0, old_a0);
            c.V1 = p.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            // Signed test: the counter at 0x80071F10 is stored back incremented only while it is
            // below 150, so 149 becomes 150. At 150 the incremented value stays in V0 and is not
            // written, so the counter holds at the cap.
            c.V0 = (int)c.V1 < 150 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)150, c.V0, c.V1);
            if (c.V0 == 0x0u)
            {
                c.V0 = c.V1 + 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, c.V1);
            }
            else
            {
                c.V0 = c.V1 + 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, c.V1);
                p.WriteU32(c.A0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
            }
        }
        c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The second counter at 0x80071F14 has the same 150 cap but advances only when the word at
        // 0x8006F010 is zero, the opposite sense of the first test.
        c.V0 = p.ReadU32(c.V0 - 0xff0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xff0u, c.V0);
        if (c.V0 == 0x0u)
        {
            c.A0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            old_a0 = c.A0; c.A0 = c.A0 + 0x1f14u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x1f14, c.A0, old_a0);
            c.V1 = p.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = (int)c.V1 < 150 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)150, c.V0, c.V1);
            if (c.V0 == 0x0u)
            {
                c.V0 = c.V1 + 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, c.V1);
            }
            else
            {
                c.V0 = c.V1 + 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, c.V1);
                p.WriteU32(c.A0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
            }
        }
        c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Record processing runs only when the word at 0x8006EFF4 is nonzero.
        c.V0 = p.ReadU32(c.V0 - 0x100cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x100cu, c.V0);
        if (c.V0 != 0x0u)
        {
            c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = p.ReadU32(c.V1 - 0xff4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0xff4u, c.V1);
            c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = p.ReadU32(c.V0 - 0xff0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xff0u, c.V0);
            lhs = c.V0; rhs = c.V1;
            // Signed compare of the 0x8006F010 word against the 0x8006F00C index. If it is less,
            // nothing further happens; the shift into A0 only changes a register.
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 != 0x0u)
            {
                c.A0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 4, c.A0, c.V1);
            }
            else
            {
                // A0 = index * 240 by shift and subtract: for index 3, 3<<4 = 48, 48 - 3 = 45,
                // 45<<4 = 720. Adding the table base read from 0x8006EFF0 gives the record address
                // passed in A0.
                c.A0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 4, c.A0, c.V1);
                lhs = c.A0;
                c.A0 = lhs - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, c.V1);
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = p.ReadU32(c.V0 - 0x1010u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1010u, c.V0);
                lhs = c.A0;
                c.A0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, lhs);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // Before the first call, the word at 0x8006F000 is cleared and the index is saved
                // at 0x8006EFFC, which the loop below rereads after every call.
                p.WriteU32(c.At - 0x1000u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x1000u, 0u);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                p.WriteU32(c.At - 0x1004u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 0x1004u, c.V1);
                lhs = c.A0;
                c.A0 = c.V0 + lhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, c.V0, lhs);
                c.RA = 0x800635dcu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_8006379C receives the record address. A zero result in V0 leads to an
                // indirect call through the function pointer at 0x8006EFBC with A0 = 0xFFFF,
                // routed through Dispatcher because the target is read from memory.
                func_8006379C(c, m);
                if (c.V0 == 0x0u)
                {
                    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = p.ReadU32(c.V0 - 0x1044u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1044u, c.V0);
                    c.A0 = 0xffffu; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, (ushort)0xffff, c.A0, 0u);
                    c.RA = 0x800635f8u;
                    Dispatcher.Call(c, m, c.V0);
                }
                // The index is reloaded from 0x8006EFFC instead of being kept in V1, since the
                // calls above can overwrite V1.
                c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = p.ReadU32(c.V1 - 0x1004u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1004u, c.V1);
                c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = p.ReadU32(c.V0 - 0xff0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xff0u, c.V0);
                c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                p.WriteU32(c.At - 0xffcu, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0xffcu, 0u);
                lhs = c.V0; rhs = c.V1;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                // The loop repeats while the 0x8006F010 word is not less than the saved index
                // (signed). Both are reread each pass, so it ends only when memory holding one of
                // them changes.
                if (c.V0 == 0x0u)
                {
                    do
                    {
                        // Polling on each pass lets the Interrupts runtime act inside a loop whose
                        // exit depends on memory changing.
                        Poll(c, m);
                        // Same index * 240 record address as above, recomputed for the current
                        // saved index.
                        c.A0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 4, c.A0, c.V1);
                        lhs = c.A0;
                        c.A0 = lhs - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, c.V1);
                        c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = p.ReadU32(c.V0 - 0x1010u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1010u, c.V0);
                        lhs = c.A0;
                        c.A0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, lhs);
                        lhs = c.A0;
                        c.A0 = c.V0 + lhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, c.V0, lhs);
                        c.RA = 0x80063638u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800639B0(c, m);
                        c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = p.ReadU32(c.V1 - 0x1004u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1004u, c.V1);
                        c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = p.ReadU32(c.V0 - 0xff0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xff0u, c.V0);
                        lhs = c.V0; rhs = c.V1;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                    } while (c.V0 == 0x0u);
                }
                c.V1 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Writes halfword 0x88 at offset 0xE of the structure addressed by the word at
                // 0x8006F020; this is reached only after records were processed.
                c.V1 = p.ReadU32(c.V1 - 0xfe0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0xfe0u, c.V1);
                c.V0 = 0x88u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU16(c.V1 + 0xeu, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0xeu, c.V0);
            }
        }
        // Epilogue: RA is restored from the frame, V0 is set to 0 as the result, and the 0x18-byte
        // frame is released.
        c.RA = p.ReadU32(c.SP + 0x10u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);
        c.V0 = 0x0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        old_sp = c.SP;
        c.SP = c.SP + 0x18u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, old_sp);
    }

    /// <summary>
    /// Read-and-clear of the flag at 0x8006F024: the old value is returned in V0 and the word is
    /// zeroed. A second call with no write in between returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80063678(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = p.ReadU32(c.V0 - 0xfdcu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xfdcu, c.V0);
        c.At = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        p.WriteU32(c.At - 0xfdcu, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0xfdcu, 0u);
    }
}
