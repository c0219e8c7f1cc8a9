/*
 * Three routines walk a list of 16-bit record numbers and update each selected 88-byte record in
 * an array whose base is the word at 0x8006F840. The word at 0x8006F810 points to a table of list
 * pointers, and a list index must be below the signed count stored at 0x8006F7C8 to be used. In
 * each list entry, the low 15 bits give the record number, and an entry with bit 15 set is the
 * last one processed. The first two routines replace the byte at record offset 0x48 with the low
 * byte of A1 under opposite tests against A2, and the third ORs A1 into the word at offset 0x18;
 * all three skip records whose 0x48 byte is 0x80 or above. When Pgxp.CpuTracking is on, every step
 * mirrors its register effect into PgxpCpu, and each loop pass calls Interrupts.Poll.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

using static RecompOne.Runtime.Pgxp.PgxpCpu;
#pragma warning disable CS0219 // Variable is assigned but its value is never used

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        /// <summary>
        /// Takes a record pointer in A0, a new byte value in A1 and a value to avoid in A2. The
        /// list index is the byte at A0+0x43. If that index is not below the count, only A0's own
        /// record is tested. Otherwise every record in the selected list is tested, and A0's own
        /// record is left alone unless it appears in that list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80038528(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory) m;
            uint src, lhs, rhs;
            // The byte load gives a value of 0..255, so the signed compare below sees it as
            // non-negative; Invalidate(7) clears PGXP tracking for A3 because the loaded byte has
            // no tracked value.
            c.A3 = memory.ReadU8(c.A0 + 0x43);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2,c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x838);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2,c.V0 - 0x838,c.V0);
            lhs = c.A3;
            rhs = c.V0;
            // Signed compare: if the stored count is zero or negative, every index takes the
            // fallback branch below.
            c.V0 = (uint)((int) lhs < (int) rhs ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2,7,2,c.V0,lhs,rhs);
            if (c.V0 != 0) {
                src = c.A3;
                c.V0 = c.A3 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2,7,2,c.V0,src);
            } else {
                // Nothing in this branch reads V0 again, but V0 still holds A3*4 when the routine
                // returns.
                src = c.A3;
                c.V0 = c.A3 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2,7,2,c.V0,src);
                c.V1 = memory.ReadU8(c.A0 + 0x48);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                src = c.V1;
                // A record whose 0x48 byte has bit 7 set (0x80..0xFF) is never changed.
                c.V0 = (uint)(c.V1 < 0x80 ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2,3,(ushort)0x80,c.V0,src);
                // The byte is written only when its current value differs from A2. For example,
                // current 0x05 with A2 = 0x05 is kept, while current 0x03 becomes the low byte of
                // A1.
                if ((c.V0 != 0) && (c.V1 != c.A2)) {
                    memory.WriteU8(c.A0 + 0x48, (byte)(c.A1));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 0x48, c.A1);
                }
                return;
            }
            // Each list's pointer sits at tableBase + index*4, using the A3*4 already in V0; for
            // example, index 3 reads the word at tableBase+12.
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3,c.V1);
            c.V1 = memory.ReadU32(c.V1 - 0x7f0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3,c.V1 - 0x7f0,c.V1);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
            // From here A3 walks the halfword list. The loop has no length bound other than
            // reaching an entry with bit 15 set.
            c.A3 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7,c.V0,c.A3);
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = memory.ReadU16(c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(3,c.A3,c.V1);
                src = c.V1;
                // Clearing bit 15 removes the end-of-list flag and leaves the record number k.
                c.V1 = c.V1 & 0x7fff;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(3,3,(ushort)0x7fff,c.V1,src);
                src = c.V1;
                // This step and the following ones form k*88 without a multiply: k<<1 plus k gives
                // 3k, <<2 gives 12k, minus k gives 11k, and <<3 gives 88k. For example, k = 5
                // gives 440 (0x1B8).
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2,3,1,c.V0,src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                src = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2,2,2,c.V0,src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2,2,3,c.V0,lhs,rhs);
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3,c.V1);
                // The record array base is read again on every pass, so a change to it between
                // passes would be seen.
                c.V1 = memory.ReadU32(c.V1 - 0x7c0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3,c.V1 - 0x7c0,c.V1);
                src = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2,2,3,c.V0,src);
                lhs = c.V0;
                rhs = c.V1;
                // A0 is overwritten with the record's address, so on return A0 holds the last
                // record visited, not the caller's pointer.
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4,2,3,c.A0,lhs,rhs);
                c.V1 = memory.ReadU8(c.A0 + 0x48);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                src = c.V1;
                c.V0 = (uint)(c.V1 < 0x80 ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2,3,(ushort)0x80,c.V0,src);
                if ((c.V0 != 0) && (c.V1 != c.A2)) {
                    memory.WriteU8(c.A0 + 0x48, (byte)(c.A1));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 0x48, c.A1);
                }
                // The same entry is reread sign-extended so that bit 15 shows up as a negative
                // value. The flagged entry has already been processed when the loop stops; for
                // example, 0x8005 updates record 5 and then ends the walk.
                c.V0 = (uint)((short) memory.ReadU16(c.A3));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2,c.A3,c.V0);
                if ((int) c.V0 < 0) {
                    break;
                }
                src = c.A3;
                c.A3 = c.A3 + 0x2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(7,7,(short)2,c.A3,src);
            }
            // After this step A3 points just past the terminating entry.
            src = c.A3;
            c.A3 = c.A3 + 0x2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7,7,(short)2,c.A3,src);
        }
        
        /// <summary>
        /// Performs the same walk as func_80038528, but writes the byte only where it already
        /// equals A2, turning A2 into the low byte of A1. The fallback for an out-of-range index
        /// applies the same test to A0's own record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800385E4(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory) m;
            uint src, lhs, rhs;
            c.A3 = memory.ReadU8(c.A0 + 0x43);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2,c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x838);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2,c.V0 - 0x838,c.V0);
            lhs = c.A3;
            rhs = c.V0;
            c.V0 = (uint)((int) lhs < (int) rhs ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2,7,2,c.V0,lhs,rhs);
            if (c.V0 != 0) {
                src = c.A3;
                c.V0 = c.A3 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2,7,2,c.V0,src);
            } else {
                src = c.A3;
                c.V0 = c.A3 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2,7,2,c.V0,src);
                c.V1 = memory.ReadU8(c.A0 + 0x48);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                src = c.V1;
                c.V0 = (uint)(c.V1 < 0x80 ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2,3,(ushort)0x80,c.V0,src);
                // This test is the reverse of the one in func_80038528: current 0x05 with A2 =
                // 0x05 is rewritten, while current 0x03 is left.
                if ((c.V0 != 0) && (c.V1 == c.A2)) {
                    memory.WriteU8(c.A0 + 0x48, (byte)(c.A1));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 0x48, c.A1);
                }
                return;
            }
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3,c.V1);
            c.V1 = memory.ReadU32(c.V1 - 0x7f0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3,c.V1 - 0x7f0,c.V1);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
            // A3 takes the list pointer; as in the first routine, only an entry with bit 15 set
            // ends the loop.
            c.A3 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7,c.V0,c.A3);
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = memory.ReadU16(c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(3,c.A3,c.V1);
                src = c.V1;
                c.V1 = c.V1 & 0x7fff;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(3,3,(ushort)0x7fff,c.V1,src);
                src = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2,3,1,c.V0,src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                src = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2,2,2,c.V0,src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2,2,3,c.V0,lhs,rhs);
                c.V1 = 0x80070000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3,c.V1);
                c.V1 = memory.ReadU32(c.V1 - 0x7c0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3,c.V1 - 0x7c0,c.V1);
                src = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2,2,3,c.V0,src);
                lhs = c.V0;
                rhs = c.V1;
                // A0 becomes the record address, replacing the caller's record pointer for the
                // rest of the routine.
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4,2,3,c.A0,lhs,rhs);
                c.V1 = memory.ReadU8(c.A0 + 0x48);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                src = c.V1;
                c.V0 = (uint)(c.V1 < 0x80 ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2,3,(ushort)0x80,c.V0,src);
                // Records at 0x80 or above, or holding any value other than A2, are skipped.
                if ((c.V0 != 0) && (c.V1 == c.A2)) {
                    memory.WriteU8(c.A0 + 0x48, (byte)(c.A1));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 0x48, c.A1);
                }
                c.V0 = (uint)((short) memory.ReadU16(c.A3));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2,c.A3,c.V0);
                if ((int) c.V0 < 0) {
                    break;
                }
                src = c.A3;
                c.A3 = c.A3 + 0x2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(7,7,(short)2,c.A3,src);
            }
            src = c.A3;
            // On return A3 points just past the terminating entry.
            c.A3 = c.A3 + 0x2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7,7,(short)2,c.A3,src);
        }
        
        /// <summary>
        /// Here A0 is the list index itself rather than a record pointer, and A1 is a bit mask to
        /// OR in. If the index is at or above the count, the routine returns with only V0 = A0*4
        /// set and writes no memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800386A0(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory) m;
            uint src, lhs, rhs;
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2,c.V0);
            c.V0 = memory.ReadU32(c.V0 - 0x838);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2,c.V0 - 0x838,c.V0);
            lhs = c.A0;
            rhs = c.V0;
            // Unlike the byte index in the other two routines, A0 is a full 32-bit value and is
            // compared as signed.
            c.V0 = (uint)((int) lhs < (int) rhs ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2,4,2,c.V0,lhs,rhs);
            if (c.V0 == 0) {
                src = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2,4,2,c.V0,src);
                return;
            }
            src = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2,4,2,c.V0,src);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3,c.V1);
            c.V1 = memory.ReadU32(c.V1 - 0x7f0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3,c.V1 - 0x7f0,c.V1);
            c.A2 = 0x80070000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(6,c.A2);
            // The record array base is loaded once, before the loop, into A2, so the caller's A2
            // is replaced; the other two routines read it on every pass instead.
            c.A2 = memory.ReadU32(c.A2 - 0x7c0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6,c.A2 - 0x7c0,c.A2);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
            // A0 switches from the index to the list pointer and advances by 2 bytes per entry.
            c.A0 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4,c.V0,c.A0);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU16(c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2,c.A0,c.V0);
                src = c.V0;
                c.V0 = c.V0 & 0x7fff;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2,2,(ushort)0x7fff,c.V0,src);
                src = c.V0;
                // V1 builds k*88 with the same shift-and-add steps as the other routines: 3k, 12k,
                // 11k and then 88k.
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3,2,1,c.V1,src);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3,3,2,c.V1,lhs,rhs);
                src = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3,3,2,c.V1,src);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(3,3,2,c.V1,lhs,rhs);
                src = c.V1;
                c.V1 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3,3,3,c.V1,src);
                lhs = c.V1;
                rhs = c.A2;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3,3,6,c.V1,lhs,rhs);
                // Only this byte's range is tested; the value in A2 plays no part in the choice
                // here.
                c.V0 = memory.ReadU8(c.V1 + 0x48);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                src = c.V0;
                c.V0 = (uint)(c.V0 < 0x80 ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2,2,(ushort)0x80,c.V0,src);
                if (c.V0 != 0) {
                    // This is a read-modify-write of the whole word at offset 0x18. Bits already
                    // set stay set; for example, 0x0001 with A1 = 0x0004 becomes 0x0005.
                    c.V0 = memory.ReadU32(c.V1 + 0x18);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2,c.V1 + 0x18,c.V0);
                    lhs = c.V0;
                    rhs = c.A1;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Bitwise(2,2,5,c.V0,lhs,rhs);
                    memory.WriteU32(c.V1 + 0x18, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2,c.V1 + 0x18,c.V0);
                }
                // This sign-extended reread of the current entry ends the loop once an entry with
                // bit 15 set has been processed.
                c.V0 = (uint)((short) memory.ReadU16(c.A0));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2,c.A0,c.V0);
                if ((int) c.V0 < 0) {
                    break;
                }
                src = c.A0;
                c.A0 = c.A0 + 0x2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4,4,(short)2,c.A0,src);
            }
            // On return A0 points just past the terminating entry, and V1 holds the address of the
            // last record visited.
            src = c.A0;
            c.A0 = c.A0 + 0x2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4,4,(short)2,c.A0,src);
        }
        
    }
}
