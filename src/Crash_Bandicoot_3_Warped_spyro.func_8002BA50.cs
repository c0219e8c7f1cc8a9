/*
 * Runs one routine of the emulated program against the CpuContext registers and PSMemory. It
 * builds a 32-byte stack frame, clears and seeds a group of global words and bytes at fixed
 * offsets from 0x80070000, and calls eight other recompiled routines in a fixed order, passing
 * arguments in A0 to A2 as the MIPS calling convention does. Each register or memory change is
 * mirrored to the PGXP tracker when Pgxp.CpuTracking is on. If func_80047E1C comes back with RA
 * altered, the method stops there; otherwise it restores RA, S1 and S0 and releases the frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002BA50(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory; the typed reference is
        // used for every load and store below, while the calls still receive m.
        PSMemory mem = (PSMemory)m;
        
        // t15 keeps the old SP so the PGXP tracker can record the addition's source value; the
        // same pattern repeats for every tN temporary.
        uint t15 = c.SP;
        c.SP = (uint)((uint)(c.SP) - (uint)(32));
        if (Pgxp.CpuTracking){ PgxpCpu.Addi(29, 29, ((short)(-32)), c.SP, t15); }
        // RA, S1 and S0 are saved at SP+24, +20 and +16 because the calls below overwrite RA and
        // this method reuses S0 and S1; the epilogue reloads them from the same slots.
        mem.WriteU32(((uint)(c.SP) + (uint)(24)), c.RA);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(31, ((uint)(c.SP) + (uint)(24)), c.RA); }
        mem.WriteU32(((uint)(c.SP) + (uint)(20)), c.S1);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(17, ((uint)(c.SP) + (uint)(20)), c.S1); }
        mem.WriteU32(((uint)(c.SP) + (uint)(16)), c.S0);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(16, ((uint)(c.SP) + (uint)(16)), c.S0); }
        // 0x80070000 is the base for most globals here; At is reloaded before each store, as in
        // the source instruction stream, so each address is base plus a signed offset, e.g. base -
        // 2068 = 0x8006F7EC.
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU32((uint)((uint)(c.At) - (uint)(2068)), 0);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(0, (uint)((uint)(c.At) - (uint)(2068)), 0); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU32((uint)((uint)(c.At) - (uint)(2276)), 0);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(0, (uint)((uint)(c.At) - (uint)(2276)), 0); }
        // RA is set to the address the original call would return to, so callees see the same
        // value and the check after func_80047E1C has something to compare against.
        c.RA = (uint)(0x8002BA78);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_80055E88(c, m);
        c.S0 = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(16, c.S0); }
        uint t170 = c.S0;
        // S0 = 0x80070000 + 20068 = 0x80074E64, passed as the only argument to func_80016CEC and
        // kept in the callee-saved S0 for reuse after the next call.
        c.S0 = (uint)((uint)(c.S0) + (uint)(20068));
        if (Pgxp.CpuTracking){ PgxpCpu.Addi(16, 16, (short)(20068), c.S0, t170); }
        c.A0 = (uint)(c.S0);
        if (Pgxp.CpuTracking){ PgxpCpu.Move(4, 16, c.A0); }
        c.RA = (uint)(0x8002BA88);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_80016CEC(c, m);
        c.A0 = (uint)(1);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(4, c.A0); }
        c.RA = (uint)(0x8002BA90);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_80047E1C(c, m);
        // A callee that leaves RA different from 0x8002BA90 did not return to this point, so the
        // method returns at once, skipping everything after, including the register restore.
        if ((uint)(c.RA) != (uint)(0x8002BA90))
        {
            return;
        }
            c.S1 = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(17, c.S1); }
        uint t226 = c.S1;
        c.S1 = (uint)((uint)(c.S1) + (uint)(12552));
        if (Pgxp.CpuTracking){ PgxpCpu.Addi(17, 17, (short)(12552), c.S1, t226); }
        // Seeds three globals: word 256 at base+20084, byte 16 at base+19665 and word 8 at
        // base+20144.
        c.V0 = (uint)(256);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU32((uint)((uint)(c.At) + (uint)(20084)), c.V0);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(2, (uint)((uint)(c.At) + (uint)(20084)), c.V0); }
        c.V0 = (uint)(16);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU8((uint)((uint)(c.At) + (uint)(19665)), (byte)(c.V0));
        // Byte stores invalidate the PGXP entry for the address instead of recording a value.
        if (Pgxp.CpuTracking){ PgxpCpu.InvalidateMem((uint)((uint)(c.At) + (uint)(19665)), c.V0 ); }
        c.V0 = (uint)(8);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU32((uint)((uint)(c.At) + (uint)(20144)), c.V0);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(2, (uint)((uint)(c.At) + (uint)(20144)), c.V0); }
        c.V0 = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
        // V0 and V1 are loaded here, before any of the stores below, and written back only after
        // S0 is repurposed, to base+18896 and base+12556.
        c.V0 = (uint)(mem.ReadU32((uint)((uint)(c.V0) - (uint)(1860))));
        if (Pgxp.CpuTracking){ PgxpCpu.Lw(2, (uint)((uint)(c.V0) - (uint)(1860)), c.V0 ); }
        uint t386 = c.S0;
        // S0 - 420 turns 0x80074E64 into 0x80074CC0 (base+19648), which is written into the word
        // at S1 (base+12552).
        c.S0 = (uint)((uint)(c.S0) - (uint)(420));
        if (Pgxp.CpuTracking){ PgxpCpu.Addi(16, 16, (short)(-420), c.S0, t386); }
        mem.WriteU32((uint)(c.S1), c.S0);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(16, (uint)(c.S1), c.S0); }
        c.V1 = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(3, c.V1); }
        c.V1 = (uint)(mem.ReadU32((uint)((uint)(c.V1) + (uint)(19932))));
        if (Pgxp.CpuTracking){ PgxpCpu.Lw(3, (uint)((uint)(c.V1) + (uint)(19932)), c.V1 ); }
        c.S0 = (uint)(2147876864);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(16, c.S0); }
        uint t467 = c.S0;
        // S0 now becomes 0x80060000 + 26444 = 0x8006674C; it is stored at base+12560, passed to
        // func_80015F54 and read back after that call.
        c.S0 = (uint)((uint)(c.S0) + (uint)(26444));
        if (Pgxp.CpuTracking){ PgxpCpu.Addi(16, 16, (short)(26444), c.S0, t467); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU32((uint)((uint)(c.At) + (uint)(12432)), 0);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(0, (uint)((uint)(c.At) + (uint)(12432)), 0); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU32((uint)((uint)(c.At) + (uint)(12536)), 0);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(0, (uint)((uint)(c.At) + (uint)(12536)), 0); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU32((uint)((uint)(c.At) + (uint)(12560)), c.S0);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(16, (uint)((uint)(c.At) + (uint)(12560)), c.S0); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU32((uint)((uint)(c.At) + (uint)(18896)), c.V0);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(2, (uint)((uint)(c.At) + (uint)(18896)), c.V0); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU32((uint)((uint)(c.At) + (uint)(12556)), c.V1);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(3, (uint)((uint)(c.At) + (uint)(12556)), c.V1); }
        uint t609 = c.S1;
        // The only argument to func_80030EF0 is S1 - 168 = base+12384.
        c.A0 = (uint)((uint)(c.S1) - (uint)(168));
        if (Pgxp.CpuTracking){ PgxpCpu.Addi(4, 17, (short)(-168), c.A0, t609); }
        c.RA = (uint)(0x8002BB0C);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_80030EF0(c, m);
        c.A0 = (uint)(c.S0);
        if (Pgxp.CpuTracking){ PgxpCpu.Move(4, 16, c.A0); }
        uint t630 = c.S1;
        // func_80015F54 gets A0 = 0x8006674C, A1 = S1 - 64 = base+12488 and A2 = 24.
        c.A1 = (uint)((uint)(c.S1) - (uint)(64));
        if (Pgxp.CpuTracking){ PgxpCpu.Addi(5, 17, (short)(-64), c.A1, t630); }
        c.A2 = (uint)(24);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(6, c.A2); }
        c.RA = (uint)(0x8002BB1C);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_80015F54(c, m);
        c.V0 = (uint)(mem.ReadU32((uint)(c.S0)));
        if (Pgxp.CpuTracking){ PgxpCpu.Lw(2, (uint)(c.S0), c.V0 ); }
        c.V1 = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(3, c.V1); }
        c.V1 = (uint)(mem.ReadU32((uint)((uint)(c.V1) + (uint)(12556))));
        if (Pgxp.CpuTracking){ PgxpCpu.Lw(3, (uint)((uint)(c.V1) + (uint)(12556)), c.V1 ); }
        uint t670 = c.V0;
        uint t671 = c.V1;
        // The word at S0 is advanced by the word at base+12556 and wrapped to 0..4095 by the mask;
        // e.g. 4000 + 200 = 4200, and 4200 & 4095 = 104. Both words are reread from memory, so any
        // change made by the two calls above is picked up.
        c.V0 = (uint)((uint)(t670) + (uint)(t671));
        if (Pgxp.CpuTracking){ PgxpCpu.Add(2, 2, 3, c.V0, t670, t671); }
        uint t674 = c.V0;
        c.V0 = (uint)((uint)(c.V0) & 4095);
        if (Pgxp.CpuTracking){ PgxpCpu.Andi(2, 2, (ushort)(4095), c.V0, t674); }
        mem.WriteU32((uint)(c.S0), c.V0);
        if (Pgxp.CpuTracking){ PgxpCpu.Sw(2, (uint)(c.S0), c.V0); }
        c.RA = (uint)(0x8002BB3C);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_80031340(c, m);
        c.A0 = (uint)(0);
        if (Pgxp.CpuTracking){ PgxpCpu.Move(4, 0, c.A0); }
        c.RA = (uint)(0x8002BB44);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_8005180C(c, m);
        c.A0 = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(4, c.A0); }
        // A0 for func_80053A00 is read from base+14104 before the five byte clears, which do not
        // touch A0; A1 = 8 is its second argument.
        c.A0 = (uint)(mem.ReadU32((uint)((uint)(c.A0) + (uint)(14104))));
        if (Pgxp.CpuTracking){ PgxpCpu.Lw(4, (uint)((uint)(c.A0) + (uint)(14104)), c.A0 ); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        // Clears the five consecutive bytes base+16912 through base+16916 one at a time.
        mem.WriteU8((uint)((uint)(c.At) + (uint)(16912)), 0);
        if (Pgxp.CpuTracking){ PgxpCpu.InvalidateMem((uint)((uint)(c.At) + (uint)(16912)), 0 ); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU8((uint)((uint)(c.At) + (uint)(16913)), 0);
        if (Pgxp.CpuTracking){ PgxpCpu.InvalidateMem((uint)((uint)(c.At) + (uint)(16913)), 0 ); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU8((uint)((uint)(c.At) + (uint)(16914)), 0);
        if (Pgxp.CpuTracking){ PgxpCpu.InvalidateMem((uint)((uint)(c.At) + (uint)(16914)), 0 ); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU8((uint)((uint)(c.At) + (uint)(16915)), 0);
        if (Pgxp.CpuTracking){ PgxpCpu.InvalidateMem((uint)((uint)(c.At) + (uint)(16915)), 0 ); }
        c.At = (uint)(2147942400);
        if (Pgxp.CpuTracking){ PgxpCpu.Lui(1, c.At); }
        mem.WriteU8((uint)((uint)(c.At) + (uint)(16916)), 0);
        if (Pgxp.CpuTracking){ PgxpCpu.InvalidateMem((uint)((uint)(c.At) + (uint)(16916)), 0 ); }
        c.A1 = (uint)(8);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(5, c.A1); }
        c.RA = (uint)(0x8002BB7C);
        if (Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_80053A00(c, m);
        // Reloads the saved registers and pops the 32-byte frame, leaving SP as it was on entry;
        // this runs only when func_80047E1C returned normally.
        c.RA = (uint)(mem.ReadU32((uint)((uint)(c.SP) + (uint)(24))));
        if (Pgxp.CpuTracking){ PgxpCpu.Lw(31, (uint)((uint)(c.SP) + (uint)(24)), c.RA ); }
        c.S1 = (uint)(mem.ReadU32((uint)((uint)(c.SP) + (uint)(20))));
        if (Pgxp.CpuTracking){ PgxpCpu.Lw(17, (uint)((uint)(c.SP) + (uint)(20)), c.S1 ); }
        c.S0 = (uint)(mem.ReadU32((uint)((uint)(c.SP) + (uint)(16))));
        if (Pgxp.CpuTracking){ PgxpCpu.Lw(16, (uint)((uint)(c.SP) + (uint)(16)), c.S0 ); }
        uint t825 = c.SP;
        c.SP = (uint)((uint)(c.SP) + (uint)(32));
        if (Pgxp.CpuTracking){ PgxpCpu.Addi(29, 29, (short)(32), c.SP, t825); }
    }
}
