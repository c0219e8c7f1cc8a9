/*
 * Routines that work on a CPU register context and memory: they take arguments in A0 and A1,
 * return results in V0, and save RA and S registers in a small stack frame. Every register or
 * memory change is mirrored into the Pgxp tracker when Pgxp.CpuTracking is on. func_8004A66C and
 * the counting-down branch of func_8004A69C both call the function address stored at 0x80070000 -
 * 11840 and pass the low byte of its result to func_80049978. func_8004A898 resets a record whose
 * byte at +73 is set. func_8004A900 steps a shared index through 240-byte records at 0x80070000 -
 * 11664 and calls per-record handlers on each one.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Reads a function address from the word at 0x80070000 - 11840, calls it through the
    /// Dispatcher, and passes the low 8 bits of its V0 in A0 to func_80049978. V0 on return is
    /// whatever func_80049978 left. RA is saved at SP+16 in a 24-byte frame because both calls
    /// overwrite it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A66C(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { Lui(2, c.V0); }
            c.V0 = ram.ReadU32(c.V0 - 11840u);
            if (Pgxp.CpuTracking) { Lw(2, c.V0 - 11840u, c.V0); }
            uint temp_0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) { Addi(29, 29, (short)(-24), c.SP, temp_0); }
            ram.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) { Sw(31, c.SP + 16u, c.RA); }
            c.RA = 2147788420u;
            Dispatcher.Call(c, m, c.V0);
            uint temp_1 = c.V0;
            // Only the low byte of the callee's result reaches func_80049978; a result of 0x1234
            // is passed as 0x34.
            c.A0 = c.V0 & 255u;
            if (Pgxp.CpuTracking) { Andi(4, 2, (ushort)255, c.A0, temp_1); }
            c.RA = 2147788428u;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            func_80049978(c, m);
            // RA and SP are restored in the reverse order of the prologue, so the caller's frame
            // is intact on return.
            c.RA = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { Lw(31, c.SP + 16u, c.RA); }
            uint temp_2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { Addi(29, 29, (short)24, c.SP, temp_2); }
    }
    /// <summary>
    /// Decrements the counter word at 0x80060000 - 7640 and branches on the new value. In the
    /// zero-or-below branch it appends a byte to the buffer of the record at A0, calls the function
    /// address at 0x80070000 - 11864 with A0 = 0, and returns 0. In the other branch it repeats the
    /// call sequence of func_8004A66C. It then returns func_80049978's result if that is negative,
    /// and 0 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A69C(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { Lui(2, c.V0); }
            c.V0 = ram.ReadU32(c.V0 - 7640u);
            if (Pgxp.CpuTracking) { Lw(2, c.V0 - 7640u, c.V0); }
            uint temp_0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) { Addi(29, 29, (short)(-24), c.SP, temp_0); }
            ram.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) { Sw(31, c.SP + 16u, c.RA); }
            uint temp_2 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) { Addi(2, 2, (short)(-1), c.V0, temp_2); }
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) { Lui(1, c.At); }
            // This is a signed test on the decremented value. A counter of 1 becomes 0 and takes
            // this branch; a counter of 3 becomes 2 and takes the else branch. Both branches store
            // the new count back.
            if ((int)c.V0 <= 0) {
                ram.WriteU32(c.At - 7640u, c.V0);
                if (Pgxp.CpuTracking) { Sw(2, c.At - 7640u, c.V0); }
                // The byte at A0+68 is a count. V1 keeps the old count while count+1 is written
                // back; only the low 8 bits are stored, so 255 wraps to 0.
                c.V1 = ram.ReadU8(c.A0 + 68u);
                if (Pgxp.CpuTracking) { Invalidate(3); }
                uint temp_3 = c.V1;
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) { Addi(2, 3, (short)1, c.V0, temp_3); }
                ram.WriteU8(c.A0 + 68u, (byte)c.V0);
                if (Pgxp.CpuTracking) { InvalidateMem(c.A0 + 68u, c.V0); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { Lui(2, c.V0); }
                // V0 becomes a pointer read from 0x80060000 - 7636; the byte it points to is the
                // value that gets appended.
                c.V0 = ram.ReadU32(c.V0 - 7636u);
                if (Pgxp.CpuTracking) { Lw(2, c.V0 - 7636u, c.V0); }
                // A0 is overwritten here with the buffer address held at +60, so the record
                // pointer is gone after this line.
                c.A0 = ram.ReadU32(c.A0 + 60u);
                if (Pgxp.CpuTracking) { Lw(4, c.A0 + 60u, c.A0); }
                c.V0 = ram.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { Invalidate(2); }
                uint temp_4 = c.V1;
                uint temp_5 = c.A0;
                // The write position is the buffer address plus the count from before the
                // increment. A count of 4 writes at buffer+4 and leaves the count at 5.
                c.V1 = temp_4 + temp_5;
                if (Pgxp.CpuTracking) { Add(3, 3, 4, c.V1, temp_4, temp_5); }
                ram.WriteU8(c.V1, (byte)c.V0);
                if (Pgxp.CpuTracking) { InvalidateMem(c.V1, c.V0); }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) { Lui(2, c.V0); }
                c.V0 = ram.ReadU32(c.V0 - 11864u);
                if (Pgxp.CpuTracking) { Lw(2, c.V0 - 11864u, c.V0); }
                // The callee receives zero in A0. Its return value is discarded and V0 is forced
                // to 0.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { Move(4, 0, c.A0); }
                c.RA = 2147788584u;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { Move(2, 0, c.V0); }
            } else {
                ram.WriteU32(c.At - 7640u, c.V0);
                if (Pgxp.CpuTracking) { Sw(2, c.At - 7640u, c.V0); }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) { Lui(2, c.V0); }
                c.V0 = ram.ReadU32(c.V0 - 11840u);
                if (Pgxp.CpuTracking) { Lw(2, c.V0 - 11840u, c.V0); }
                c.RA = 2147788496u;
                Dispatcher.Call(c, m, c.V0);
                uint temp_1 = c.V0;
                c.A0 = c.V0 & 255u;
                if (Pgxp.CpuTracking) { Andi(4, 2, (ushort)255, c.A0, temp_1); }
                c.RA = 2147788504u;
                if (Pgxp.CpuTracking) { Const(31, c.RA); }
                func_80049978(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) { Move(3, 2, c.V1); }
                // Negative results from func_80049978 pass through unchanged, while zero or
                // positive results become 0. Callers therefore see only 0 or a negative value.
                if ((int)c.V1 >= 0) {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) { Move(2, 0, c.V0); }
                } else {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) { Move(2, 0, c.V0); }
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) { Move(2, 3, c.V0); }
                }
            }
            c.RA = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { Lw(31, c.SP + 16u, c.RA); }
            uint temp_6 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { Addi(29, 29, (short)24, c.SP, temp_6); }
    }
    /// <summary>
    /// Forwards the context and memory unchanged to LibPad.PadInitDirect.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadInitDirect_main(CpuContext c, IMemory m) {
        LibPad.PadInitDirect(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A898(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
            c.V0 = ram.ReadU8(c.A0 + 73u);
            if (Pgxp.CpuTracking) { Invalidate(2); }
            if (c.V0 == 0u) {
                return;
            }
            uint temp_0 = c.A0;
            c.V1 = c.A0 + 93u;
            if (Pgxp.CpuTracking) { Addi(3, 4, (short)93, c.V1, temp_0); }
            c.A1 = 255u;
            if (Pgxp.CpuTracking) { Const(5, c.A1); }
            // V0 counts down from 5, and the loop writes before it tests. Writes therefore happen
            // for 5, 4, 3, 2, 1 and 0: six bytes in all.
            c.V0 = 5u;
            if (Pgxp.CpuTracking) { Const(2, c.V0); }
            ram.WriteU8(c.A0 + 73u, (byte)0);
            if (Pgxp.CpuTracking) { InvalidateMem(c.A0 + 73u, 0u); }
            ram.WriteU8(c.A0 + 70u, (byte)0);
            if (Pgxp.CpuTracking) { InvalidateMem(c.A0 + 70u, 0u); }
            ram.WriteU16(c.A0 + 230u, (ushort)0);
            if (Pgxp.CpuTracking) { Sh(0, c.A0 + 230u, 0u); }
            ram.WriteU32(c.A0 + 20u, 0u);
            if (Pgxp.CpuTracking) { Sw(0, c.A0 + 20u, 0u); }
            ram.WriteU32(c.A0 + 24u, 0u);
            if (Pgxp.CpuTracking) { Sw(0, c.A0 + 24u, 0u); }
            ram.WriteU8(c.A0 + 227u, (byte)0);
            if (Pgxp.CpuTracking) { InvalidateMem(c.A0 + 227u, 0u); }
            ram.WriteU8(c.A0 + 228u, (byte)0);
            if (Pgxp.CpuTracking) { InvalidateMem(c.A0 + 228u, 0u); }
            ram.WriteU16(c.A0 + 230u, (ushort)0);
            if (Pgxp.CpuTracking) { Sh(0, c.A0 + 230u, 0u); }
            ram.WriteU8(c.A0 + 233u, (byte)0);
            if (Pgxp.CpuTracking) { InvalidateMem(c.A0 + 233u, 0u); }
            ram.WriteU8(c.A0 + 234u, (byte)0);
            if (Pgxp.CpuTracking) { InvalidateMem(c.A0 + 234u, 0u); }
            ram.WriteU32(c.A0, 0u);
            if (Pgxp.CpuTracking) { Sw(0, c.A0, 0u); }
            ram.WriteU32(c.A0 + 4u, 0u);
            if (Pgxp.CpuTracking) { Sw(0, c.A0 + 4u, 0u); }
            ram.WriteU32(c.A0 + 8u, 0u);
            if (Pgxp.CpuTracking) { Sw(0, c.A0 + 8u, 0u); }
            // On the first pass the loop writes +93 and V0 becomes 4. On the sixth pass it writes
            // +98, V0 drops to -1, and the loop exits before V1 advances, so the increment after
            // the loop leaves V1 at +99. Interrupts.Poll runs once per pass.
            while (true) {
                Interrupts.Poll(c, m);
                ram.WriteU8(c.V1, (byte)c.A1);
                if (Pgxp.CpuTracking) { InvalidateMem(c.V1, c.A1); }
                uint temp_1 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) { Addi(2, 2, (short)(-1), c.V0, temp_1); }
                if ((int)c.V0 < 0) {
                    break;
                }
                uint temp_2 = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) { Addi(3, 3, (short)1, c.V1, temp_2); }
            }
            uint temp_3 = c.V1;
            c.V1 = c.V1 + 1u;
            if (Pgxp.CpuTracking) { Addi(3, 3, (short)1, c.V1, temp_3); }
    }
    /// <summary>
    /// Saves S0, S1 and RA in a 32-byte frame, with S1 holding the record array base 0x80070000 -
    /// 11664. Each pass takes the record selected by the index word at 0x80060000 - 7684. It runs
    /// func_8004B0B8 on that record when A1 is nonzero, or func_8004AE54 when A1 is zero, then
    /// clears shared fields and advances the index. The loop ends with V0 = 1 once the index
    /// exceeds the limit word at 0x80060000 - 7664. It also ends when func_800497DC, run on the
    /// next record, returns nonzero, in which case V0 holds that value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A900(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
            uint temp_0 = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) { Addi(29, 29, (short)(-32), c.SP, temp_0); }
            // The flag in A1 comes from the caller's A0 only on the first pass; later passes see
            // 65535.
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) { Move(5, 4, c.A1); }
            ram.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { Sw(17, c.SP + 20u, c.S1); }
            c.S1 = 2147942400u;
            if (Pgxp.CpuTracking) { Lui(17, c.S1); }
            uint temp_1 = c.S1;
            c.S1 = c.S1 - 11664u;
            if (Pgxp.CpuTracking) { Addi(17, 17, (short)(-11664), c.S1, temp_1); }
            ram.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) { Sw(31, c.SP + 24u, c.RA); }
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { Sw(16, c.SP + 16u, c.S0); }
            do {
                Interrupts.Poll(c, m);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) { Lui(3, c.V1); }
                c.V1 = ram.ReadU32(c.V1 - 7684u);
                if (Pgxp.CpuTracking) { Lw(3, c.V1 - 7684u, c.V1); }
                uint temp_2 = c.V1;
                // ((i << 4) - i) << 4 equals i × 15 × 16 = i × 240. Index 2 gives 480, so the
                // record starts 480 bytes past S1.
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) { Sll(2, 3, 4, c.V0, temp_2); }
                uint temp_3 = c.V0;
                uint temp_4 = c.V1;
                c.V0 = temp_3 - temp_4;
                if (Pgxp.CpuTracking) { Sub(2, 2, 3, c.V0, temp_3, temp_4); }
                uint temp_5 = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) { Sll(2, 2, 4, c.V0, temp_5); }
                if (c.A1 != 0u) {
                    uint temp_6 = c.V0;
                    uint temp_7 = c.S1;
                    c.S0 = temp_6 + temp_7;
                    if (Pgxp.CpuTracking) { Add(16, 2, 17, c.S0, temp_6, temp_7); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { Move(4, 16, c.A0); }
                    c.RA = 2147789140u;
                    if (Pgxp.CpuTracking) { Const(31, c.RA); }
                    func_8004B0B8(c, m);
                } else {
                    uint temp_8 = c.V0;
                    uint temp_9 = c.S1;
                    c.S0 = temp_8 + temp_9;
                    if (Pgxp.CpuTracking) { Add(16, 2, 17, c.S0, temp_8, temp_9); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { Move(4, 16, c.A0); }
                    c.RA = 2147789124u;
                    if (Pgxp.CpuTracking) { Const(31, c.RA); }
                    func_8004AE54(c, m);
                }
                // The byte at +54 moves into +55 and +54 is cleared, so +55 holds the value from
                // before this pass.
                c.V0 = ram.ReadU8(c.S0 + 54u);
                if (Pgxp.CpuTracking) { Invalidate(2); }
                ram.WriteU8(c.S0 + 54u, (byte)0);
                if (Pgxp.CpuTracking) { InvalidateMem(c.S0 + 54u, 0u); }
                ram.WriteU8(c.S0 + 55u, (byte)c.V0);
                if (Pgxp.CpuTracking) { InvalidateMem(c.S0 + 55u, c.V0); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { Lui(2, c.V0); }
                c.V0 = ram.ReadU32(c.V0 - 7608u);
                if (Pgxp.CpuTracking) { Lw(2, c.V0 - 7608u, c.V0); }
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) { Lui(3, c.V1); }
                // The index is read from memory again because V1 may have been overwritten by the
                // handler call.
                c.V1 = ram.ReadU32(c.V1 - 7684u);
                if (Pgxp.CpuTracking) { Lw(3, c.V1 - 7684u, c.V1); }
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) { Lui(1, c.At); }
                ram.WriteU32(c.At - 7680u, 0u);
                if (Pgxp.CpuTracking) { Sw(0, c.At - 7680u, 0u); }
                // V0 holds a pointer read from 0x80060000 - 7608. The halfword at its +10 is
                // cleared, as is the word at 0x80060000 - 7680.
                ram.WriteU16(c.V0 + 10u, (ushort)0);
                if (Pgxp.CpuTracking) { Sh(0, c.V0 + 10u, 0u); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { Lui(2, c.V0); }
                c.V0 = ram.ReadU32(c.V0 - 7664u);
                if (Pgxp.CpuTracking) { Lw(2, c.V0 - 7664u, c.V0); }
                uint temp_10 = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) { Addi(3, 3, (short)1, c.V1, temp_10); }
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) { Lui(1, c.At); }
                ram.WriteU32(c.At - 7684u, c.V1);
                if (Pgxp.CpuTracking) { Sw(3, c.At - 7684u, c.V1); }
                uint temp_11 = c.V0;
                uint temp_12 = c.V1;
                // This is a signed compare of the limit against the new index. With a limit of 3,
                // a new index of 4 sets V0 to 1 and the loop ends; a new index of 3 runs the else
                // branch.
                c.V0 = (uint)((int)temp_11 < (int)temp_12 ? 1 : 0);
                if (Pgxp.CpuTracking) { Slt(2, 2, 3, c.V0, temp_11, temp_12); }
                if (c.V0 != 0u) {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { Const(2, c.V0); }
                } else {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { Const(2, c.V0); }
                    uint temp_13 = c.V1;
                    c.A0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) { Sll(4, 3, 4, c.A0, temp_13); }
                    uint temp_14 = c.A0;
                    uint temp_15 = c.V1;
                    c.A0 = temp_14 - temp_15;
                    if (Pgxp.CpuTracking) { Sub(4, 4, 3, c.A0, temp_14, temp_15); }
                    uint temp_16 = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) { Sll(4, 4, 4, c.A0, temp_16); }
                    uint temp_17 = c.A0;
                    uint temp_18 = c.S1;
                    c.A0 = temp_17 + temp_18;
                    // A0 is the next record, base + new index × 240, computed the same way as at
                    // the top of the loop.
                    if (Pgxp.CpuTracking) { Add(4, 4, 17, c.A0, temp_17, temp_18); }
                    c.RA = 2147789232u;
                    if (Pgxp.CpuTracking) { Const(31, c.RA); }
                    func_800497DC(c, m);
                    uint temp_19 = 0u;
                    // Setting A1 to 65535 makes every later pass call func_8004B0B8 instead of
                    // func_8004AE54.
                    c.A1 = 65535u;
                    if (Pgxp.CpuTracking) { Ori(5, 0, (ushort)65535, c.A1, temp_19); }
                    // continue in a do-while jumps to the while test, which now sees
                    // func_800497DC's return in V0. Zero repeats the loop on the next record;
                    // nonzero ends it.
                    continue;
                }
                uint temp_20 = 0u;
                c.A1 = 65535u;
                if (Pgxp.CpuTracking) { Ori(5, 0, (ushort)65535, c.A1, temp_20); }
            } while (c.V0 == 0u);
            // S0 and S1 are restored from the frame because the caller expects them preserved
            // across this call.
            c.RA = ram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { Lw(31, c.SP + 24u, c.RA); }
            c.S1 = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { Lw(17, c.SP + 20u, c.S1); }
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { Lw(16, c.SP + 16u, c.S0); }
            uint temp_21 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) { Addi(29, 29, (short)32, c.SP, temp_21); }
    }
}
