/*
 * Reserves a block from a memory region whose cursor word lives at 0x80060A38 and whose end word
 * lives at 0x80060A48. The block's size comes from the request in A0 and the word at 0x80060A40.
 * On success it writes a header word (size | 1) just below the cursor and stores 0xFFFFFFFE where
 * the next header will go. It then advances the cursor and returns 0 in V0. On failure it polls
 * interrupts and returns 0xFFFFFFFF. When tracking is on, each PgxpCpu call mirrors the register
 * operation just before it (2=V0, 3=V1, 4=A0, 5=A1).
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;

    public static partial class Crash_Bandicoot_3_Warped_main {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001101C(CpuContext c, IMemory m) {
            var ms = (PSMemory)m;
            uint lhs, rhs;
            bool fail;
            // A nonzero request is weighed against the word at 0x80060A40, and the larger of the
            // two is tried first.
            if (c.A0 != 0) {
                c.V1 = 0x8006_0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                c.V1 = ms.ReadU32(c.V1 + 0x00000A40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x00000A40, c.V1);
                lhs = c.V1;
                rhs = c.A0;
                c.V0 = (uint)(lhs < rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 4, c.V0, lhs, rhs);
                // After either branch, A0 holds the unsigned smaller of the request and the stored
                // word, and A1 the larger. For example, a request of 0x80 and a stored 0x40 give
                // A0=0x40 and A1=0x80.
                if (c.V0 != 0) {
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    c.A0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                } else {
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    c.A1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                }
                c.V0 = 0x8006_0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                c.V0 = ms.ReadU32(c.V0 + 0x00000A48);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x00000A48, c.V0);

                c.V1 = 0x8006_0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                c.V1 = ms.ReadU32(c.V1 + 0x00000A38);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x00000A38, c.V1);

                // Room is end minus cursor, rounded down to a multiple of 4 by the shift pair,
                // less 8. For example, cursor 0x1000 and end 0x1100 give 0xF8.
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                lhs = c.V0;
                c.V0 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, lhs);
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                lhs = c.V0;
                c.V1 = c.V0 - 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -8, c.V1, lhs);
                lhs = c.V1;
                rhs = c.A1;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, lhs, rhs);
                // The larger size is taken if it fits; otherwise the smaller is kept if it fits,
                // else the call fails. The compares are signed, so a cursor past the end yields
                // negative room and fails.
                if (c.V0 == 0) {
                    c.A0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                    fail = false;
                } else {
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
                    fail = c.V0 != 0;
                }
            } else {
                // A zero request succeeds with size 0 only if the cursor is below the end
                // (unsigned compare).
                c.V0 = 0x8006_0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                c.V0 = ms.ReadU32(c.V0 + 0x00000A38);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x00000A38, c.V0);

                c.V1 = 0x8006_0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                c.V1 = ms.ReadU32(c.V1 + 0x00000A48);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x00000A48, c.V1);

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (uint)(lhs < rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                fail = c.V0 == 0;
            }
            if (fail) {
                // The failure path polls interrupts before returning.
                Interrupts.Poll(c, m);
                c.V0 = 0xFFFF_FFFFU;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            // Adding 3 before the arithmetic shift makes the shift pair round a negative size
            // toward zero, like a signed divide by 4.
            if ((int)c.A0 < 0) {
                lhs = c.A0;
                c.V0 = c.A0 + 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 3, c.V0, lhs);
            }
            lhs = c.A0;
            c.A1 = c.A0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, 4, c.A1, lhs);
            lhs = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, lhs);
            c.A2 = 0x8006_0000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

            c.A2 = ms.ReadU32(c.A2 + 0x00000A38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 0x00000A38, c.A2);

            lhs = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
            c.V1 = 0xFFFF_FFFEU;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            lhs = c.V0;
            rhs = c.A2;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
            // The 0xFFFFFFFE word lands at cursor plus the size rounded to whole words.
            ms.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            lhs = c.A0;
            c.V0 = c.A0 | 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, 1, c.V0, lhs);
            // The header at cursor minus 4 records the exact size with bit 0 set.
            ms.WriteU32(c.A2 - 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 4, c.V0);
            // The cursor advances by size+4, rounded the same way. For nonnegative sizes this puts
            // the 0xFFFFFFFE word at new cursor minus 4, the next header slot. For example, size 6
            // writes it at cursor+4 and moves the cursor by 8.
            if ((int)c.A1 < 0) {
                lhs = c.A0;
                c.A1 = c.A0 + 7;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, 7, c.A1, lhs);
            }
            lhs = c.A1;
            c.V0 = (uint)((int)c.A1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 2, c.V0, lhs);
            lhs = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
            lhs = c.V0;
            rhs = c.A2;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
            c.At = 0x8006_0000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

            ms.WriteU32(c.At + 0x00000A38, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x00000A38, c.V0);
            // Zero in V0 signals success, against 0xFFFFFFFF on failure.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

    }
}
