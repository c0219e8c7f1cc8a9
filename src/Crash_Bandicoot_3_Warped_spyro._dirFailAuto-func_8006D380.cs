/*
 * Each method stands for one routine of the program: it reads and writes the CPU registers in c
 * and the memory behind m, and hands control to other routines by passing a target address to
 * Dispatcher.Call. _dirFailAuto steps counters and state bytes in a record addressed by A0, may
 * call a routine through a stored pointer, and then resets an entry reached through that record.
 * func_80065978 and func_800659D0 leave a 0 or 1 answer in V0. func_800659B0 stores a halfword
 * read from a fixed address, plus a limit taken from A0, into two global words. func_800659D0
 * later compares against those two words, so func_800659B0 must run first. Every `if
 * (CpuTracking)` call reports the update just made to the Pgxp tracker so its copy of the
 * registers and memory stays in step.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

/// <summary>
/// Crash Bandicoot 3 - Warped
/// </summary>
public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _dirFailAuto(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
        PSMemory ps = (PSMemory)m;
        uint t;
        uint temp_v0;
        uint temp_v1;
        uint temp_v1_2;
        uint temp_v1_3;
        uint temp_v1_4;
        uint temp_sp;
        bool skipTail = false;

        // Reserves 0x18 bytes of stack and saves S0 at SP+0x10 and RA at SP+0x14. The restore at
        // the end must use the same offsets, because the call through the stored pointer
        // overwrites RA.
        t = c.SP;
        c.SP = unchecked(c.SP - 0x18u);
        if (CpuTracking) Addi(29, 29, unchecked((short)0xFFE8), c.SP, t);
        ps.WriteU32(unchecked(c.SP + 0x10u), c.S0);
        if (CpuTracking) Sw(16, unchecked(c.SP + 0x10u), c.S0);
        // S0 keeps the record pointer for the rest of the routine, so every later field access
        // goes through S0 rather than A0.
        c.S0 = c.A0;
        if (CpuTracking) Move(16, 4, c.S0);
        ps.WriteU32(unchecked(c.SP + 0x14u), c.RA);
        if (CpuTracking) Sw(31, unchecked(c.SP + 0x14u), c.RA);
        // The word at +0x4C goes up by one on every path, and the store is repeated in both
        // branches. Because the addition is unchecked, 0xFFFFFFFF wraps to 0.
        c.V0 = ps.ReadU32(unchecked(c.S0 + 0x4Cu));
        if (CpuTracking) Lw(2, unchecked(c.S0 + 0x4Cu), c.V0);
        c.V1 = ps.ReadU8(unchecked(c.S0 + 0x46u));
        if (CpuTracking) Invalidate(3);
        temp_v0 = c.V0;
        c.V0 = unchecked(temp_v0 + 1U);
        if (CpuTracking) Addi(2, 2, unchecked((short)0x0001), c.V0, temp_v0);
        // The state byte at +0x46 picks the path. With 0, only the counter store happens and the
        // tail runs. With 1, the branch below runs. With any other value, including 0xFF, the
        // final else runs.
        if (c.V1 == 0U){
            ps.WriteU32(unchecked(c.S0 + 0x4Cu), c.V0);
            if (CpuTracking) Sw(2, unchecked(c.S0 + 0x4Cu), c.V0);
        } else {
            ps.WriteU32(unchecked(c.S0 + 0x4Cu), c.V0);
            if (CpuTracking) Sw(2, unchecked(c.S0 + 0x4Cu), c.V0);
            c.V0 = 0x00000001u;
            if (CpuTracking) Const(2, c.V0);
            // With state 1, the byte at +0x4A counts up to 2. For example, 0 becomes 1, and on the
            // next call 1 becomes 2. Once it reads 2 or more, the incremented value is discarded:
            // +0x49 is set to 2 and +0x46 to 0xFF, so later calls take the final else branch.
            if (c.V1 == c.V0) {
                c.V1 = ps.ReadU8(unchecked(c.S0 + 0x4Au));
                if (CpuTracking) Invalidate(3);
                temp_v1 = c.V1;
                c.V0 = (c.V1 < 0x00000002U) ? 1U : 0U;
                if (CpuTracking) Sltiu(2, 3, (ushort)0x0002, c.V0, temp_v1);
                if (c.V0 != 0U){
                    temp_v1_2 = c.V1;
                    c.V0 = unchecked(c.V1 + 1U);
                    if (CpuTracking) Addi(2, 3, unchecked((short)0x0001), c.V0, temp_v1_2);
                    ps.WriteU8(unchecked(c.S0 + 0x4Au), unchecked((byte)c.V0));
                    if (CpuTracking) InvalidateMem(unchecked(c.S0 + 0x4Au), c.V0);
                } else {
                    temp_v1_3 = c.V1;
                    c.V0 = unchecked(c.V1 + 1U);
                    if (CpuTracking) Addi(2, 3, unchecked((short)0x0001), c.V0, temp_v1_3);
                    c.V0 = 0x00000002u;
                    if (CpuTracking) Const(2, c.V0);
                    ps.WriteU8(unchecked(c.S0 + 0x49u), unchecked((byte)c.V0));
                    if (CpuTracking) InvalidateMem(unchecked(c.S0 + 0x49u), c.V0);
                    c.V0 = 0x000000FFu;
                    if (CpuTracking) Const(2, c.V0);
                    ps.WriteU8(unchecked(c.S0 + 0x46u), unchecked((byte)c.V0));
                    if (CpuTracking) InvalidateMem(unchecked(c.S0 + 0x46u), c.V0);
                }
                // Both outcomes of state 1 return without running the tail.
                skipTail = true;
            } else {
                // For other states, +0x4A is incremented while it is below 4 and the routine
                // returns. From 4 upward the byte is no longer stored, so it stays where it is,
                // and the tail runs.
                c.V1 = ps.ReadU8(unchecked(c.S0 + 0x4Au));
                if (CpuTracking) Invalidate(3);
                temp_v1_2 = c.V1;
                c.V0 = (c.V1 < 0x00000004U) ? 1U : 0U;
                if (CpuTracking) Sltiu(2, 3, (ushort)0x0004, c.V0, temp_v1_2);
                if (c.V0 == 0U){
                    temp_v1_4 = c.V1;
                    c.V0 = unchecked(c.V1 + 1U);
                    if (CpuTracking) Addi(2, 3, unchecked((short)0x0001), c.V0, temp_v1_4);
                    // A nonzero byte at +0x49 causes a call before the tail. A zero byte goes
                    // straight to the tail.
                    c.V0 = ps.ReadU8(unchecked(c.S0 + 0x49u));
                    if (CpuTracking) Invalidate(2);
                    if (c.V0 != 0U){
                        c.V0 = 0x80070000u;
                        if (CpuTracking) Lui(2, c.V0);
                        // The target is read from the word at 0x80070000 - 0x1040 = 0x8006EFC0, so
                        // whatever that word holds decides which routine runs.
                        c.V0 = ps.ReadU32(unchecked(c.V0 - 0x1040u));
                        if (CpuTracking) Lw(2, unchecked(c.V0 - 0x1040u), c.V0);
                        c.A0 = c.S0;
                        if (CpuTracking) Move(4, 16, c.A0);
                        // RA is set to the return address before Dispatcher.Call, with A0 set to
                        // the record. The saved RA is reloaded from the stack at the end, so this
                        // value does not escape.
                        c.RA = 0x80065934u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                } else {
                    temp_v1_3 = c.V1;
                    c.V0 = unchecked(c.V1 + 1U);
                    if (CpuTracking) Addi(2, 3, unchecked((short)0x0001), c.V0, temp_v1_3);
                    ps.WriteU8(unchecked(c.S0 + 0x4Au), unchecked((byte)c.V0));
                    if (CpuTracking) InvalidateMem(unchecked(c.S0 + 0x4Au), c.V0);
                    skipTail = true;
                }
            }
        }
        if (!skipTail) {
            // The tail follows the pointer at +0x3C and tests its first byte. If that byte is
            // 0xF3, nothing is written and only V1 is left at 0xFF.
            c.V0 = ps.ReadU32(unchecked(c.S0 + 0x3Cu));
            if (CpuTracking) Lw(2, unchecked(c.S0 + 0x3Cu), c.V0);
            c.V1 = ps.ReadU8(c.V0);
            if (CpuTracking) Invalidate(3);
            c.V0 = 0x000000F3u;
            if (CpuTracking) Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V1 = 0x000000FFu;
                if (CpuTracking) Const(3, c.V1);
            } else {
                c.V1 = 0x000000FFu;
                if (CpuTracking) Const(3, c.V1);
                // Otherwise it writes 0xFF and then 0 into the first two bytes at the pointer held
                // in +0x30, then clears byte +0xE8. The pointer is reloaded before the second
                // write, so if the first write lands on +0x30 itself, the second write uses the
                // changed pointer.
                c.V0 = ps.ReadU32(unchecked(c.S0 + 0x30u));
                if (CpuTracking) Lw(2, unchecked(c.S0 + 0x30u), c.V0);
                ps.WriteU8(c.V0, unchecked((byte)c.V1));
                if (CpuTracking) InvalidateMem(c.V0, c.V1);
                c.V0 = ps.ReadU32(unchecked(c.S0 + 0x30u));
                if (CpuTracking) Lw(2, unchecked(c.S0 + 0x30u), c.V0);
                ps.WriteU8(unchecked(c.V0 + 1u), (byte)0);
                if (CpuTracking) InvalidateMem(unchecked(c.V0 + 1u), 0u);
                ps.WriteU8(unchecked(c.S0 + 0xE8u), (byte)0);
                if (CpuTracking) InvalidateMem(unchecked(c.S0 + 0xE8u), 0u);
            }
        }
        // The restore mirrors the prologue: RA from SP+0x14, S0 from SP+0x10, then the 0x18 bytes
        // are released.
        c.RA = ps.ReadU32(unchecked(c.SP + 0x14u));
        if (CpuTracking) Lw(31, unchecked(c.SP + 0x14u), c.RA);
        c.S0 = ps.ReadU32(unchecked(c.SP + 0x10u));
        if (CpuTracking) Lw(16, unchecked(c.SP + 0x10u), c.S0);
        temp_sp = c.SP;
        c.SP = unchecked(c.SP + 0x18u);
        if (CpuTracking) Addi(29, 29, unchecked((short)0x0018), c.SP, temp_sp);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065978(CpuContext c, IMemory m) {
        // The result in V0 is 0 only when the halfword at +0xE6 is nonzero and the byte at +0x46
        // equals 0xFF. Every other case ends with V0 = 1.
        PSMemory ps = (PSMemory)m;

        // LH r2 = *(int16)(r4 + 0xE6)
        c.V0 = ps.ReadU16(unchecked(c.A0 + 0xE6u));
        if (CpuTracking) Lh(2, unchecked(c.A0 + 0xE6u), c.V0);

        // ReadU16 zero-extends the halfword, so this test sees the same result as a sign-extended
        // load would. Only zero versus nonzero matters here.
        if (c.V0 == 0U) {
            // r2 = 0x000000FF
            c.V0 = 0x000000FFu;
            if (CpuTracking) Const(2, c.V0);
        } else {
            // r2 = 0x000000FF
            c.V0 = 0x000000FFu;
            if (CpuTracking) Const(2, c.V0);

            // LBU r3 = *(uint8)(r4 + 0x46)
            c.V1 = ps.ReadU8(unchecked(c.A0 + 0x46u));
            if (CpuTracking) Invalidate(3);

            // This is the one early return, and it leaves V0 = 0. The path that does not return
            // also sets 0 first, but the final assignment replaces it with 1.
            if (c.V1 == c.V0) {
                // r2 = 0x00000000
                c.V0 = 0x00000000u;
                if (CpuTracking) Move(2, 0, c.V0);
                return;
            }

            // r2 = 0x00000000
            c.V0 = 0x00000000u;
            if (CpuTracking) Move(2, 0, c.V0);
        }

        // r2 = 0x00000001
        c.V0 = 0x00000001u;
        if (CpuTracking) Const(2, c.V0);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800659B0(CpuContext c, IMemory m) {
        // AT is used as the base register and is left holding 0x80070000 afterwards.
        PSMemory ps = (PSMemory)m;
        uint t;

        // r2 = 0x1F800000
        c.V0 = 0x1F800000u;
        if (CpuTracking) Lui(2, c.V0);

        // r2 = r2 | 0x00001120
        t = c.V0;
        c.V0 = c.V0 | 0x00001120u;
        if (CpuTracking) Ori(2, 2, (ushort)0x1120, c.V0, t);

        // LH r2 = *(int16)(r2 + 0x0)
        c.V0 = ps.ReadU16(c.V0);
        if (CpuTracking) Lh(2, c.V0, c.V0);

        // r1 = 0x80070000
        c.At = 0x80070000u;
        if (CpuTracking) Lui(1, c.At);

        // SW *(uint32)(r1 + 0x5104) = r4
        ps.WriteU32(unchecked(c.At + 0x5104u), c.A0);
        if (CpuTracking) Sw(4, unchecked(c.At + 0x5104u), c.A0);

        // r1 = 0x80070000
        c.At = 0x80070000u;
        if (CpuTracking) Lui(1, c.At);

        // SW *(uint32)(r1 + 0x2E20) = r2
        ps.WriteU32(unchecked(c.At + 0x2E20u), c.V0);
        if (CpuTracking) Sw(2, unchecked(c.At + 0x2E20u), c.V0);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800659D0(CpuContext c, IMemory m) {
        // The routine sets V0 to 1 when the distance from the value saved by func_800659B0 to the
        // current halfword at 0x1F801120 is at least the saved limit, and to 0 otherwise.
        PSMemory ps = (PSMemory)m;
        uint t;
        uint left;
        uint right;

        // r2 = 0x1F800000
        c.V0 = 0x1F800000u;
        if (CpuTracking) Lui(2, c.V0);

        // r2 = r2 | 0x00001120
        t = c.V0;
        c.V0 = c.V0 | 0x00001120u;
        if (CpuTracking) Ori(2, 2, (ushort)0x1120, c.V0, t);

        // LH r3 = *(int16)(r2 + 0x0)
        c.V1 = ps.ReadU16(c.V0);
        if (CpuTracking) Lh(3, c.V0, c.V1);

        // r2 = 0x80070000
        c.V0 = 0x80070000u;
        if (CpuTracking) Lui(2, c.V0);

        // LW r2 = *(int32)(r2 + 0x2E20)
        c.V0 = ps.ReadU32(unchecked(c.V0 + 0x2E20u));
        if (CpuTracking) Lw(2, unchecked(c.V0 + 0x2E20u), c.V0);

        // r4 = r3 & 0xFFFF
        t = c.V1;
        c.A0 = c.V1 & 0xFFFFu;
        if (CpuTracking) Andi(4, 3, (ushort)0xFFFF, c.A0, t);

        // r2 = (r4 < r2) ? 1 : 0
        left = c.A0;
        right = c.V0;
        // If the current value is below the saved start, the count is taken to have wrapped, and a
        // span is added before subtracting. For example, a start of 0xFFF0 and a current value of
        // 0x0010 become 0x10010, which gives a distance of 0x20.
        c.V0 = (left < right) ? 1U : 0U;
        if (CpuTracking) Sltu(2, 4, 2, c.V0, left, right);

        if (c.V0 == 0U) {
            // r3 = 0x1F800000
            c.V1 = 0x1F800000u;
            if (CpuTracking) Lui(3, c.V1);
        } else {
            // r3 = 0x1F800000
            c.V1 = 0x1F800000u;
            if (CpuTracking) Lui(3, c.V1);

            // r3 = r3 | 0x00001128
            t = c.V1;
            c.V1 = c.V1 | 0x00001128u;
            if (CpuTracking) Ori(3, 3, (ushort)0x1128, c.V1, t);

            // LH r2 = *(int16)(r3 + 0x0)
            c.V0 = ps.ReadU16(c.V1);
            if (CpuTracking) Lh(2, c.V1, c.V0);

            // The span added is 0x10000 when the halfword at 0x1F801128 is zero. Otherwise that
            // halfword itself is added.
            if (c.V0 == 0U) {
                // r2 = 0x00010000
                c.V0 = 0x00010000u;
                if (CpuTracking) Lui(2, c.V0);
            } else {
                // r2 = 0x00010000
                c.V0 = 0x00010000u;
                if (CpuTracking) Lui(2, c.V0);

                // LH r2 = *(int16)(r3 + 0x0)
                c.V0 = ps.ReadU16(c.V1);
                if (CpuTracking) Lh(2, c.V1, c.V0);
            }

            // r4 = r4 + r2
            left = c.A0;
            right = c.V0;
            c.A0 = unchecked(left + right);
            if (CpuTracking) Add(4, 4, 2, c.A0, left, right);
        }

        // r2 = 0x1F800000
        c.V0 = 0x1F800000u;
        if (CpuTracking) Lui(2, c.V0);

        // r2 = r2 | 0x00001124
        t = c.V0;
        c.V0 = c.V0 | 0x00001124u;
        if (CpuTracking) Ori(2, 2, (ushort)0x1124, c.V0, t);

        // LH r2 = *(int16)(r2 + 0x0)
        c.V0 = ps.ReadU16(c.V0);
        if (CpuTracking) Lh(2, c.V0, c.V0);

        // r2 = r2 & 0x00000200
        t = c.V0;
        c.V0 = c.V0 & 0x00000200u;
        if (CpuTracking) Andi(2, 2, (ushort)0x0200, c.V0, t);

        // When bit 0x200 of the halfword at 0x1F801124 is clear, the distance is shifted right by
        // 3, which divides it by 8. For example, a start of 0x100 and a current value of 0x500
        // give 0x400 >> 3 = 0x80. When the bit is set, the distance is used unshifted.
        if (c.V0 == 0U) {
            // r2 = 0x80070000
            c.V0 = 0x80070000u;
            if (CpuTracking) Lui(2, c.V0);

            // LW r2 = *(int32)(r2 + 0x2E20)
            c.V0 = ps.ReadU32(unchecked(c.V0 + 0x2E20u));
            if (CpuTracking) Lw(2, unchecked(c.V0 + 0x2E20u), c.V0);

            // r3 = 0x80070000
            c.V1 = 0x80070000u;
            if (CpuTracking) Lui(3, c.V1);

            // LW r3 = *(int32)(r3 + 0x5104)
            c.V1 = ps.ReadU32(unchecked(c.V1 + 0x5104u));
            if (CpuTracking) Lw(3, unchecked(c.V1 + 0x5104u), c.V1);

            // r2 = r4 - r2
            left = c.A0;
            right = c.V0;
            c.V0 = unchecked(left - right);
            if (CpuTracking) Sub(2, 4, 2, c.V0, left, right);

            // r2 = r2 >> 3
            t = c.V0;
            c.V0 = c.V0 >> 3;
            if (CpuTracking) Srl(2, 2, 3, c.V0, t);
        } else {
            // r2 = 0x80070000
            c.V0 = 0x80070000u;
            if (CpuTracking) Lui(2, c.V0);

            // LW r2 = *(int32)(r2 + 0x2E20)
            c.V0 = ps.ReadU32(unchecked(c.V0 + 0x2E20u));
            if (CpuTracking) Lw(2, unchecked(c.V0 + 0x2E20u), c.V0);

            // r3 = 0x80070000
            c.V1 = 0x80070000u;
            if (CpuTracking) Lui(3, c.V1);

            // LW r3 = *(int32)(r3 + 0x5104)
            c.V1 = ps.ReadU32(unchecked(c.V1 + 0x5104u));
            if (CpuTracking) Lw(3, unchecked(c.V1 + 0x5104u), c.V1);

            // r2 = r4 - r2
            left = c.A0;
            right = c.V0;
            c.V0 = unchecked(left - right);
            if (CpuTracking) Sub(2, 4, 2, c.V0, left, right);
        }

        // r2 = (r2 < r3) ? 1 : 0
        left = c.V0;
        right = c.V1;
        c.V0 = (left < right) ? 1U : 0U;
        if (CpuTracking) Sltu(2, 2, 3, c.V0, left, right);

        // r2 = r2 ^ 0x00000001
        t = c.V0;
        c.V0 = c.V0 ^ 0x00000001u;
        if (CpuTracking) Ori(2, 2, (ushort)0x0001, c.V0, t);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800681C4(CpuContext c, IMemory m) {
        // Passes target 0 to Dispatcher.Call and leaves every register unchanged.
        Dispatcher.Call(c, m, 0u);
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80069D04(CpuContext c, IMemory m) {
        uint t;

        // r4 = r1
        c.A0 = c.At;
        if (CpuTracking) Move(4, 1, c.A0);

        // r2 = r17 + 0x00002208
        t = c.S1;
        c.V0 = unchecked(c.S1 + 0x00002208u);
        if (CpuTracking) Addi(2, 17, unchecked((short)0x2208), c.V0, t);

        Dispatcher.Call(c, m, 0x80200000u);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80069DC8(CpuContext c, IMemory m) {
        // Hands control to 0x80208080 without changing any register.
        Dispatcher.Call(c, m, 0x80208080u);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006B4AC(CpuContext c, IMemory m) {
        // Hands control to 0x8022C6C4 without changing any register.
        Dispatcher.Call(c, m, 0x8022C6C4u);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CCC0(CpuContext c, IMemory m) {
        // r16 = r0 + 0x0
        c.S0 = 0u;
        if (CpuTracking) Move(16, 0, c.S0);

        // r2 = r0 + 0x0
        c.V0 = 0u;
        if (CpuTracking) Move(2, 0, c.V0);

        // r4 = r0 + 0x0
        c.A0 = 0u;
        if (CpuTracking) Move(4, 0, c.A0);

        Dispatcher.Call(c, m, 0u);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CD10(CpuContext c, IMemory m) {
        // Passes target 0 to Dispatcher.Call with the registers left as they are.
        Dispatcher.Call(c, m, 0u);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CD40(CpuContext c, IMemory m) {
        // r16 = r0 + 0x0
        c.S0 = 0u;
        if (CpuTracking) Move(16, 0, c.S0);

        // r4 = r0 + 0x0
        c.A0 = 0u;
        if (CpuTracking) Move(4, 0, c.A0);

        // r2 = r0 + 0x0
        c.V0 = 0u;
        if (CpuTracking) Move(2, 0, c.V0);

        // r8 = r0 + 0x0
        c.T0 = 0u;
        if (CpuTracking) Move(8, 0, c.T0);

        Dispatcher.Call(c, m, 0u);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006CEAC(CpuContext c, IMemory m) {
        // Passes target 0 to Dispatcher.Call with the registers left as they are.
        Dispatcher.Call(c, m, 0u);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D380(CpuContext c, IMemory m) {
        // GP is read as a signed value. When it is above zero, control goes to 0x80074384. Nothing
        // between the tests changes GP, so when it is zero or negative every later test fails too,
        // and control reaches Dispatcher.Call with 0.
        if ((int)c.GP > 0) {
            Dispatcher.Call(c, m, 0x80074384u);
            return;
        }
        if ((int)c.GP > 0) {
            Dispatcher.Call(c, m, 0x80071688u);
            return;
        }
        if ((int)c.GP > 0) {
            Dispatcher.Call(c, m, 0x8007169Cu);
            return;
        }
        if ((int)c.GP > 0) {
            Dispatcher.Call(c, m, 0x800716B0u);
            return;
        }
        if ((int)c.GP > 0) {
            Dispatcher.Call(c, m, 0x80071754u);
            return;
        }
        if ((int)c.GP > 0) {
            Dispatcher.Call(c, m, 0x800713E8u);
            return;
        }
        Dispatcher.Call(c, m, 0u);
    }
}
