/*
 * Reads one byte from a per-slot table reached through the structure whose address is in A0, and
 * leaves it in V0, or 0 or 0xFF when the slot fails a check. The slot is the byte at offset 69
 * minus 3, and the byte at offset 54 picks which limit byte and table word apply. Kind 0 uses the
 * limit at 52 and the table at 40, and for slots below 6 also needs a nonzero flag byte. Every
 * other kind uses the limit at 53 and the table at 44. Each value written to c is followed by a
 * PgxpCpu call when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A9D8(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        PSMemory mem = (PSMemory)m;

        c.V0 = (mem.ReadU8(c.A0 + 69u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A1 = (mem.ReadU8(c.A0 + 54u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // V1 holds the slot for the rest of the method; a byte below 3 wraps to a large unsigned
        // value that the signed compares below treat as negative.
        uint _8004A9D8_src1 = c.V0; c.V1 = c.V0 - 3u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(0xFFFD)), c.V1, _8004A9D8_src1); }
        if (c.A1 == 0u) {
            // Signed test: slots up to 5, including wrapped negatives, go through the flag check,
            // while 6 and above skip it.
            uint _8004A9D8_src9 = c.V1; c.V0 = ((int)_8004A9D8_src9 < 6) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 6, c.V0, _8004A9D8_src9); }
            if (c.V0 == 0u) {
                uint _8004A9D8_src10 = c.A0; uint _8004A9D8_src11 = c.V1; c.V0 = _8004A9D8_src10 + _8004A9D8_src11; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 3, c.V0, _8004A9D8_src10, _8004A9D8_src11); }
            } else {
                uint _8004A9D8_src27 = c.A0; uint _8004A9D8_src28 = c.V1; c.V0 = _8004A9D8_src27 + _8004A9D8_src28; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 3, c.V0, _8004A9D8_src27, _8004A9D8_src28); }
                // The flag byte sits at A0 + 87 + slot, and zero ends with result 0; for example,
                // byte 69 = 5 gives slot 2 and a flag read from A0 + 89.
                c.V0 = (mem.ReadU8(c.V0 + 87u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0u) {
                    c.V0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    return;
                }
                c.V0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            // The slot must be signed-less than the limit byte at offset 52, else the result is 0;
            // slot 2 with limit 4 passes.
            c.V0 = (mem.ReadU8(c.A0 + 52u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _8004A9D8_src13 = c.V1; uint _8004A9D8_src14 = c.V0; c.V0 = ((int)_8004A9D8_src13 < (int)_8004A9D8_src14) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, _8004A9D8_src13, _8004A9D8_src14); }
            if (c.V0 == 0u) {
                c.V0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                return;
            }
            c.V0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            // The table base is the word at offset 40, and the final read takes the byte at base +
            // slot.
            c.V0 = mem.ReadU32(c.A0 + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 40u, c.V0);
            uint _8004A9D8_src16 = c.V0; uint _8004A9D8_src17 = c.V1; c.V0 = _8004A9D8_src16 + _8004A9D8_src17; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _8004A9D8_src16, _8004A9D8_src17); }
        } else {
            // Kind 0x4D differs from other nonzero kinds: it yields 0xFF when out of range and
            // calls Interrupts.Poll before its read.
            c.V0 = 0x004Du; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.A1 != c.V0) {
                // Other nonzero kinds use the limit byte at offset 53 and the table word at 44,
                // and yield 0 when the slot is not below the limit.
                c.V0 = (mem.ReadU8(c.A0 + 53u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint _8004A9D8_src19 = c.V1; uint _8004A9D8_src20 = c.V0; c.V0 = ((int)_8004A9D8_src19 < (int)_8004A9D8_src20) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, _8004A9D8_src19, _8004A9D8_src20); }
                if (c.V0 == 0u) {
                    c.V0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    return;
                }
                c.V0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                c.V0 = mem.ReadU32(c.A0 + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 44u, c.V0);
                uint _8004A9D8_src25 = c.V0; uint _8004A9D8_src26 = c.V1; c.V0 = _8004A9D8_src25 + _8004A9D8_src26; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _8004A9D8_src25, _8004A9D8_src26); }
                // This path returns its byte without calling Interrupts.Poll.
                c.V0 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                return;
            }
            c.V0 = (mem.ReadU8(c.A0 + 53u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _8004A9D8_src3 = c.V1; uint _8004A9D8_src4 = c.V0; c.V0 = ((int)_8004A9D8_src3 < (int)_8004A9D8_src4) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, _8004A9D8_src3, _8004A9D8_src4); }
            if (c.V0 == 0u) {
                // For kind 0x4D, a slot not below the limit at offset 53 gives 0xFF.
                c.V0 = 0x00FFu; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                return;
            }
            c.V0 = 0x00FFu; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = mem.ReadU32(c.A0 + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 44u, c.V0);
            uint _8004A9D8_src6 = c.V0; uint _8004A9D8_src7 = c.V1; c.V0 = _8004A9D8_src6 + _8004A9D8_src7; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _8004A9D8_src6, _8004A9D8_src7); }
        }
        // Kind 0 and kind 0x4D both reach here with the table address in V0, and Poll runs before
        // that byte is read.
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    }
}
