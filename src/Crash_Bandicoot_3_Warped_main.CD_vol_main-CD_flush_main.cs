/*
 * Both methods write bytes through a table of 32-bit pointers stored at 0x8002E114, 0x8002E118,
 * 0x8002E11C and 0x8002E120, plus one more pointer at 0x8002E124. Each table address is built as
 * 0x80030000 plus an offset that wraps in uint arithmetic. CD_vol_main copies four bytes from the
 * buffer at A0 through these pointers, with fixed values written before, between and after them.
 * CD_flush_main writes through the same pointers and busy-waits until the low three bits read
 * through the E120 pointer are clear. It then resets bytes at 0x8002E12C to 0x8002E12E and stores
 * a 32-bit value through the E124 pointer. When Pgxp.CpuTracking is set, each register or memory
 * step is mirrored to PgxpCpu so its tracking stays in step with the values.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Reads A0[0] through A0[3], so A0 must address at least four readable bytes; it clobbers
        /// V1 and returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CD_vol_main(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
            var ps = (PSMemory)m;

            c.V1 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // 0x80030000 + 0xFFFFE114 wraps to 0x8002E114, and the word read there is used as the
            // destination address, not as data; every later step reloads its pointer from memory
            // the same way rather than keeping it in a register.
            c.V1 = ps.ReadU32(c.V1 + 0xFFFFE114u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFE114u, c.V1);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The value 2 here comes before A0[0] and A0[1], and the 3 written later comes before
            // A0[2] and A0[3]; reordering these steps changes which value at this target precedes
            // each pair.
            ps.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);

            c.V1 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 + 0xFFFFE11Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFE11Cu, c.V1);
            // WriteU8 stores only the low byte, so each source byte is copied unchanged.
            c.V0 = ps.ReadU8(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ps.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);

            c.V1 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 + 0xFFFFE120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFE120u, c.V1);
            c.V0 = ps.ReadU8(c.A0 + 0x1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ps.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);

            c.V1 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 + 0xFFFFE114u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFE114u, c.V1);
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);

            c.V1 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 + 0xFFFFE118u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFE118u, c.V1);
            // A0[2] is the only byte in either method written through the pointer at 0x8002E118.
            c.V0 = ps.ReadU8(c.A0 + 0x2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ps.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);

            c.V1 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 + 0xFFFFE11Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFE11Cu, c.V1);
            c.V0 = ps.ReadU8(c.A0 + 0x3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ps.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);

            c.V1 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 + 0xFFFFE120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFE120u, c.V1);
            // The fixed 0x20 goes to the E120 target only after all four source bytes have been
            // written.
            c.V0 = 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);

            // V0 is cleared so the caller always sees 0 as the result.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        /// <summary>
        /// Reads no argument registers; it leaves A0, V0, V1 and At holding addresses and values
        /// from its last steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CD_flush_main(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;

            c.V1 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 + 0xFFFFE114u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFE114u, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);

            c.V0 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 0xFFFFE120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE120u, c.V0);
            // Only bits 0 to 2 of the byte are tested; if they are already clear, the wait loop is
            // skipped.
            c.V0 = ps.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __prev0 = c.V0;
            c.V0 = c.V0 & 0x7u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x7, c.V0, __prev0);
            if (c.V0 == 0u)
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V1 = 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

                // Each pass writes 1 through E114, then 7 through E120 and E11C, and rereads the
                // E120 target; there is no pass limit, so it spins for as long as any of the low
                // three bits stays set.
                do
                {
                    // Polling on every pass gives the runtime a chance to service interrupts
                    // during the busy wait, so a wait that depends on them can progress.
                    Interrupts.Poll(c, m);

                    c.V0 = 0x80030000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 + 0xFFFFE114u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE114u, c.V0);
                    ps.WriteU8(c.V0, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A0);

                    c.V0 = 0x80030000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 + 0xFFFFE120u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE120u, c.V0);
                    ps.WriteU8(c.V0, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);

                    c.V0 = 0x80030000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 + 0xFFFFE11Cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE11Cu, c.V0);
                    ps.WriteU8(c.V0, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);

                    c.V0 = 0x80030000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 + 0xFFFFE120u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE120u, c.V0);
                    c.V0 = ps.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint __prev1 = c.V0;
                    c.V0 = c.V0 & 0x7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x7, c.V0, __prev1);
                }
                while (c.V0 != 0u);
            }

            c.At = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The byte at 0x8002E12E is zeroed and read back, so V0 is 0 when it is stored to
            // 0x8002E12D.
            ps.WriteU8(c.At + 0xFFFFE12Eu, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0xFFFFE12Eu, 0);

            c.V0 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU8(c.V0 + 0xFFFFE12Eu);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            c.A0 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ps.ReadU32(c.A0 + 0xFFFFE114u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0xFFFFE114u, c.A0);
            c.V1 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint __prev2 = c.V1;
            c.V1 = c.V1 + 0xFFFFE12Cu;
            // The immediate -7892 sign-extends to 0xFFFFE12C, so V1 becomes 0x8002E12C, the byte
            // that receives 2.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-7892)), c.V1, __prev2);
            c.At = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU8(c.At + 0xFFFFE12Du, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0xFFFFE12Du, c.V0);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            // A0 still holds the pointer loaded from 0x8002E114, so this zero goes through that
            // pointer, before the E120 target is zeroed.
            ps.WriteU8(c.A0, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, 0);

            c.V0 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 0xFFFFE120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE120u, c.V0);
            ps.WriteU8(c.V0, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0);

            c.V1 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU32(c.V1 + 0xFFFFE124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFE124u, c.V1);
            // 4901 is stored as a full 32-bit word through the pointer at 0x8002E124, the only
            // 32-bit store in either method.
            c.V0 = 4901u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        }
    }
}
