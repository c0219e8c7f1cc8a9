/*
 * Resolves 12-bit operand fields against an object whose address comes in A0, then passes the
 * resolved operand to helper routines, following MIPS calling rules on the CpuContext registers
 * and the emulated stack. A field whose bits 9 to 11 are not all set is resolved by func_80035410,
 * which returns an address in V0. The value 3615 pops the word stack whose top pointer is kept at
 * object+188. Any other field with those bits set addresses a word slot at
 * object+64+4*(field&511). Each CpuTracking block repeats the same operation, with register
 * numbers, for the Pgxp tracker.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Resolves the operand in A1 to an address, passes that address in A0 to func_8006F280, then
    /// pushes the returned V0 onto the object's word stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800385C0(CpuContext c, IMemory m)
    {
        PSMemory ds = (PSMemory)m;
        // Opens a 24-byte frame; S0 is saved at +16 and RA at +20, and both are restored at the
        // end in the reverse order.
        uint t5 = c.SP; c.SP = c.SP - 24;
        if (CpuTracking) { Addi(29, 29, -24, c.SP, t5); }
        ds.WriteU32(c.SP + 16, c.S0); if (CpuTracking) { Sw(16, c.SP + 16, c.S0); }
        // S0 keeps the object pointer, because A0 is reused for the masked field.
        c.S0 = c.A0; if (CpuTracking) { Move(16, 4, c.S0); }
        uint t4 = c.A1; c.A0 = c.A1 & 4095; if (CpuTracking) { Andi(4, 5, 4095, c.A0, t4); }
        c.A2 = c.A0; if (CpuTracking) { Move(6, 4, c.A2); }
        // V1 holds bits 9 to 11 of the operand; only when all three are set is the field resolved
        // locally instead of by func_80035410.
        uint v1 = c.A1; c.V1 = c.A1 & 3584; if (CpuTracking) { Andi(3, 5, 3584, c.V1, v1); }
        c.V0 = 3584; if (CpuTracking) { Const(2, c.V0); }
        if (c.V1 != c.V0)
        {
            ds.WriteU32(c.SP + 20, c.RA); if (CpuTracking) { Sw(31, c.SP + 20, c.RA); }
            c.A0 = c.S0; if (CpuTracking) { Move(4, 16, c.A0); }
            c.A1 = c.A2; if (CpuTracking) { Move(5, 6, c.A1); }
            // RA is set to the return point before the call, as a jal would.
            c.RA = 2147714592; if (CpuTracking) { Const(31, c.RA); }
            func_80035410(c, m);
        } else
        {
            ds.WriteU32(c.SP + 20, c.RA); if (CpuTracking) { Sw(31, c.SP + 20, c.RA); }
            c.V0 = 3615; if (CpuTracking) { Const(2, c.V0); }
            // 3615 is the pop selector; every other field with bits 9 to 11 set selects a slot.
            if (c.A0 != c.V0)
            {
                uint a1 = c.A1; c.V0 = c.A1 & 511; if (CpuTracking) { Andi(2, 5, 511, c.V0, a1); }
                uint t8 = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) { Sll(2, 2, 2, c.V0, t8); }
                // Slot address is object+64+4*(operand&511); for example, operand 3589 gives
                // 3589&511=5, then 5*4+64=84, so object+84.
                uint t9 = c.V0; c.V0 = c.V0 + 64; if (CpuTracking) { Addi(2, 2, 64, c.V0, t9); }
                uint s0 = c.S0;
                uint t6 = c.V0;
                c.V0 = s0 + t6; if (CpuTracking) { Add(2, 16, 2, c.V0, s0, t6); }
            } else
            {
                uint a0 = c.A1; c.V0 = c.A1 & 511; if (CpuTracking) { Andi(2, 5, 511, c.V0, a0); }
                // Pop: the top pointer at object+188 drops by 4 and is written back, and the new
                // top address becomes the operand address.
                c.V0 = ds.ReadU32(c.S0 + 188); if (CpuTracking) { Lw(2, c.S0 + 188, c.V0); }
                uint t31 = c.V0; c.V0 = c.V0 - 4; if (CpuTracking) { Addi(2, 2, -4, c.V0, t31); }
                ds.WriteU32(c.S0 + 188, c.V0); if (CpuTracking) { Sw(2, c.S0 + 188, c.V0); }
            }
        }
        // All three paths leave the operand address in V0, and it is handed to func_8006F280 as
        // A0.
        c.A0 = c.V0; if (CpuTracking) { Move(4, 2, c.A0); }
        c.RA = 2147714600; if (CpuTracking) { Const(31, c.RA); }
        Crash_Bandicoot_3_Warped_warpscus.func_8006F280(c, m);
        // Push: the result is stored at the current top and the pointer at object+188 advances by
        // 4; after a pop path the net stack depth is unchanged.
        c.V1 = ds.ReadU32(c.S0 + 188); if (CpuTracking) { Lw(3, c.S0 + 188, c.V1); }
        ds.WriteU32(c.V1, c.V0); if (CpuTracking) { Sw(2, c.V1, c.V0); }
        uint t71 = c.V1; c.V1 = c.V1 + 4; if (CpuTracking) { Addi(3, 3, 4, c.V1, t71); }
        ds.WriteU32(c.S0 + 188, c.V1); if (CpuTracking) { Sw(3, c.S0 + 188, c.V1); }
        c.RA = ds.ReadU32(c.SP + 20); if (CpuTracking) { Lw(31, c.SP + 20, c.RA); }
        c.S0 = ds.ReadU32(c.SP + 16); if (CpuTracking) { Lw(16, c.SP + 16, c.S0); }
        uint t7 = c.SP; c.SP = c.SP + 24; if (CpuTracking) { Addi(29, 29, 24, c.SP, t7); }
    }
    /// <summary>
    /// Same operand resolution as func_800385C0, but A0 keeps the object pointer on every path; the
    /// word at the resolved address is passed to func_8006F514 and nothing is pushed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003864C(CpuContext c, IMemory m)
    {
        PSMemory ds = (PSMemory)m;
        uint t4 = c.SP; c.SP = c.SP - 24;
        if (CpuTracking) { Addi(29, 29, -24, c.SP, t4); }
        ds.WriteU32(c.SP + 16, c.RA); if (CpuTracking) { Sw(31, c.SP + 16, c.RA); }
        uint t3 = c.A1; c.A2 = c.A1 & 4095; if (CpuTracking) { Andi(6, 5, 4095, c.A2, t3); }
        uint v1 = c.A1; c.V1 = c.A1 & 3584; if (CpuTracking) { Andi(3, 5, 3584, c.V1, v1); }
        c.V0 = 3584; if (CpuTracking) { Const(2, c.V0); }
        if (c.V1 != c.V0)
        {
            // A1 is taken from A2 through A3, so func_80035410 gets the object in the untouched A0
            // and the 12-bit field in A1.
            c.A3 = c.A2; if (CpuTracking) { Move(7, 6, c.A3); }
            c.A1 = c.A3; if (CpuTracking) { Move(5, 7, c.A1); }
            c.RA = 2147714720; if (CpuTracking) { Const(31, c.RA); }
            func_80035410(c, m);
        } else
        {
            c.A3 = c.A2; if (CpuTracking) { Move(7, 6, c.A3); }
            c.V0 = 3615; if (CpuTracking) { Const(2, c.V0); }
            if (c.A2 != c.V0)
            {
                uint a1 = c.A1; c.V0 = c.A1 & 511; if (CpuTracking) { Andi(2, 5, 511, c.V0, a1); }
                uint t8 = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) { Sll(2, 2, 2, c.V0, t8); }
                uint t9 = c.V0; c.V0 = c.V0 + 64; if (CpuTracking) { Addi(2, 2, 64, c.V0, t9); }
                uint a0b = c.A0;
                uint t6 = c.V0;
                c.V0 = a0b + t6; if (CpuTracking) { Add(2, 4, 2, c.V0, a0b, t6); }
            } else
            {
                uint a0 = c.A1; c.V0 = c.A1 & 511; if (CpuTracking) { Andi(2, 5, 511, c.V0, a0); }
                c.V0 = ds.ReadU32(c.A0 + 188); if (CpuTracking) { Lw(2, c.A0 + 188, c.V0); }
                uint t31 = c.V0; c.V0 = c.V0 - 4; if (CpuTracking) { Addi(2, 2, -4, c.V0, t31); }
                ds.WriteU32(c.A0 + 188, c.V0); if (CpuTracking) { Sw(2, c.A0 + 188, c.V0); }
            }
        }
        // Loads the operand value itself, not its address, as the argument for func_8006F514.
        c.A0 = ds.ReadU32(c.V0); if (CpuTracking) { Lw(4, c.V0, c.A0); }
        c.RA = 2147714732; if (CpuTracking) { Const(31, c.RA); }
        Crash_Bandicoot_3_Warped_warpscus.func_8006F514(c, m);
        c.RA = ds.ReadU32(c.SP + 16); if (CpuTracking) { Lw(31, c.SP + 16, c.RA); }
        uint t7 = c.SP; c.SP = c.SP + 24; if (CpuTracking) { Addi(29, 29, 24, c.SP, t7); }
    }
    /// <summary>
    /// Resolves two operand fields packed in A1, loads both words, calls func_8006ECF4 with them,
    /// and stores its V0 at object+212.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800386BC(CpuContext c, IMemory m)
    {
        PSMemory ds = (PSMemory)m;
        // Opens a 32-byte frame saving S0, S1, S2 and RA, because all three S registers carry
        // values across the calls.
        uint t6 = c.SP; c.SP = c.SP - 32;
        if (CpuTracking) { Addi(29, 29, -32, c.SP, t6); }
        ds.WriteU32(c.SP + 20, c.S1); if (CpuTracking) { Sw(17, c.SP + 20, c.S1); }
        c.S1 = c.A0; if (CpuTracking) { Move(17, 4, c.S1); }
        ds.WriteU32(c.SP + 24, c.S2); if (CpuTracking) { Sw(18, c.SP + 24, c.S2); }
        c.S2 = c.A1; if (CpuTracking) { Move(18, 5, c.S2); }
        // The first field is taken from bits 12 and up; masks 4095, 3584 and 511 are then applied
        // to this shifted value.
        uint t5 = c.S2; c.A0 = c.S2 >> 12; if (CpuTracking) { Srl(4, 18, 12, c.A0, t5); }
        uint a0 = c.A0; c.A2 = c.A0 & 4095; if (CpuTracking) { Andi(6, 4, 4095, c.A2, a0); }
        c.A1 = c.A2; if (CpuTracking) { Move(5, 6, c.A1); }
        uint a1 = c.A0; c.V1 = c.A0 & 3584; if (CpuTracking) { Andi(3, 4, 3584, c.V1, a1); }
        c.V0 = 3584; if (CpuTracking) { Const(2, c.V0); }
        ds.WriteU32(c.SP + 28, c.RA); if (CpuTracking) { Sw(31, c.SP + 28, c.RA); }
        if (c.V1 != c.V0)
        {
            ds.WriteU32(c.SP + 16, c.S0); if (CpuTracking) { Sw(16, c.SP + 16, c.S0); }
            c.A0 = c.S1; if (CpuTracking) { Move(4, 17, c.A0); }
            c.RA = 2147714860; if (CpuTracking) { Const(31, c.RA); }
            func_80035410(c, m);
            // S0 keeps the first operand address while the second field is resolved, since V0 is
            // reused.
            c.S0 = c.V0; if (CpuTracking) { Move(16, 2, c.S0); }
        } else
        {
            ds.WriteU32(c.SP + 16, c.S0); if (CpuTracking) { Sw(16, c.SP + 16, c.S0); }
            c.V0 = 3615; if (CpuTracking) { Const(2, c.V0); }
            if (c.A2 != c.V0)
            {
                uint a0d = c.A0; c.V0 = c.A0 & 511; if (CpuTracking) { Andi(2, 4, 511, c.V0, a0d); }
                uint t8 = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) { Sll(2, 2, 2, c.V0, t8); }
                uint t9 = c.V0; c.V0 = c.V0 + 64; if (CpuTracking) { Addi(2, 2, 64, c.V0, t9); }
                uint s1 = c.S1;
                uint t7 = c.V0;
                c.S0 = s1 + t7; if (CpuTracking) { Add(16, 17, 2, c.S0, s1, t7); }
            } else
            {
                uint a0c = c.A0; c.V0 = c.A0 & 511; if (CpuTracking) { Andi(2, 4, 511, c.V0, a0c); }
                c.V0 = ds.ReadU32(c.S1 + 188); if (CpuTracking) { Lw(2, c.S1 + 188, c.V0); }
                uint t31 = c.V0; c.V0 = c.V0 - 4; if (CpuTracking) { Addi(2, 2, -4, c.V0, t31); }
                // On a pop, S0 is the new top address, that is the slot just below the old top.
                c.S0 = c.V0; if (CpuTracking) { Move(16, 2, c.S0); }
                ds.WriteU32(c.S1 + 188, c.S0); if (CpuTracking) { Sw(16, c.S1 + 188, c.S0); }
            }
        }
        // The second field is the low 12 bits of the original A1, kept in S2.
        uint t71 = c.S2; c.A0 = c.S2 & 4095; if (CpuTracking) { Andi(4, 18, 4095, c.A0, t71); }
        uint t11 = c.S2;
        c.V1 = c.S2 & 3584; if (CpuTracking) { Andi(3, 18, 3584, c.V1, t11); }
        c.V0 = 3584; if (CpuTracking) { Const(2, c.V0); }
        if (c.V1 != c.V0)
        {
            c.A1 = c.A0; if (CpuTracking) { Move(5, 4, c.A1); }
            c.A0 = c.S1; if (CpuTracking) { Move(4, 17, c.A0); }
            c.RA = 2147714940; if (CpuTracking) { Const(31, c.RA); }
            func_80035410(c, m);
        } else
        {
            c.A1 = c.A0; if (CpuTracking) { Move(5, 4, c.A1); }
            c.V0 = 3615; if (CpuTracking) { Const(2, c.V0); }
            // When both fields are 3615, two pops happen in order: with a top pointer P, the first
            // field gets P-4 and the second gets P-8, so the stack ends at P-8.
            if (c.A0 != c.V0)
            {
                uint t15 = c.S2; c.V0 = c.S2 & 511; if (CpuTracking) { Andi(2, 18, 511, c.V0, t15); }
                uint t18 = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) { Sll(2, 2, 2, c.V0, t18); }
                uint t19 = c.V0; c.V0 = c.V0 + 64; if (CpuTracking) { Addi(2, 2, 64, c.V0, t19); }
                uint t17 = c.S1;
                uint t14 = c.V0;
                c.V0 = t17 + t14; if (CpuTracking) { Add(2, 17, 2, c.V0, t17, t14); }
            } else
            {
                uint t13 = c.S2; c.V0 = c.S2 & 511; if (CpuTracking) { Andi(2, 18, 511, c.V0, t13); }
                c.V0 = ds.ReadU32(c.S1 + 188); if (CpuTracking) { Lw(2, c.S1 + 188, c.V0); }
                uint t101 = c.V0; c.V0 = c.V0 - 4; if (CpuTracking) { Addi(2, 2, -4, c.V0, t101); }
                ds.WriteU32(c.S1 + 188, c.V0); if (CpuTracking) { Sw(2, c.S1 + 188, c.V0); }
            }
        }
        // The second field's value goes in A0 and the first field's in A1, the reverse of their
        // bit order in the operand.
        c.A0 = ds.ReadU32(c.V0); if (CpuTracking) { Lw(4, c.V0, c.A0); }
        c.A1 = ds.ReadU32(c.S0); if (CpuTracking) { Lw(5, c.S0, c.A1); }
        c.RA = 2147714956; if (CpuTracking) { Const(31, c.RA); }
        Crash_Bandicoot_3_Warped_warpscus.func_8006ECF4(c, m);
        // The result of func_8006ECF4 is stored at object+212 rather than pushed.
        ds.WriteU32(c.S1 + 212, c.V0); if (CpuTracking) { Sw(2, c.S1 + 212, c.V0); }
        // Restores RA, S2, S1 and S0 from the frame and releases its 32 bytes.
        c.RA = ds.ReadU32(c.SP + 28); if (CpuTracking) { Lw(31, c.SP + 28, c.RA); }
        c.S2 = ds.ReadU32(c.SP + 24); if (CpuTracking) { Lw(18, c.SP + 24, c.S2); }
        c.S1 = ds.ReadU32(c.SP + 20); if (CpuTracking) { Lw(17, c.SP + 20, c.S1); }
        c.S0 = ds.ReadU32(c.SP + 16); if (CpuTracking) { Lw(16, c.SP + 16, c.S0); }
        uint t30 = c.SP; c.SP = c.SP + 32; if (CpuTracking) { Addi(29, 29, 32, c.SP, t30); }
    }
}
