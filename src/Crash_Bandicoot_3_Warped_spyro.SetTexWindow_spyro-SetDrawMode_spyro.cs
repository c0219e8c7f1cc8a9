/*
 * Each method fills a small packet whose address arrives in A0, mirroring a MIPS routine register
 * for register on the shared CpuContext and memory. Each one stores 2 in the packet's byte at
 * offset 3 and then fills the words at offsets 4 and 8, usually with values returned in V0 by
 * func_ helpers called with arguments taken from the caller's registers or pointed-to structs.
 * Every register move is followed by an optional PgxpCpu call that runs only when Pgxp.CpuTracking
 * is set, using MIPS register numbers (29 SP, 31 RA, 16 S0, 17 S1, 4 A0, 5 A1, 2 V0). Methods that
 * call helpers save RA and callee-saved registers in a stack frame and restore them before
 * returning.
 */
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetTexWindow_spyro(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if the runtime passes an IMemory that is not a
            // PSMemory, so every method here depends on that concrete memory type.
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint __tmp30 = c.SP;
            // Opens a 24-byte frame; slots at SP+16 and SP+20 hold S0 and RA for the duration of
            // the helper call, and the PGXP call gets the old SP so it can track the add.
            c.SP = c.SP - 24; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __tmp30);
            mem.WriteU32((c.SP + 16), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The packet pointer moves to S0 because A0 is reused for the helper argument; S0
            // survives the call, so the stores at +4 and +8 still reach the packet.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            c.V0 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            c.A0 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 5, c.A0);
            mem.WriteU32((c.SP + 20), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // Only the low byte of V0 (2) is written, so the other bytes of the first word keep
            // whatever the packet already held.
            mem.WriteU8((c.S0 + 3), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
            // Loads RA as a MIPS jump-and-link would before the call, so callees see the same
            // register state as on the console.
            c.RA = 2147862272;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8005CF44(c, m);
            mem.WriteU32((c.S0 + 4), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 4, c.V0);
            // The word at +8 is cleared rather than left with earlier contents.
            mem.WriteU32((c.S0 + 8), 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 8, 0);
            // RA and S0 are reloaded from the frame only after the call, because the helper may
            // overwrite both registers.
            c.RA = mem.ReadU32((c.SP + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32((c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __tmp31 = c.SP;
            c.SP = c.SP + 24; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, __tmp31);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDrawArea_spyro(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint __tmp32 = c.SP;
            // This frame is 32 bytes because S0, S1 and RA all need slots (SP+16, +20, +24).
            c.SP = c.SP - 32; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __tmp32);
            mem.WriteU32((c.SP + 20), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 keeps the packet pointer and S0 the second argument, a struct of four 16-bit
            // fields at +0, +2, +4 and +6; both must outlive two helper calls.
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32((c.SP + 16), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 5, c.S0);
            c.V0 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            mem.WriteU32((c.SP + 24), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU8((c.S1 + 3), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
            // The first two fields are loaded sign-extended, so a stored 0xFFFF reaches
            // func_8005CD68 as -1, not 65535.
            c.A0 = ((uint)((short)mem.ReadU16((c.S0 + 0))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S0 + 0, c.A0);
            c.A1 = ((uint)((short)mem.ReadU16((c.S0 + 2))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S0 + 2, c.A1);
            c.RA = 2147862348;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8005CD68(c, m);
            // The first helper's result fills packet word +4 before A0 and A1 are reused for the
            // second call.
            mem.WriteU32((c.S1 + 4), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 4, c.V0);
            // The fields are reloaded zero-extended; any sign is restored by the shift pair below,
            // which keeps only the low 16 bits of each sum.
            c.A0 = mem.ReadU16((c.S0 + 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S0 + 0, c.A0);
            c.V0 = mem.ReadU16((c.S0 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            c.A1 = mem.ReadU16((c.S0 + 2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S0 + 2, c.A1);
            uint __tmp33 = c.A0;
            uint __tmp34 = c.V0;
            // A0 becomes field0 + field4 - 1; for example field0 = 10 and field4 = 320 give 329,
            // and field4 = 0 with field0 = 5 gives 4.
            c.A0 = __tmp33 + __tmp34;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, __tmp33, __tmp34);
            uint __tmp35 = c.A0;
            c.A0 = c.A0 - 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)(-1), c.A0, __tmp35);
            uint __tmp36 = c.A0;
            // Shifting left 16 then arithmetic right 16 sign-extends the low halfword: 329 stays
            // 329, but a sum of 0x8000 becomes -32768.
            c.A0 = c.A0 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 16, c.A0, __tmp36);
            c.V0 = mem.ReadU16((c.S0 + 6));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 6, c.V0);
            uint __tmp37 = c.A0;
            c.A0 = (uint)(((int)(c.A0)) >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 16, c.A0, __tmp37);
            uint __tmp38 = c.A1;
            uint __tmp39 = c.V0;
            // The second coordinate follows the same steps with field2 and field6: field2 + field6
            // - 1, truncated to a signed 16-bit value.
            c.A1 = __tmp38 + __tmp39;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 2, c.A1, __tmp38, __tmp39);
            uint __tmp40 = c.A1;
            c.A1 = c.A1 - 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)(-1), c.A1, __tmp40);
            uint __tmp41 = c.A1;
            c.A1 = c.A1 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, __tmp41);
            uint __tmp42 = c.A1;
            c.A1 = (uint)(((int)(c.A1)) >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, __tmp42);
            c.RA = 2147862404;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // func_8005CE34 receives the two derived values in A0 and A1; its V0 result becomes
            // packet word +8.
            func_8005CE34(c, m);
            mem.WriteU32((c.S1 + 8), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 8, c.V0);
            // Registers are restored in reverse of their save order, and SP returns to its entry
            // value so the caller's frame is intact.
            c.RA = mem.ReadU32((c.SP + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32((c.SP + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32((c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __tmp43 = c.SP;
            c.SP = c.SP + 32; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, __tmp43);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDrawOffset_spyro(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint __tmp44 = c.SP;
            c.SP = c.SP - 24; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, __tmp44);
            mem.WriteU32((c.SP + 16), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            c.V0 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            mem.WriteU32((c.SP + 20), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20, c.RA);
            mem.WriteU8((c.S0 + 3), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
            // The x field is read first while A1 still holds the struct pointer; the next line's
            // right side also reads through the old pointer before A1 is overwritten.
            c.A0 = ((uint)((short)mem.ReadU16((c.A1 + 0))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.A1 + 0, c.A0);
            c.A1 = ((uint)((short)mem.ReadU16((c.A1 + 2))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.A1 + 2, c.A1);
            c.RA = 2147862472;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // func_8005CF00 gets the two sign-extended halfwords at the pointer's +0 and +2 in A0
            // and A1, and its result is stored at packet +4.
            func_8005CF00(c, m);
            mem.WriteU32((c.S0 + 4), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 4, c.V0);
            // As in the first method, the word at +8 is zeroed, so this packet carries just the
            // one computed word.
            mem.WriteU32((c.S0 + 8), 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 8, 0);
            c.RA = mem.ReadU32((c.SP + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32((c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __tmp45 = c.SP;
            c.SP = c.SP + 24; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, __tmp45);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetPriority_spyro(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            // This method is a leaf with no call, so it needs no stack frame and touches only A0
            // to A2 and V0.
            c.V0 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            mem.WriteU8((c.A0 + 3), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
            // The base is a constant whose low 16 bits are zero; a nonzero A1 sets bit 1 and a
            // nonzero A2 sets bit 0, giving four possible words.
            if (c.A1 == 0)
            {
                c.V0 = unchecked((uint)-436207616);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = unchecked((uint)-436207616);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                uint __tmp46 = c.V0;
                c.V0 = c.V0 | 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 2, c.V0, __tmp46);
            }
            // For example A1 = 0 and A2 = 7 give base | 1, while A1 = 3 and A2 = 0 give base | 2;
            // only zero versus nonzero counts, not the argument's value.
            if (c.A2 != 0)
            {
                uint __tmp47 = c.V0;
                c.V0 = c.V0 | 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 1, c.V0, __tmp47);
            }
            // The packed word goes to +4 and +8 is cleared, matching the layout the other methods
            // produce.
            mem.WriteU32((c.A0 + 4), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4, c.V0);
            mem.WriteU32((c.A0 + 8), 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A0 + 8, 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDrawMode_spyro(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint __tmp48 = c.SP;
            // A 32-byte frame saves S0, S1 and RA; the fifth argument lies above it in the
            // caller's stack, reached at SP+48.
            c.SP = c.SP - 32; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __tmp48);
            mem.WriteU32((c.SP + 16), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            // Arguments shift down one register, A1 to A0 and A2 to A1, so func_8005CD10 receives
            // this method's second and third arguments.
            c.A0 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 5, c.A0);
            c.V0 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            c.A1 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 6, c.A1);
            // S1 must be saved before it is reused to hold the fifth argument through the first
            // helper call.
            mem.WriteU32((c.SP + 20), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = mem.ReadU32((c.SP + 48));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 48, c.S1);
            uint __tmp49 = c.A3;
            // Masking keeps the low 16 bits of the fourth argument, so 0x12345678 reaches the
            // helper in A2 as 0x5678.
            c.A2 = c.A3 & 65535;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 7, unchecked((ushort)(65535)), c.A2, __tmp49);
            mem.WriteU32((c.SP + 24), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU8((c.S0 + 3), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
            c.RA = 2147862592;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8005CD10(c, m);
            mem.WriteU32((c.S0 + 4), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 4, c.V0);
            // The fifth argument, held in S1 across the first call, becomes A0 for func_8005CF44,
            // the same helper the first method uses; its result fills packet word +8.
            c.A0 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147862604;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8005CF44(c, m);
            mem.WriteU32((c.S0 + 8), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 8, c.V0);
            c.RA = mem.ReadU32((c.SP + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32((c.SP + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32((c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __tmp50 = c.SP;
            c.SP = c.SP + 32; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, __tmp50);
        }
    }
}
