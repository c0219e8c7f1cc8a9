/*
 * Three routines that run MIPS code against a CpuContext register file and PSMemory, keeping stack
 * frames and callee-saved registers in emulated memory laid out as the MIPS calling convention
 * expects. The first two build a seven-word argument block on their own stack, pass its address in
 * A2 to a callee, then copy the block's sixth word into offset 212 of the object given in A0, and
 * both return 0xFFFFFF01. The third appends words to a buffer whose write cursor lives at offset
 * 188 of an object, calls func_8001D588, sets offset 192 from a masked table index, and hands off
 * to func_80038E28. When Pgxp.CpuTracking is on, each register or memory step is mirrored into
 * PgxpCpu right after it happens, so the two must stay in step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Packs its four register arguments and the fifth stack argument into a block, calls
    /// func_80019A38 with that block, and writes the block's result word back into the first
    /// argument's object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001E34C(CpuContext c, IMemory m)
    {
	    var ps = (PSMemory)m;
        uint oldSp = c.SP;
        // Reserves a 56-byte frame: SP+48 and SP+52 hold saved S0 and RA, SP+16 to SP+40 hold the
        // block, and SP+72 is the caller's fifth-argument slot at old SP+16.
        c.SP -= 56;
        if (Pgxp.CpuTracking)
        {
            // Register numbers follow MIPS numbering (29 SP, 16 S0, 4 A0, 5 A1, 31 RA); each call
            // receives the value just computed so the tracker's shadow register matches.
            PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, oldSp);
        }
        ps.WriteU32(c.SP + 48, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 48, c.S0);
        }
        // S0 keeps the first argument across the call; it becomes block word 0 and is the target
        // tested after the call.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        c.V0 = ps.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 72, c.V0);
        }
        c.A0 = 2147614720;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        // Block layout: +16 first argument, +20 second, +24 fourth (A3), +28 third (A2), +32 and
        // +36 zero, +40 fifth, so A2 and A3 land in the reverse order of their register numbers.
        ps.WriteU32(c.SP + 20, c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(5, c.SP + 20, c.A1);
        }
        c.A1 = 2147614720;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        uint oldA0 = c.A0;
        // 0x80020000 minus 0x6684 gives A0 = 0x8001997C.
        c.A0 = unchecked(c.A0 - 26244);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, unchecked((short)-26244), c.A0, oldA0);
        }
        uint oldA1 = c.A1;
        // 0x80020000 minus 0x220C gives A1 = 0x8001DDF4, the same A1 the second routine passes.
        c.A1 = unchecked(c.A1 - 8716);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 5, unchecked((short)-8716), c.A1, oldA1);
        }
        ps.WriteU32(c.SP + 28, c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.SP + 28, c.A2);
        }
        // A2 points at the block so the callee can read it and update it in place.
        c.A2 = c.SP + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 29, unchecked((short)16), c.A2, c.SP);
        }
        ps.WriteU32(c.SP + 52, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 52, c.RA);
        }
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        ps.WriteU32(c.SP + 24, c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(7, c.SP + 24, c.A3);
        }
        ps.WriteU32(c.SP + 32, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 32, 0);
        }
        // SP+36 starts at zero and is the word copied out after the call, so zero is stored if the
        // callee leaves it alone.
        ps.WriteU32(c.SP + 36, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 36, 0);
        }
        ps.WriteU32(c.SP + 40, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 40, c.V0);
        }
        // RA is set to this routine's resume address before the call so the callee sees the return
        // link it would on hardware.
        c.RA = 2147607444;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80019A38(c, m);
        // A zero first argument skips the write-back; the test relies on func_80019A38 preserving
        // S0.
        if (c.S0 != 0)
        {
            c.V0 = ps.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 36, c.V0);
            }
            ps.WriteU32(c.S0 + 212, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 212, c.V0);
            }
        }
        c.RA = ps.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 52, c.RA);
        }
        c.S0 = ps.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 48, c.S0);
        }
        // V0 becomes 0xFFFFFF01 (-255 as signed) whatever the callee returned.
        c.V0 = 4294967041;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        oldSp = c.SP;
        c.SP += 56;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, oldSp);
        }
        return;
    }

    /// <summary>
    /// Same pattern as func_8001E34C but takes a fifth and sixth stack argument, moves the second
    /// argument into A0, and calls func_8001997C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001E3BC(CpuContext c, IMemory m)
    {
	    var ps = (PSMemory)m;
        uint oldSp = c.SP;
        c.SP -= 56;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, oldSp);
        }
        ps.WriteU32(c.SP + 48, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 48, c.S0);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        c.V0 = ps.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 72, c.V0);
        }
        // V0 and V1 read the fifth and sixth arguments from old SP+16 and old SP+20.
        c.V1 = ps.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.SP + 76, c.V1);
        }
        // The second argument becomes the callee's first; the first argument lives on only in S0
        // and block word 0.
        c.A0 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 5, c.A0);
        }
        ps.WriteU32(c.SP + 20, c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.SP + 20, c.A2);
        }
        c.A2 = c.SP + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 29, unchecked((short)16), c.A2, c.SP);
        }
        ps.WriteU32(c.SP + 52, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 52, c.RA);
        }
        // Block layout: +16 first argument, +20 third, +24 fifth, +28 fourth, +32 and +36 zero,
        // +40 sixth.
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        ps.WriteU32(c.SP + 28, c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(7, c.SP + 28, c.A3);
        }
        ps.WriteU32(c.SP + 32, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 32, 0);
        }
        ps.WriteU32(c.SP + 36, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 36, 0);
        }
        ps.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 24, c.V0);
        }
        c.V0 = 2147614720;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.A1 = unchecked(c.V0 - 8716);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 2, unchecked((short)-8716), c.A1, c.V0);
        }
        ps.WriteU32(c.SP + 40, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.SP + 40, c.V1);
        }
        c.RA = 2147607556;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8001997C(c, m);
        // Same write-back into offset 212 as the first routine; relies on func_8001997C preserving
        // S0.
        if (c.S0 != 0)
        {
            c.V0 = ps.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 36, c.V0);
            }
            ps.WriteU32(c.S0 + 212, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 212, c.V0);
            }
        }
        c.RA = ps.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 52, c.RA);
        }
        c.S0 = ps.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 48, c.S0);
        }
        // Returns -255 in V0 just as the first routine does.
        c.V0 = 4294967041;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        oldSp = c.SP;
        c.SP += 56;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, oldSp);
        }
        return;
    }

    /// <summary>
    /// Copies a counted run of words into an object's buffer, then sets up offset 192 and calls two
    /// further routines.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001E42C(CpuContext c, IMemory m)
    {
	    var ps = (PSMemory)m;
        uint oldSp = c.SP;
        c.SP -= 32;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, oldSp);
        }
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        // S0 holds the object and S1 the second argument, which later feeds the table index.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        ps.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 5, c.S1);
        }
        // A1 takes the count (third argument) and A0 is the loop counter starting at zero.
        c.A1 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 6, c.A1);
        }
        c.A0 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        uint oldA0, oldV0, oldA3;
        // Signed test: a zero or negative count copies nothing and leaves A3 unchanged; RA is
        // saved on both paths.
        if ((int)c.A1 <= 0)
        {
            ps.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }
        }
        else
        {
            ps.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }
            while (true)
            {
                // Interrupts are polled once per copied word so long runs still let them be
                // serviced.
                Interrupts.Poll(c, m);
                // Each pass reads a source word at A3 and the cursor at S0+188, stores the word at
                // the cursor, and writes the cursor back 4 bytes further, so offset 188 is current
                // after every word.
                c.V1 = ps.ReadU32(c.A3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A3, c.V1);
                }
                c.V0 = ps.ReadU32(c.S0 + 188);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 188, c.V0);
                }
                oldA0 = c.A0;
                c.A0 = unchecked(c.A0 + 1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, oldA0);
                }
                ps.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.V0, c.V1);
                }
                oldV0 = c.V0;
                c.V0 = unchecked(c.V0 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, oldV0);
                }
                ps.WriteU32(c.S0 + 188, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 188, c.V0);
                }
                // Ends once the counter reaches the count; with count 3 and A3 = P it copies P,
                // P+4, P+8 and the cursor grows by 12.
                c.V0 = (int)c.A0 < (int)c.A1 ? 1U : 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 4, 5, c.V0, c.A0, c.A1);
                }
                if (c.V0 == 0)
                {
                    break;
                }
                oldA3 = c.A3;
                c.A3 = unchecked(c.A3 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, oldA3);
                }
            }
            // This last step leaves A3 at start plus 4 times count (P+12 in the example), the
            // value func_8001D588 receives in A3.
            oldA3 = c.A3;
            c.A3 = unchecked(c.A3 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, oldA3);
            }
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        // func_8001D588 gets the object, the count, 0xFFFF and the advanced source pointer.
        c.A2 = 65535;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(6, 0, unchecked((ushort)65535), c.A2, 0);
        }
        c.RA = 2147607680;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_8001D588(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.A1 = 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        c.A2 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 0, c.A2);
        }
        // Two loads: the word at S0+12, then the word 20 bytes into what it points at, give a
        // table base.
        c.V0 = ps.ReadU32(c.A0 + 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A0 + 12, c.V0);
        }
        // The index is S1's low 14 bits times 4; S1 = 0x4005 keeps 5, a byte offset of 20, so
        // S0+192 gets base+20.
        c.V1 = c.S1 & 16383;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(3, 17, unchecked((ushort)16383), c.V1, c.S1);
        }
        c.V0 = ps.ReadU32(c.V0 + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 20, c.V0);
        }
        uint oldV1 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 2, c.V1, oldV1);
        }
        oldV0 = c.V0;
        c.V0 = unchecked(c.V0 + c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, oldV0, c.V1);
        }
        ps.WriteU32(c.A0 + 192, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 192, c.V0);
        }
        c.RA = 2147607720;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // func_80038E28 is called with the object, 3 and 0.
        func_80038E28(c, m);
        // If the callee returns with a different RA, this routine exits at once without restoring
        // S0, S1, RA or SP.
        if (c.RA != 2147607720) {
            return;
        }
        // Normal path restores the saved registers; V0 is not changed afterward, so the return
        // value is func_80038E28's.
        c.RA = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 24, c.RA);
        }
        c.S1 = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        oldSp = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, oldSp);
        }
        return;
    }
}
