/*
 * Runs one MIPS routine against the emulated CPU context and memory. It opens a 32-byte stack
 * frame holding RA, S1 and S0, and follows a pointer to an index at offset 32; unless that index
 * is -1, it updates flag bytes in an 88-byte table entry. It then calls func_80047E1C, fills
 * globals near 0x80060000, and calls four more routines in order with arguments in A0–A2. It also
 * advances a 12-bit counter and clears five bytes before restoring the frame. When
 * Pgxp.CpuTracking is set, each register or memory step is mirrored to PgxpCpu using the MIPS
 * register number (2 is V0, 29 is SP, 31 is RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002B590(CpuContext c, IMemory m)
        {
            // The cast gives typed reads and writes here, while the callees still receive the
            // plain IMemory m.
            PSMemory memory = (PSMemory)m;
            // 2147942400 is 0x80060000, the high half shared by most globals below; adding
            // positive or negative offsets reaches addresses on both sides of it.
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // This word at 0x80063328 is a pointer, dereferenced after the frame is set up.
            c.V0 = memory.ReadU32(c.V0 + 13096u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13096u, c.V0);
            {
                // The 32-byte frame keeps S0 at SP+16, S1 at SP+20 and RA at SP+24, because the
                // calls below may overwrite those registers.
                uint before_SP = c.SP;
                c.SP = c.SP - 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, before_SP);
            }
            memory.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            memory.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            memory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.V0 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // These two words are zeroed on both paths of the index test.
            memory.WriteU32(c.At - 2068u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2068u, 0u);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At - 2276u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2276u, 0u);
            // V1 is an index read from offset 32 of the structure reached through the pointer.
            c.V1 = memory.ReadU32(c.V0 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 32u, c.V1);
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // An index of 0xFFFFFFFF (-1) leaves the table untouched.
            if (c.V1 == c.V0)
            {
                uint t = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t);
            }
            else
            {
                {
                    // Shifts and adds form 11 × index as (2i + i) × 4 − i; for i = 3 that is 6 + 3
                    // = 9, then 36, then 33.
                    uint t = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t);
                    uint t1 = c.V0;
                    uint t2 = c.V1;
                    c.V0 = t1 + t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2);
                    uint t3 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t3);
                    uint t4 = c.V0;
                    uint t5 = c.V1;
                    c.V0 = t4 - t5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t4, t5);
                }
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The table base pointer is read from 0x80060000 − 1984.
                c.V1 = memory.ReadU32(c.V1 - 1984u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1984u, c.V1);
                {
                    uint t = c.V0;
                    // Shifting by 3 makes 88 × index, so entries are 88 bytes apart; index 3 lands
                    // 264 bytes past the base.
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t);
                    uint t1 = c.V1;
                    uint t2 = c.V0;
                    c.V1 = t1 + t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1, t2);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The entry's byte at +60 is cleared and its byte at +72 is set to 1. For byte
                // stores, PGXP invalidates the tracked value instead of recording it.
                memory.WriteU8(c.V1 + 60u, (byte)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 60u, 0u);
                memory.WriteU8(c.V1 + 72u, (byte)(uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 72u, c.V0);
            }
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // RA gets 0x8002B5FC, the address just past this call, so a changed RA can be detected
            // afterwards.
            c.RA = 2147661308u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80047E1C(c, m);
            // If the callee leaves RA changed, this routine returns at once. It then skips
            // restoring S0, S1 and RA, and SP stays 32 bytes lower.
            if (c.RA != 2147661308u) return;
            // S1 becomes 0x80063108, a base kept across the later calls and used to form two
            // arguments.
            c.S1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            {
                uint before_S1 = c.S1;
                c.S1 = c.S1 + 12552u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(12552)), c.S1, before_S1);
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint before_V0 = c.V0;
                c.V0 = c.V0 + 20144u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(20144)), c.V0, before_V0);
            }
            c.V1 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // The value 12 is stored at 0x80064EB0. The address 496 bytes lower (0x80064CC0) is
            // then written into the word at S1.
            memory.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            {
                uint before_V0 = c.V0;
                c.V0 = c.V0 - 496u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-496)), c.V0, before_V0);
            }
            memory.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Both words are loaded first so they can be copied into the globals stored below.
            c.V0 = memory.ReadU32(c.V0 - 1860u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1860u, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = memory.ReadU32(c.V1 + 19932u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 19932u, c.V1);
            // S0 = 0x8005674C. It is passed as an argument and later used as a pointer, which
            // works because S0 is saved across calls.
            c.S0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            {
                uint before_S0 = c.S0;
                c.S0 = c.S0 + 26444u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(26444)), c.S0, before_S0);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The word at +12556 receives V1 here and is read back after the calls.
            memory.WriteU32(c.At + 12432u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 12432u, 0u);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At + 12536u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 12536u, 0u);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At + 12560u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At + 12560u, c.S0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At + 18896u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 18896u, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At + 12556u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 12556u, c.V1);
            {
                uint before_S1 = c.S1;
                // A0 = S1 − 168 = 0x80063060 is the only argument set for func_80030EF0.
                c.A0 = c.S1 - 168u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)(-168)), c.A0, before_S1);
            }
            c.RA = 2147661412u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80030EF0(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            {
                uint before_S1 = c.S1;
                // For func_80015F54, A0 = S0, A1 = S1 − 64 = 0x800630C8, and A2 = 24.
                c.A1 = c.S1 - 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, unchecked((short)(-64)), c.A1, before_S1);
            }
            c.A2 = 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147661428u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80015F54(c, m);
            // The word at S0 is advanced by the value at +12556 and kept to 12 bits; for example,
            // 4000 + 200 = 4200 becomes 104.
            c.V0 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // V1 is reloaded from memory because the intervening calls may have changed the
            // register.
            c.V1 = memory.ReadU32(c.V1 + 12556u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12556u, c.V1);
            {
                uint t = c.V0;
                uint t1 = c.V1;
                c.V0 = t + t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, t1);
            }
            {
                uint t = c.V0;
                c.V0 = c.V0 & 4095u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(4095)), c.V0, t);
            }
            memory.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.RA = 2147661460u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80031340(c, m);
            // Moving from register 0 puts 0 in A0 for func_8005180C.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147661468u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005180C(c, m);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // A0 is loaded before the byte clears and still holds this value when func_80053A00 is
            // called with A1 = 8.
            c.A0 = memory.ReadU32(c.A0 + 14104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 14104u, c.A0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Five consecutive bytes, 0x80064210 through 0x80064214, are cleared one at a time.
            memory.WriteU8(c.At + 16912u, (byte)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16912u, 0u);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8(c.At + 16913u, (byte)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16913u, 0u);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8(c.At + 16914u, (byte)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16914u, 0u);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8(c.At + 16915u, (byte)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16915u, 0u);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8(c.At + 16916u, (byte)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16916u, 0u);
            c.A1 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147661524u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80053A00(c, m);
            // RA, S1 and S0 are restored from their frame slots, and SP returns to its value on
            // entry.
            c.RA = memory.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = memory.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = memory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {
                uint before_SP = c.SP;
                c.SP = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, before_SP);
            }
        }
    }
}
