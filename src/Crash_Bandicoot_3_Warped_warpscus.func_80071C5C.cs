using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus
{
    /// <summary>
    /// Additive checksum: starting from 0x12345678, adds A1 32-bit words from A0 and returns the
    /// sum in V0, wrapping modulo 2^32. With A1 = 0 the seed is returned unchanged. Example: words
    /// 1 and 2 give 0x1234567B.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071C5C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // @80071C5C: lui $a2, 0x1234 [0x12340000]
        c.A2 = 305397760u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(6, c.A2);

        // @80071C60: ori $a2, $a2, 0x5678 [0x12345678]
        var t4 = c.A2;
        c.A2 = c.A2 | 22136u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(6,6,22136, c.A2, t4);

        // @80071C64: beq $a1, $zero
        if (c.A1 == 0u)
        {
            // @80071C68: addiu $v1, $a1, -0x1 [0xffffffff]
            var t2c = c.A1;
            c.V1 = c.A1 - 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3,5,-1, c.V1, t2c);

        } else
        {
            // @80071C6C: addiu $v1, $a1, -0x1 [0xffffffff]
            var t44 = c.A1;
            c.V1 = c.A1 - 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3,5,-1, c.V1, t44);

            // @80071C70: li $a1, -0x1 [0xffffffff]
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);

            // V1 counts down from A1-1; the loop ends when it wraps to 0xFFFFFFFF, which reads
            // exactly A1 words.
            while (true)
            {
                // Polled on each iteration so interrupts stay serviced during a long sum.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // @80071C74: lw $v0, 0x0($a0)
                c.V0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2,c.A0,c.V0);

                // @80071C78: addiu $a0, $a0, 0x4 [0x4]
                var tc = c.A0;
                c.A0 = c.A0 + 4u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4,4,4, c.A0, tc);

                // @80071C7C: addiu $v1, $v1, -0x1 [0xffffffff]
                var t10 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3,3,-1, c.V1, t10);

                // @80071C80: bne $v1, $a1, 0x80071c74
                if (c.V1 == c.A1)
                    break;

                // @80071C84: addu $a2, $a2, $v0
                var t18 = c.A2;
                c.A2 = c.A2 + c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(6,6,2, c.A2, t18, c.V0);
            }
            // @80071C88: addu $a2, $a2, $v0
            var t1c = c.A2;
            // The last word read is added after the loop exits, since the exit test runs before
            // the add inside the loop.
            c.A2 = c.A2 + c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(6,6,2, c.A2, t1c, c.V0);

        }
        // @80071C8C: jr $ra
        // @80071C90: move $v0, $a2
        c.V0 = c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2,6,c.V0);

        return;
    }
}
