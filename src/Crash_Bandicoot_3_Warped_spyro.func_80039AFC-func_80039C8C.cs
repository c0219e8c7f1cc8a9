/*
 * Three routines work on emulated CPU registers (CpuContext) and memory (PSMemory), and each
 * mirrors every register or memory step to PgxpCpu when Pgxp.CpuTracking is set. func_80039AFC
 * builds a stack frame and passes a local buffer to two helpers, starting from a 16-byte entry
 * chosen by an index byte in a structure. It then steps that index forward or backward with
 * wraparound, and passes a scaled, capped helper result and the newly selected entry to
 * func_80038B7C. func_80039C2C increments a per-id counter and records the id in a four-slot
 * table. func_80039C8C adds to a byte accumulator; when the sum reaches 16 it advances a byte
 * counter that cycles within a range read from a table of 4-byte records.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Arguments are a pointer in A0 (kept in S3), a structure pointer in A1 (S1), a threshold
        /// in A2 (S0), an upper bound in A3 (S2) and three words from the caller's stack. The
        /// structure has a count byte at +0, an index byte at +1, a signed halfword at +6 and
        /// 16-byte entries from +8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80039AFC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            uint t0 = c.SP;
            // Reserves a 72-byte frame: saved registers at +40..+64, a 16-byte local buffer at
            // +24, and two outgoing stack arguments at +16 and +20.
            c.SP = c.SP - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, t0);
            // Each callee-saved register is stored before it takes an argument, so the caller's
            // S0-S5 and RA survive both nested calls; the epilogue reloads them from the same
            // offsets.
            a.WriteU32(c.SP + 52u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52u, c.S3);
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            a.WriteU32(c.SP + 44u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            a.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            a.WriteU32(c.SP + 48u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            uint t1 = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, t1);
            uint t2 = c.S3;
            c.A1 = c.S3 + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, 12, c.A1, t2);
            a.WriteU32(c.SP + 64u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            a.WriteU32(c.SP + 60u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 60u, c.S5);
            a.WriteU32(c.SP + 56u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56u, c.S4);
            c.A2 = a.ReadU8(c.S1 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            // With SP now 72 lower, SP+88, +92 and +96 are the caller's words at +16, +20 and +24:
            // the fifth, sixth and seventh arguments. The sixth is fetched just before the last
            // call.
            c.S5 = a.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 88u, c.S5);
            c.S4 = a.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96u, c.S4);
            // Entry address = S1 + 8 + index*16; for example, index 3 gives S1+56.
            uint t3 = c.A2;
            c.A2 = c.A2 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 4, c.A2, t3);
            uint t4 = c.A2;
            c.A2 = c.A2 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 8, c.A2, t4);
            uint t5 = c.S1;
            uint t6 = c.A2;
            c.A2 = t5 + t6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 6, c.A2, t5, t6);
            // RA gets a constant link value before each call, so the callee returns with a defined
            // RA.
            c.RA = 2147720016u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with A0 = local buffer at SP+24, A1 = S3+12 and A2 = the entry at the current
            // index.
            func_80016D88(c, m);
            uint t7 = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, t7);
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147720028u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The same local buffer is passed again with A1 = 1. The V0 result is kept in A2 and
            // drives both the index step and the value passed on at the end.
            func_800167F8(c, m);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            uint t8 = c.A2;
            uint t9 = c.S0;
            // S0 becomes 1 only when the signed result is below the third argument. Only then is
            // the index stepped; otherwise both helper calls use the same entry.
            c.S0 = ((int)t8 < (int)t9) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 6, 16, c.S0, t8, t9);
            if (c.S0 == 0u)
            {
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // -1 is the marker compared against the signed halfword at S1+6.
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 6u, c.V1);
                // A halfword other than -1 steps the index backward; exactly -1 steps it forward.
                if (c.V1 != c.V0)
                {
                    c.V1 = 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    c.V0 = a.ReadU8(c.S1 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint t12 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t12);
                    // The byte store truncates, so decrementing index 0 writes 255, and the masked
                    // compare below catches that wrap.
                    a.WriteU8(c.S1 + 1u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, c.V0);
                    uint t13 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, t13);
                    // Wraps to the last entry, index = count - 1: count 4, index 0 becomes 255,
                    // then 3.
                    if (c.V0 == c.V1)
                    {
                        c.V0 = a.ReadU8(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint t14 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t14);
                        a.WriteU8(c.S1 + 1u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, c.V0);
                    }
                }
                else
                {
                    c.V1 = 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    c.V0 = a.ReadU8(c.S1 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // The count is read before the incremented index is stored, and then compared
                    // with the new index.
                    c.V1 = a.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint t10 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t10);
                    a.WriteU8(c.S1 + 1u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, c.V0);
                    uint t11 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, t11);
                    // Reaching the count wraps the index to 0, so count 4 and index 3 give 4, then
                    // 0. With count 0, index 255 becomes 0 through the byte store, matches, and
                    // stays 0.
                    if (c.V0 == c.V1)
                    {
                        a.WriteU8(c.S1 + 1u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, 0u);
                    }
                }
            }
            uint t15 = c.A2;
            // The result is divided by 16 with an arithmetic shift, so negatives stay negative,
            // then capped at the fourth argument: 336 >> 4 = 21, and with S2 = 16 the value
            // becomes 16. The threshold test above used the unshifted value.
            c.A2 = (uint)((int)c.A2 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 4, c.A2, t15);
            uint t16 = c.S2;
            uint t17 = c.A2;
            c.V0 = ((int)t16 < (int)t17) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 6, c.V0, t16, t17);
            if (c.V0 != 0u)
            {
                c.A2 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            }
            // The index is reread after any step, so func_80038B7C receives the newly selected
            // entry, not the one given to the first helper.
            c.A1 = a.ReadU8(c.S1 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A3 = a.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 92u, c.A3);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            // SP+16 gets the seventh argument (S4) and SP+20 the fifth (S5), so the callee sees
            // them in the reverse of their arrival order.
            a.WriteU32(c.SP + 16u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16u, c.S4);
            a.WriteU32(c.SP + 20u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 20u, c.S5);
            uint t18 = c.A1;
            c.A1 = c.A1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 4, c.A1, t18);
            uint t19 = c.A1;
            c.A1 = c.A1 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, t19);
            uint t20 = c.S1;
            uint t21 = c.A1;
            c.A1 = t20 + t21;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 5, c.A1, t20, t21);
            c.RA = 2147720196u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with A0 = S3, A1 = selected entry, A2 = capped value and A3 = sixth argument.
            // Nothing after this call writes V0, so its V0 is this function's result.
            func_80038B7C(c, m);
            // Restores every saved register from its prologue offset, then releases the 72-byte
            // frame.
            c.RA = a.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            c.S5 = a.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 60u, c.S5);
            c.S4 = a.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56u, c.S4);
            c.S3 = a.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52u, c.S3);
            c.S2 = a.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
            c.S1 = a.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
            c.S0 = a.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
            uint t22 = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, t22);
        }

        /// <summary>
        /// Takes an id in A0 and increments a 32-bit counter in a word array indexed by the id. It
        /// then scans a four-slot word table. The first negative slot is claimed by writing the id.
        /// A slot already holding the id ends the scan with nothing written. If all four slots hold
        /// other values, nothing is stored. Slots are checked in order, so a free slot ahead of a
        /// matching one is claimed and the id then occupies two slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80039C2C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t4 = c.V0;
            c.V0 = c.V0 + 18584u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18584, c.V0, t4);
            uint t5 = c.A0;
            // Counter address = base + id*4, so id 5 is the word 20 bytes past the base. The
            // increment happens on every call, whether or not a slot is claimed.
            c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, t5);
            uint t6 = c.V1;
            uint t7 = c.V0;
            c.V1 = t6 + t7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t6, t7);
            c.V0 = a.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint t8 = c.A1;
            c.A1 = c.A1 + 18544u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 18544, c.A1, t8);
            uint t9 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t9);
            a.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            // A2 counts the slots examined and A1 walks the table in 4-byte steps. Interrupts.Poll
            // runs once per slot, so pending interrupts are serviced during the scan.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                // The signed test treats any word with the top bit set as a free slot.
                if ((int)c.V0 < 0)
                {
                    a.WriteU32(c.A1, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
                    return;
                }
                if (c.V0 == c.A0)
                {
                    return;
                }
                uint t0 = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, t0);
                uint t1 = c.A2;
                // Once A2 reaches 4, all slots have been checked and the scan stops without
                // storing.
                c.V0 = ((int)c.A2 < 4) ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 4, c.V0, t1);
                if (c.V0 == 0u)
                {
                    break;
                }
                uint t2 = c.A1;
                c.A1 = c.A1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, t2);
            }
            uint t3 = c.A1;
            // On the full-table path, A1 is left just past the fourth slot before returning.
            c.A1 = c.A1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, t3);
        }

        /// <summary>
        /// Adds A0 to a byte accumulator. When the masked sum reaches 16, it keeps the sum minus 16
        /// and advances a byte counter that cycles through a range taken from a 4-byte record,
        /// selected by another byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80039C8C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint t4 = c.A1;
            c.A1 = c.A1 + 19684u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 19684, c.A1, t4);
            c.V0 = a.ReadU8(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint t5 = c.V0;
            uint t6 = c.A0;
            c.V1 = t5 + t6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 4, c.V1, t5, t6);
            uint t7 = c.V1;
            c.V0 = c.V1 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, t7);
            uint t8 = c.V0;
            // Unsigned test on the low byte: sums from 0 to 15 are stored as they are. A stored 12
            // plus A0 = 6 gives 18, which goes to the carry path.
            c.V0 = (c.V0 < 16u) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 16, c.V0, t8);
            if (c.V0 != 0u)
            {
                a.WriteU8(c.A1, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V1);
            }
            else
            {
                // The full sum is written first and then overwritten with the sum minus 16, so
                // only the reduced value remains: 18 becomes 2. Only one 16 is subtracted per
                // call, so a sum of 52 leaves 36.
                a.WriteU8(c.A1, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V1);
                uint t9 = c.V1;
                c.V0 = c.V1 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -16, c.V0, t9);
                a.WriteU8(c.A1, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Carry path: reads the counter byte and a record index byte from nearby addresses
                // in the same region.
                c.V1 = a.ReadU8(c.V1 + 19679u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = a.ReadU8(c.A0 + 19673u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                uint t0 = c.V1;
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, t0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The record index byte is copied to the byte just below it. The counter's old
                // value is saved to the byte just below the counter, and the counter is then
                // written as old + 1.
                a.WriteU8(c.At + 19672u, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19672u, c.A0);
                uint t1 = c.A0;
                // Records are 4 bytes, so index*4 selects one. Its byte at +1 is the limit and its
                // byte at +0 the restart value.
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t1);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                a.WriteU8(c.At + 19678u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19678u, c.V1);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                a.WriteU8(c.At + 19679u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19679u, c.V0);
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint t2 = c.At;
                uint t3 = c.A0;
                c.At = t2 + t3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, t2, t3);
                c.V1 = a.ReadU8(c.At + 25393u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint t10 = c.V0;
                c.V0 = c.V0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, t10);
                uint t11 = c.V0;
                uint t12 = c.V1;
                // Unsigned compare: a new counter not below the limit wraps to the record's
                // restart value. With record {2, 6} and counter 5, the new value 6 is not below 6,
                // so the counter becomes 2 while the saved old value stays 5.
                c.V0 = (t11 < t12) ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, t11, t12);
                if (c.V0 == 0u)
                {
                    c.At = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    uint t13 = c.At;
                    uint t14 = c.A0;
                    c.At = t13 + t14;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, t13, t14);
                    c.V0 = a.ReadU8(c.At + 25392u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    a.WriteU8(c.At + 19679u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19679u, c.V0);
                }
            }
        }
    }
}
