/*
 * Graphics setup helpers that work on emulated PlayStation memory through a CpuContext register
 * file and a PSMemory view, following the MIPS calling convention: arguments in A0–A3, a fifth on
 * the caller's stack at SP+16, the result in V0. LoadClut_spyro and LoadClut2_spyro build a
 * rectangle on their stack frame, pass it with the caller's data pointer to a routine at a fixed
 * guest address, then return GetClut_spyro's value cut to 16 bits. SetDefDrawEnv_spyro and
 * SetDefDispEnv_spyro fill caller-supplied records and return the record pointer. func_8005AD28
 * sets a global word that SetDefDrawEnv_spyro reads through func_8005AD40, so the set call must
 * come first to take effect.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Takes a data pointer in A0 and x, y in A1, A2, and reserves a 40-byte frame: the
        /// rectangle at SP+16..23, saved S0 at +24, S1 at +28 and RA at +32. The rectangle holds x,
        /// y, width 256 and height 1, each stored as its low 16 bits. It returns in V0 the low half
        /// of GetClut_spyro(x, y); for example, a result of 0x00017C20 comes back as 0x7C20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadClut_spyro(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
            // InvalidCastException.
            PSMemory mem = (PSMemory)m;
            uint entryTo = c.SP;
            c.SP = c.SP - 40u;
            // Each Pgxp line replays the step before it for the tracker, using MIPS register
            // numbers (29 is SP, 2 V0, 4 A0, 5 A1, 16 S0, 17 S1, 31 RA). For arithmetic steps it
            // also passes the input value captured before the write, such as entryTo here.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, entryTo);
            // A0 is copied to V0 first because A0 is overwritten with the rectangle address below,
            // and the data pointer must still reach the callee in A1.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            // S0 and S1 are saved before reuse so the caller gets its values back at the end. They
            // carry x and y across the dispatched call, which may overwrite the argument
            // registers.
            mem.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            mem.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            uint entrySP_3 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, entrySP_3);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            // Width 256 is the only value that differs from LoadClut2_spyro, which writes 16.
            c.V0 = 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 20, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // RA is saved because both calls below overwrite it.
            mem.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            mem.WriteU16(c.SP + 16, (ushort)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 16, c.S0);
            mem.WriteU16(c.SP + 18, (ushort)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 18, c.S1);
            mem.WriteU16(c.SP + 22, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            // Before each call RA gets a fixed return address, the value a jal at this point would
            // leave, for callee code that reads or saves RA.
            c.RA = 2147855268u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Invokes the guest routine at this address through Dispatcher, with A0 pointing at
            // the stack rectangle and A1 at the data. All four rectangle fields must be written
            // before this point.
            Dispatcher.Call(c, m, 2147859400u);
            // x and y are reloaded from S0 and S1 because A0 and A1 may have changed inside the
            // dispatched call.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2147855280u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetClut_spyro(c, m);
            uint entryV0_23 = c.V0;
            // Only the low 16 bits of GetClut_spyro's V0 are returned.
            c.V0 = c.V0 & 0xFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)65535), c.V0, entryV0_23);
            // Restoring RA, S1 and S0 and then popping 40 bytes leaves SP and these registers as
            // they were on entry.
            c.RA = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S1 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            uint entrySP_7 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, entrySP_7);
        }
        /// <summary>
        /// Runs the same steps, frame layout and call order as LoadClut_spyro, except that the
        /// rectangle width is 16 instead of 256 and the return addresses given to the callees
        /// differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadClut2_spyro(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint entryTo = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, entryTo);
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            mem.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            mem.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            uint entrySP_3 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, entrySP_3);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            // The width is 16 here; the height below stays 1.
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 20, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            mem.WriteU16(c.SP + 16, (ushort)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 16, c.S0);
            mem.WriteU16(c.SP + 18, (ushort)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 18, c.S1);
            mem.WriteU16(c.SP + 22, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            c.RA = 2147855372u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 2147859400u);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2147855384u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetClut_spyro(c, m);
            uint entryV0_23 = c.V0;
            c.V0 = c.V0 & 0xFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)65535), c.V0, entryV0_23);
            c.RA = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S1 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            uint entrySP_7 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, entrySP_7);
        }
        /// <summary>
        /// Fills the record at A0 from x in A1, y in A2, width in A3 and a height taken from the
        /// caller's stack, then returns the record pointer in V0. The frame saves S0–S4 and RA at
        /// SP+16..39. During the body S1 holds the record, S3 x, S4 y, S0 width and S2 height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDefDrawEnv_spyro(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint entryTo = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, entryTo);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // The fifth argument sits at the caller's SP+16, which is SP+56 once this method's
            // 40-byte frame is reserved.
            c.S2 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            mem.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            c.S4 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            mem.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            c.S0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
            c.RA = 2147855464u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_8005AD40 leaves the shared global word in V0. It reads no arguments and touches
            // no S registers, so the values held in S0–S4 are still intact afterwards.
            func_8005AD40(c, m);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Offsets 0, 2 and 4 get x, y and width. The halfwords at 12 to 18 and the bytes at 25
            // to 27 are cleared, and byte 22 is set to 1.
            mem.WriteU16(c.S1, (ushort)(c.S3));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S1, c.S3);
            mem.WriteU16(c.S1 + 2, (ushort)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.S1 + 2, c.S4);
            mem.WriteU16(c.S1 + 4, (ushort)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S1 + 4, c.S0);
            mem.WriteU16(c.S1 + 12, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 12, 0u);
            mem.WriteU16(c.S1 + 14, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 14, 0u);
            mem.WriteU16(c.S1 + 16, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 16, 0u);
            mem.WriteU16(c.S1 + 18, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 18, 0u);
            mem.WriteU8(c.S1 + 25, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 25, 0u);
            mem.WriteU8(c.S1 + 26, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 26, 0u);
            mem.WriteU8(c.S1 + 27, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 27, 0u);
            mem.WriteU8(c.S1 + 22, (byte)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 22, c.V1);
            // The global word from func_8005AD40 picks the limit: if it is zero, the height is
            // compared against 257, otherwise against 289. Both branches store the same height at
            // offset 6.
            if (c.V0 == 0)
            {
                mem.WriteU16(c.S1 + 6, (ushort)(c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S1 + 6, c.S2);
                uint entryS2_20 = c.S2;
                // This is a signed compare on the full 32-bit height: 240 and 256 give 1, 257
                // gives 0, and a negative height also gives 1. The halfword stored just above
                // keeps only the low 16 bits.
                c.V0 = ((int)c.S2 < 257)?1u:0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)257), c.V0, entryS2_20);
            }
            else
            {
                mem.WriteU16(c.S1 + 6, (ushort)(c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S1 + 6, c.S2);
                uint entryS2_19 = c.S2;
                // With the global word non-zero, a height of 288 gives 1 and 289 gives 0.
                c.V0 = ((int)c.S2 < 289)?1u:0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)289), c.V0, entryS2_19);
            }
            // Byte 23 receives the 0 or 1 flag from whichever branch ran.
            mem.WriteU8(c.S1 + 23, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 23, c.V0);
            // V0 now holds the record pointer, which is also the return value. x and y are written
            // again at offsets 8 and 10, the halfword at 20 gets 10, and byte 24 is cleared.
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            c.V1 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16(c.V0 + 8, (ushort)(c.S3));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.V0 + 8, c.S3);
            mem.WriteU16(c.V0 + 10, (ushort)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.V0 + 10, c.S4);
            mem.WriteU16(c.V0 + 20, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 20, c.V1);
            mem.WriteU8(c.V0 + 24, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 24, 0u);
            // Restoring the saved registers and popping the frame returns S0–S4, RA and SP to
            // their entry values.
            c.RA = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S4 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint entrySP_7 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, entrySP_7);
        }
        /// <summary>
        /// A leaf routine with no frame: it reads the fifth argument straight from the caller's
        /// SP+16 and returns the record pointer in V0. Offsets 0, 2, 4 and 6 receive x (A1), y
        /// (A2), width (A3) and that stack value, each cut to 16 bits. The halfwords at 8 to 14 and
        /// the bytes at 16 to 19 are set to zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDefDispEnv_spyro(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Because no frame is reserved, SP+16 is still the caller's argument slot.
            c.V1 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16, c.V1);
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            mem.WriteU16(c.V0, (ushort)(c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0, c.A1);
            mem.WriteU16(c.V0 + 2, (ushort)(c.A2));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V0 + 2, c.A2);
            mem.WriteU16(c.V0 + 4, (ushort)(c.A3));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.V0 + 4, c.A3);
            mem.WriteU16(c.V0 + 8, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 8, 0u);
            mem.WriteU16(c.V0 + 10, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 10, 0u);
            mem.WriteU16(c.V0 + 12, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 12, 0u);
            mem.WriteU16(c.V0 + 14, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 14, 0u);
            mem.WriteU8(c.V0 + 17, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 17, 0u);
            mem.WriteU8(c.V0 + 16, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 16, 0u);
            mem.WriteU8(c.V0 + 19, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 19, 0u);
            mem.WriteU8(c.V0 + 18, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 18, 0u);
            // This store touches no field that the zeroing above writes, so placing it last does
            // not change the result.
            mem.WriteU16(c.V0 + 6, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 6, c.V1);
        }
        /// <summary>
        /// Swaps the shared global word: V0 receives the old value, then A0 is written in its
        /// place. For example, with the word at 0 and A0 = 1, V0 returns 0, and later
        /// SetDefDrawEnv_spyro calls use the 289 limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005AD28(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // V0 here and At below are loaded with the same upper address, so the offset -6084
            // reaches the same word that func_8005AD40 reads.
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 6084);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6084, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The read happens before this write, so V0 holds the previous value.
            mem.WriteU32(c.At - 6084, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 6084, c.A0);
        }
        /// <summary>
        /// Returns the shared global word in V0 without changing it. SetDefDrawEnv_spyro calls it
        /// to choose between its two height limits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005AD40(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 6084);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6084, c.V0);
        }
    }
}
