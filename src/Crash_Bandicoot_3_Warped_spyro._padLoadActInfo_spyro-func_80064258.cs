/*
 * Two routines that run against an emulated MIPS CPU context and memory, and share one record
 * addressed by A0. _padLoadActInfo_spyro fills that record from a size in A1 and from bytes
 * already in the record. It does so only when A1 is nonzero, the word at offset 4 is zero and a
 * function fetched from a fixed memory slot returns zero; it then returns 1 in V0, and 0
 * otherwise. The fill stores 0x80064258, the address of func_80064258, at offset 0x14 and sets the
 * state byte at 0x46 to 1. func_80064258 reads that state byte and passes the record to one of
 * four routines for states 2, 3 and 4; other states make no call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Uses a 0x20-byte frame with S0 at +0x10, S1 at +0x14 and RA at +0x18, and restores all
        /// three on every path. S0 keeps the record pointer and S1 the size so that both are
        /// available after the indirect call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padLoadActInfo_spyro(CpuContext c, IMemory m)
        {
            var mm = (PSMemory)m;
            uint tmpPgxp_1 = c.SP;
            c.SP = c.SP - 0x20;
            // Each Pgxp.CpuTracking line passes the preceding register or memory operation to
            // precision tracking, using MIPS register numbers: 29 is the stack pointer, 31 the
            // return address, 16 and 17 are S0 and S1.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-0x20), c.SP, tmpPgxp_1); }
            mm.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x10, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            mm.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x14, c.S1); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            bool fillInfo = false;
            // A zero size skips both the check and the fill, and the method returns 0 in V0.
            if (c.S1 == 0)
            {
                // RA is saved on every path because the dispatched call below overwrites c.RA.
                mm.WriteU32(c.SP + 0x18, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x18, c.RA); }
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            else
            {
                mm.WriteU32(c.SP + 0x18, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x18, c.RA); }
                c.V0 = mm.ReadU32(c.S0 + 0x4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x4, c.V0); }
                // The fill below writes offset 4, and with a nonzero size that value is at least
                // 4. A nonzero word here therefore returns 0 without filling again.
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                }
                else
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    c.V0 = 0x80070000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // The call target is a function pointer read from 0x8006EFD8 (0x80070000 -
                    // 0x1028). It is called through the dispatcher with RA set to the return
                    // point, and it receives the record and the size still held in A0 and A1.
                    c.V0 = mm.ReadU32(c.V0 - 0x1028);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1028, c.V0); }
                    c.RA = 0x800641C4;
                    Dispatcher.Call(c, m, c.V0);
                    // Only a zero result leads to the fill. V0 becomes 1, the success value, and
                    // stays 1 because the fill only writes V1, A0 and A1.
                    if (c.V0 == 0)
                    {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        fillInfo = true;
                    }
                    else
                    {
                        // A nonzero result ends with V0 = 0 and leaves the record untouched.
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    }
                }
            }
            if (fillInfo)
            {
                c.V1 = 0x4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                uint tmpPgxp_3 = c.S1;
                // (size + 3) >> 2, followed by << 2 further down, rounds the size up to a multiple
                // of 4. For example, 10 becomes 13 >> 2 = 3, then 12, which is stored at offset 0.
                c.A1 = c.S1 + 0x3;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 17, (short)0x3, c.A1, tmpPgxp_3); }
                uint tmpPgxp_4 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 2, c.A1, tmpPgxp_4); }
                mm.WriteU8(c.S0 + 0x49, (byte)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 0x49, c.V1); }
                c.V1 = 0x1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                mm.WriteU8(c.S0 + 0x46, (byte)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 0x46, c.V1); }
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                uint tmpPgxp_5 = c.V1;
                c.V1 = c.V1 + 0x4258;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)0x4258, c.V1, tmpPgxp_5); }
                // Offset 0x14 receives 0x80064258, the address of func_80064258 below, and offset
                // 0x18 receives 0x80064300.
                mm.WriteU32(c.S0 + 0x14, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 0x14, c.V1); }
                // The bytes at 0xE3 and 0xE9 are used to compute the words stored at offsets 4 and
                // 8.
                c.V1 = mm.ReadU8(c.S0 + 0xE3);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.A0 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint tmpPgxp_6 = c.A0;
                c.A0 = c.A0 + 0x4300;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)0x4300, c.A0, tmpPgxp_6); }
                mm.WriteU32(c.S0 + 0x18, c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 0x18, c.A0); }
                c.A0 = mm.ReadU8(c.S0 + 0xE9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                uint tmpPgxp_7 = c.A1;
                c.A1 = c.A1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, tmpPgxp_7); }
                mm.WriteU32(c.S0, c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0, c.A1); }
                mm.WriteU8(c.S0 + 0x47, (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 0x47, 0); }
                // The 0xE3 byte becomes ((b + 1) >> 1) << 2, so 5 gives 12. Offset 4 is the
                // rounded size plus this value: 12 + 12 = 24.
                uint tmpPgxp_9 = c.V1;
                c.V1 = c.V1 + 0x1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)0x1, c.V1, tmpPgxp_9); }
                uint tmpPgxp_10 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, tmpPgxp_10); }
                uint tmpPgxp_11 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, tmpPgxp_11); }
                uint tmpPgxp_13 = c.A1;
                uint tmpPgxp_14 = c.V1;
                c.A1 = c.A1 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 3, c.A1, tmpPgxp_13, tmpPgxp_14); }
                uint tmpPgxp_17 = c.A0;
                // The 0xE9 byte is multiplied by 5 (b << 2 plus b) and rounded up to a multiple of
                // 4. For example, 7 gives 35 + 3 = 38 & 0xFFC = 36, so offset 8 is 24 + 36 = 60.
                // Since 255 * 5 + 3 is under 0x1000, the mask only clears the low two bits.
                c.V1 = c.A0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, tmpPgxp_17); }
                uint tmpPgxp_21 = c.V1;
                uint tmpPgxp_22 = c.A0;
                c.V1 = c.V1 + c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, tmpPgxp_21, tmpPgxp_22); }
                uint tmpPgxp_25 = c.V1;
                c.V1 = c.V1 + 0x3;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)0x3, c.V1, tmpPgxp_25); }
                uint tmpPgxp_26 = c.V1;
                c.V1 = c.V1 & 0xFFC;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)0xFFC, c.V1, tmpPgxp_26); }
                mm.WriteU32(c.S0 + 0x4, c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 0x4, c.A1); }
                uint tmpPgxp_27 = c.A1;
                uint tmpPgxp_28 = c.V1;
                c.A1 = c.A1 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 3, c.A1, tmpPgxp_27, tmpPgxp_28); }
                mm.WriteU32(c.S0 + 0x8, c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 0x8, c.A1); }
            }
            // The epilogue restores RA, S1 and S0 from the frame and pops 0x20 bytes, for both the
            // fill and no-fill paths.
            c.RA = mm.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x18, c.RA); }
            c.S1 = mm.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x14, c.S1); }
            c.S0 = mm.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10, c.S0); }
            uint tmpPgxp_31 = c.SP;
            c.SP = c.SP + 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x20, c.SP, tmpPgxp_31); }
        }

        /// <summary>
        /// Branches on the state byte at A0 + 0x46, using a 0x18-byte frame that holds only RA. A0
        /// passes unchanged to whichever routine is chosen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064258(CpuContext c, IMemory m)
        {
            var mm = (PSMemory)m;
            uint tmpPgxp_1 = c.SP;
            c.SP = c.SP - 0x18;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, tmpPgxp_1); }
            mm.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x10, c.RA); }
            c.V1 = mm.ReadU8(c.A0 + 0x46);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // State 3 calls func_80064860 with the byte at 0x47 in A1. Before the call, V0 is 1
            // from the 3 < 4 test.
            if (c.V1 == c.V0)
            {
                uint tmpPgxp_2 = c.V1;
                c.V0 = (int)c.V1 < 4 ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)4, c.V0, tmpPgxp_2); }
                c.A1 = mm.ReadU8(c.A0 + 0x47);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                c.RA = 0x800642BC;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Crash_Bandicoot_3_Warped_spyro.func_80064860(c, m);
            }
            else
            {
                uint tmpPgxp_3 = c.V1;
                c.V0 = (int)c.V1 < 4 ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)4, c.V0, tmpPgxp_3); }
                // For states 4 and above, only state 4 acts, and it picks its routine from the
                // byte at 0x48.
                if (c.V0 == 0)
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V0 = 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0)
                    {
                        c.V0 = mm.ReadU8(c.A0 + 0x48);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // A zero at 0x48 calls func_80064880 with the 0x47 byte in A1. A nonzero
                        // value calls func_800648A0 without loading A1, so that routine sees the
                        // caller's A1.
                        if (c.V0 == 0)
                        {
                            c.A1 = mm.ReadU8(c.A0 + 0x47);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                            c.RA = 0x800642E0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Crash_Bandicoot_3_Warped_spyro.func_80064880(c, m);
                        }
                        else
                        {
                            c.RA = 0x800642F0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Crash_Bandicoot_3_Warped_spyro.func_800648A0(c, m);
                        }
                    }
                }
                else
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Below 4, only state 2 makes a call: func_80064840, with the 0x47 byte in A1.
                    // States 0 and 1 return without a call, and 1 is the state the fill above
                    // sets.
                    if (c.V1 == c.V0)
                    {
                        c.A1 = mm.ReadU8(c.A0 + 0x47);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                        c.RA = 0x800642A8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Crash_Bandicoot_3_Warped_spyro.func_80064840(c, m);
                    }
                }
            }
            // Restores RA and pops the 0x18-byte frame on every path, whether or not a routine was
            // called.
            c.RA = mm.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x10, c.RA); }
            uint tmpPgxp_4 = c.SP;
            c.SP = c.SP + 0x18;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x18, c.SP, tmpPgxp_4); }
        }
    }
}
