/*
 * Walks a region of memory chosen by a mode index, one chunk of at most 1024 at a time. It first
 * rejects modes of 10 or more and modes for which _SpuIsInAllocateArea_ reports nonzero. For a
 * valid mode it derives a start and length from a word table and a global shift. It then calls
 * _spu_t_main three times per chunk, followed by func_80051704. Around the loop it temporarily
 * clears the globals at 0x80060000-296 and 0x80060000-268 and writes their old values back
 * afterward. V0 returns 0 on success and 0xFFFFFFFF on rejection.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Takes the mode in A0 and returns its status in V0. S0–S5 and RA are preserved through the
    /// stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuClearReverbWorkArea(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint oldSp = c.SP;
        // The 56-byte frame keeps S0–S5 and RA at offsets 24–48. Slot +16 parks the old value of
        // the word at 0x80060000-268. It is zeroed first so the restore check at the end sees 0
        // when nothing was parked.
        c.SP = c.SP - 56u;
        // Each Pgxp line mirrors the operation just before it into the PGXP tracker, and only when
        // CpuTracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, oldSp);
        mem.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
        // S0 keeps the mode for the rest of the method. V0 is 1 only for modes 0–9.
        c.V0 = c.S0 < 10u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, (ushort)10, c.V0, c.S0);
        mem.WriteU32(c.SP + 48u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);
        mem.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        mem.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        mem.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        mem.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        mem.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);

        bool failed;
        // Modes of 10 or more skip the table lookup and go straight to the failure result.
        if (c.V0 == 0u) {
            c.S5 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            failed = true;
        } else {
            c.S5 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tableBase = c.V1;
            c.V1 = c.V1 + 940u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)940, c.V1, tableBase);
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            // S1 points at the table entry base+940+mode*4; for example, mode 3 gives
            // 0x80060000+952. The pointer is kept so the entry can be read again below.
            c.S1 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 3, c.S1, c.V0, c.V1);
            c.A0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.RA = 0x800515B4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _SpuIsInAllocateArea_(c, m);
            // Any nonzero result from _SpuIsInAllocateArea_ counts as failure.
            failed = c.V0 != 0u;
        }

        if (failed) {
            // Failure returns 0xFFFFFFFF and touches none of the globals.
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            // For nonzero modes, S1 = (0x10000 − entry) << shift and S2 = entry << shift, where
            // shift is the low 5 bits of the word at 0x80060000-284. For example, entry 0xF000
            // with shift 3 gives length 0x8000 starting at 0x78000.
            if (c.S0 != 0u) {
                c.V0 = 0x10000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = mem.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                c.V1 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 284u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 284u, c.V1);
                uint total = c.V0;
                c.V0 = total - c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, total, c.A0);
                c.S1 = c.V0 << ((int)c.V1 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, (int)c.V1 & 31, c.S1, c.V0);
                c.S2 = c.A0 << ((int)c.V1 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 4, (int)c.V1 & 31, c.S2, c.A0);
            } else {
                c.V0 = 0x10000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 284u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 284u, c.V0);
                c.V1 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.S1 = c.V1 << ((int)c.V0 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 3, (int)c.V0 & 31, c.S1, c.V1);
                c.V1 = 0xFFF0u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, (ushort)0xFFF0, c.V1, 0u);
                c.S2 = c.V1 << ((int)c.V0 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 3, (int)c.V0 & 31, c.S2, c.V1);
            }

            c.S4 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
            c.S4 = mem.ReadU32(c.S4 - 296u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.S4 - 296u, c.S4);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // When the word at 0x80060000-296 equals 1, it is cleared for the duration of the
            // loop. S5 flags that S4's copy must be written back afterward.
            if (c.S4 == c.V0) {
                c.At = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 296u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 296u, 0u);
                c.S5 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            }
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 268u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 268u, c.V0);
            // S3 = 1 means more chunks may follow. A nonzero word at 0x80060000-268 is parked in
            // slot +16 and zeroed in memory while the loop runs.
            if (c.V0 == 0u) {
                c.S3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            } else {
                c.S3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 268u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 268u, c.V0);
                mem.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.At = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 268u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 268u, 0u);
            }
            // V0 is 1 when the remaining length fits in one chunk, that is, when it is at most
            // 1024.
            c.V0 = c.S1 < 1025u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 17, (ushort)1025, c.V0, c.S1);

            // Each pass sends min(remaining, 1024), and the pass that fits clears S3 and is the
            // last. For example, 2500 runs as 1024, 1024 and then 452. Exactly 1024 takes one
            // pass, and a length of 0 still makes one pass of size 0.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                if (c.V0 == 0u) {
                    c.S0 = 1024u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                } else {
                    c.S0 = 1024u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    c.S0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                    c.S3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                }
                // First call: mode 2 with the current address in A1. Then mode 1. Then mode 3 with
                // the buffer at 0x80060000-84 in A1 and the chunk size in A2.
                c.A0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 0x8005166Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _spu_t_main(c, m);
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x80051674u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _spu_t_main(c, m);
                c.A0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint bufferBase = c.A1;
                c.A1 = c.A1 - 84u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-84), c.A1, bufferBase);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.RA = 0x80051688u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _spu_t_main(c, m);
                c.A0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The word at 0x80060000-204 becomes A0 for func_80051704.
                c.A0 = mem.ReadU32(c.A0 - 204u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 204u, c.A0);
                uint remaining = c.S1;
                // The remaining length and the address advance by a full 1024 even on the shorter
                // final pass, so S1 can wrap as unsigned there.
                c.S1 = c.S1 - 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-1024), c.S1, remaining);
                uint address = c.S2;
                c.S2 = c.S2 + 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1024, c.S2, address);
                c.RA = 0x8005169Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80051704(c, m);
                // A pass where S3 was cleared ends the loop right after its func_80051704 call.
                if (c.S3 == 0u) {
                    break;
                }
                c.V0 = c.S1 < 1025u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 17, (ushort)1025, c.V0, c.S1);
            }
            c.V0 = c.S1 < 1025u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 17, (ushort)1025, c.V0, c.S1);
            // The word at 0x80060000-296 gets its old value back only if it was cleared above.
            if (c.S5 != 0u) {
                c.At = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 296u, c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At - 296u, c.S4);
            }
            c.V0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
            // Whether or not the parked value is restored to 0x80060000-268, V0 ends as 0 for
            // success.
            if (c.V0 == 0u) {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = mem.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                c.At = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 268u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 268u, c.V0);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }

        // The epilogue runs on both the success and failure paths, restoring every saved register
        // and the stack pointer.
        c.RA = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        c.S5 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, frameSp);
    }

    /// <summary>
    /// Sets T2 to 176 and T1 to 10, then hands control to Dispatcher.Call with T2 as the target.
    /// The caller's argument registers, such as A0, pass through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80051704(CpuContext c, IMemory m) {
        c.T2 = 176u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }
}
