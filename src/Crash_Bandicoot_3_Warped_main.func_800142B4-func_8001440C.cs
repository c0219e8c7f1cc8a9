/*
 * Three routines that share one CpuContext register file and one PSMemory, taking arguments in A0
 * to A2 and returning a result in V0. Each keeps S registers and RA in a stack frame and restores
 * them before it returns. A word read through the pointer in A0 is tested on bit 0. In
 * func_800142B4 and func_8001440C, an odd word is passed to func_80014B04, and the result is
 * written back over it, so later reads see the new word. func_8001440C then hands that word to
 * func_8001439C as its pointer. When Pgxp.CpuTracking is on, each register or memory step is
 * mirrored to PgxpCpu with its register number: 29 is SP, 16 to 18 are S0 to S2, 31 is RA, and 2
 * to 7 are V0 to A3.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes a pointer in A0, flags in A1 and a value in A2, and keeps them in S0, S1 and S2 across
    /// its calls. When flag bit 1 is clear, the pointer is first followed one level. A word there
    /// equal to a fixed constant ends the call early. The word at S0 then decides whether
    /// func_80014024 is called directly or through the record that func_8001418C returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800142B4(CpuContext c, IMemory memory)
    {
        // The cast needs the caller to pass a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory m = (PSMemory)memory;
        // This is set only on the path that returns the early result, so the shared body is
        // skipped but the epilogue still restores registers.
        bool skipBody = false;
        {
            // Reserves a 32-byte frame: S0, S1 and S2 go at offsets 16, 20 and 24, and RA at 28.
            // The epilogue reads the same offsets back and adds 32.
            uint t = c.SP;
            c.SP = c.SP - 32u;
            // The tracker gets the immediate as a signed 16-bit value, so 0xFFE0 stands for −32.
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)(0xFFE0u)), c.SP, t);
        }
        // Each callee-saved register is stored before it is overwritten, so the caller gets it
        // back unchanged.
        m.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 4, c.S0);
        m.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 5, c.S1);
        m.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(18, 6, c.S2);
        {
            uint t = c.S1;
            // Bit 1 of the flags (value 2) chooses the path. When it is clear, S0 is redirected to
            // the word stored at the pointer; when it is set, the pointer is used as given. For
            // example, flags 1 take this branch and flags 3 take the else branch.
            c.V0 = c.S1 & 2u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 17, (ushort)2, c.V0, t);
        }
        if (c.V0 == 0u)
        {
            // RA is saved on both branches because the shared body below makes calls that
            // overwrite RA.
            m.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            // The LUI and the OR below build one full 32-bit constant, and the loaded word is
            // compared against it.
            c.V0 = 1670774784u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.A0 = m.ReadU32(c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S0, c.A0);
            {
                uint t = c.V0;
                c.V0 = c.V0 | 13439u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(2, 2, (ushort)(13439u), c.V0, t);
            }
            if (c.A0 != c.V0)
            {
                {
                    uint t = c.A0;
                    c.V0 = c.A0 & 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 4, (ushort)1, c.V0, t);
                }
                // An odd word goes to func_80014B04, with A0 set to the word and A1 still holding
                // the flags. The returned V0 replaces the word in memory, and S0 follows that new
                // value. An even word is used as it stands.
                if (c.V0 != 0u)
                {
                    // Before each call, RA is set to a fixed continuation address; RA is restored
                    // from the frame when the routine exits.
                    c.RA = 0x80014308u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    func_80014B04(c, m);
                    m.WriteU32(c.S0, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S0, c.V0);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(16, 2, c.S0);
                }
                else
                {
                    c.S0 = c.A0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(16, 4, c.S0);
                }
            }
            else
            {
                {
                    uint t = c.A0;
                    c.V0 = c.A0 & 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 4, (ushort)1, c.V0, t);
                }
                // A matching word sets V0 to 0xFFFFFFF6 (−10 when read as signed) and sets
                // skipBody, so no callee runs.
                c.V0 = 4294967286u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                skipBody = true;
            }
        }
        else
        {
            m.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        }
        if (!skipBody)
        {
            // The first word at S0 now picks the path by its bit 0.
            c.A0 = m.ReadU32(c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S0, c.A0);
            {
                uint t = c.A0;
                c.V0 = c.A0 & 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 4, (ushort)1, c.V0, t);
            }
            if (c.V0 != 0u)
            {
                // For an odd word, func_80014024 gets A0 as that word, A1 as the flags, A2 as the
                // saved third argument and A3 as the word at offset 4.
                c.A1 = c.S1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 17, c.A1);
                c.A3 = m.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(7, c.S0 + 4u, c.A3);
                c.A2 = c.S2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 18, c.A2);
                c.RA = 0x8001436Cu;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_80014024(c, m);
                // The first word is read again after the call. If it is still odd the result is 0;
                // otherwise that word is returned. For example, 0x80100000 returns 0x80100000,
                // while 0x80100001 returns 0.
                c.V0 = m.ReadU32(c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S0, c.V0);
                {
                    uint t = c.V0;
                    c.V1 = c.V0 & 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(3, 2, (ushort)1, c.V1, t);
                }
                if (c.V1 != 0u)
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(2, 0, c.V0);
                }
            }
            else
            {
                c.A1 = c.S1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 17, c.A1);
                // When the third argument is zero, no call is made and the result is simply the
                // first word.
                if (c.S2 != 0u)
                {
                    c.RA = 0x8001433Cu;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // func_8001418C gets the first word in A0 and the flags in A1. A zero result
                    // skips the second call.
                    func_8001418C(c, m);
                    if (c.V0 == 0u)
                    {
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 17, c.A1);
                    }
                    else
                    {
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 17, c.A1);
                        // A nonzero result is read as a record address. Its word at offset 20
                        // becomes A0 for func_80014024, and A3 again comes from offset 4 of S0.
                        c.A0 = m.ReadU32(c.V0 + 20u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(4, c.V0 + 20u, c.A0);
                        c.A3 = m.ReadU32(c.S0 + 4u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(7, c.S0 + 4u, c.A3);
                        c.A2 = c.S2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(6, 18, c.A2);
                        c.RA = 0x80014354u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        func_80014024(c, m);
                    }
                }
                // On the even-word path, the result is the first word, read again after any calls.
                c.V0 = m.ReadU32(c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S0, c.V0);
            }
        }
        // Restores the registers from their frame slots and frees the frame, leaving V0 untouched
        // so it carries the result.
        c.RA = m.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = m.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = m.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = m.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        {
            uint t = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)32u, c.SP, t);
        }
    }

    /// <summary>
    /// Takes a pointer in A0 and a value in A1, and returns its result in V0. Only a nonzero A1
    /// leads to a call. With an odd first word, func_800140C0 is called on that word directly. With
    /// an even first word, func_8001418C looks up a record, and func_800140C0 is called on the
    /// record's word at offset 20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001439C(CpuContext c, IMemory memory)
    {
        PSMemory m = (PSMemory)memory;
        {
            uint t = c.SP;
            // Reserves a 24-byte frame, with S0 at offset 16 and RA at 20.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)(0xFFE8u)), c.SP, t);
        }
        // The pointer is copied to V1 because A0 is about to be replaced by the word it points to.
        c.V1 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(3, 4, c.V1);
        m.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.A0 = m.ReadU32(c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.V1, c.A0);
        {
            uint t = c.A0;
            c.V0 = c.A0 & 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 4, (ushort)1, c.V0, t);
        }
        if (c.V0 != 0u)
        {
            c.S0 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 5, c.S0);
            // For an odd word with a zero A1, the result is 0.
            c.V0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 0, c.V0);
            if (c.S0 != 0u)
            {
                // A0 still holds the odd word, so func_800140C0 gets that word with A1 set to the
                // value, and its V0 becomes the result.
                c.A1 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x800143FCu;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_800140C0(c, m);
            }
        }
        else
        {
            c.S0 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 5, c.S0);
            // For an even word with a zero A1, the pointer itself is returned.
            c.V0 = c.V1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 3, c.V0);
            if (c.S0 != 0u)
            {
                c.RA = 0x800143D0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_8001418C(c, m);
                if (c.V0 != 0u)
                {
                    c.A0 = m.ReadU32(c.V0 + 20u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(4, c.V0 + 20u, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x800143FCu;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    func_800140C0(c, m);
                }
                else
                {
                    // When no record is found, the result is 1. So the even path returns the
                    // pointer, 1, or the result of func_800140C0.
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = m.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        {
            uint t = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)24u, c.SP, t);
        }
    }

    /// <summary>
    /// Takes a pointer in A0 and a value in A1, and returns whatever func_8001439C returns. An odd
    /// word at the pointer is first replaced through func_80014B04 and written back. func_8001439C
    /// then receives the resulting word as its pointer, not the original pointer, along with the
    /// original A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001440C(CpuContext c, IMemory memory)
    {
        PSMemory m = (PSMemory)memory;
        {
            uint t = c.SP;
            // Reserves a 32-byte frame, with S0 at offset 16, S1 at 20 and RA at 24.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)(0xFFE0u)), c.SP, t);
        }
        m.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 4, c.S0);
        m.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.A0 = m.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.S0, c.A0);
        {
            uint t = c.A0;
            c.V0 = c.A0 & 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 4, (ushort)1, c.V0, t);
        }
        if (c.V0 == 0u)
        {
            // A1 is copied to S1 so the value survives the call below and can be passed again as
            // A1.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 5, c.S1);
            // An even word is passed on unchanged.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 4, c.V0);
        }
        else
        {
            c.S1 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 5, c.S1);
            c.RA = 0x8001443Cu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80014B04(c, m);
            // The replacement overwrites the odd word, so later reads through the pointer see the
            // new word.
            m.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0, c.V0);
        }
        // The word in V0 becomes the pointer argument. The V0 that func_8001439C returns passes
        // straight back to the caller.
        c.A0 = c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 2, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 17, c.A1);
        c.RA = 0x80014454u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_8001439C(c, m);
        // Restoring RA, S1 and S0 leaves V0 untouched.
        c.RA = m.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = m.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = m.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        {
            uint t = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)32u, c.SP, t);
        }
    }
}
