/*
 * Fills one status byte per voice, writes and reads a pair of 16-bit values per voice, and
 * forwards three calls through the dispatcher. All of this works on a CpuContext register set and
 * an IMemory that is cast to PSMemory. Each per-voice access finds a 16-byte entry by adding
 * index*16 to a base pointer loaded from one fixed address. The two status routines also test one
 * bit per voice in a mask word loaded from a second fixed address. Arguments arrive in A0–A3 and
 * results go to V0 or to memory the caller points at. Each register write is mirrored to PgxpCpu
 * when Pgxp.CpuTracking is on, passing the numbers of the registers involved (2 for V0, 4 for A0,
 * and so on).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Numerics;
using System.Runtime.CompilerServices;
#pragma warning disable CS0578

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Writes status bytes for voices A0 through A1 into the buffer at A2, starting at A2+A0,
        /// and returns 0 in V0. It returns -3 (0xFFFFFFFD as uint) when the range is unusable. A
        /// negative start is raised to 0 and an end of 24 or more is lowered to 23. For example,
        /// A0=-5 and A1=30 becomes 0..23, so 24 bytes are written and 0 is returned. A0=10 with
        /// A1=5, A0=24, or a negative A1 each return -3 without writing anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuRGetAllKeysStatus_spyro(CpuContext c, IMemory m)
        {
            // The cast requires the passed memory to be a PSMemory; any other IMemory throws here.
            var ms = (PSMemory)m;
            // V0 becomes the "start < 24" flag. Both branches compare signed, so a start of
            // 0x80000000 or above counts as negative.
            if (unchecked((int)(c.A0) >= 0))
            {
                uint oldA0 = c.A0;
                c.V0 = (unchecked((int)(c.A0) < 24) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 24/*0x18*/, c.V0, oldA0);
            }
            else
            {
                uint oldA0 = c.A0;
                c.V0 = (unchecked((int)(c.A0) < 24) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 24/*0x18*/, c.V0, oldA0);
                // A negative start is replaced by 0, and the flag is recomputed from the clamped
                // value, so it always ends up 1 on this path.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                uint clampedA0 = c.A0;
                c.V0 = (unchecked((int)(c.A0) < 24) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 24/*0x18*/, c.V0, clampedA0);
            }
            // inRange stays false unless every check below passes: start < 24, end not negative
            // after clamping, and start <= end.
            bool inRange = false;
            // A start of 24 or more only refreshes V0 here, leaving inRange false so the method
            // returns -3.
            if (c.V0 == 0u)
            {
                uint oldA1 = c.A1;
                c.V0 = (unchecked((int)(c.A1) < 24) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 24/*0x18*/, c.V0, oldA1);
            }
            else
            {
                uint oldA1 = c.A1;
                c.V0 = (unchecked((int)(c.A1) < 24) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 24/*0x18*/, c.V0, oldA1);
                // An end of 24 or more is cut to 23, the last valid index. A negative end is not
                // raised and fails the next check.
                if (c.V0 == 0u)
                {
                    c.A1 = 23u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                if (unchecked((int)(c.A1) < 0))
                {
                    uint last = c.A1;
                    uint start = c.A0;
                    c.V0 = (unchecked((int)(last) < (int)(start)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, last, start);
                }
                else
                {
                    uint last = c.A1;
                    uint start = c.A0;
                    c.V0 = (unchecked((int)(last) < (int)(start)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, last, start);
                    // The range is accepted only when end >= start. A3 then holds the first voice
                    // index, which the loop walks upward.
                    inRange = c.V0 == 0u;
                    c.A3 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                }
            }
            if (!inRange)
            {
                c.V0 = unchecked((uint)(-3));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            // A1 becomes an exclusive limit. Since start <= end is already known, voice < end+1
            // holds here, so the early zero return below is not reached through this path.
            uint prevEnd = c.A1;
            c.A1 = c.A1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1/*0x1*/, c.A1, prevEnd);
            uint voice = c.A3;
            uint end = c.A1;
            c.V0 = (unchecked((int)(voice) < (int)(end)) ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 5, c.V0, voice, end);
            if (c.V0 == 0u)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.T0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            c.T2 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            // The output pointer is offset by the start index, so voice i always lands at
            // buffer[i], whatever the range.
            uint first = c.A3;
            uint buffer = c.A2;
            c.A2 = first + buffer;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 7, 6, c.A2, first, buffer);
            while (true)
            {
                // Poll runs once per iteration, before the pointer and mask word are reloaded.
                // Both are read fresh for every voice rather than cached.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint index = c.A3;
                c.A0 = c.A3 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 7, 4, c.A0, index);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The entry base and the mask word come from two fixed addresses. The voice's
                // entry sits at base + index*16.
                c.V0 = ms.ReadU32(c.V0 - 11392u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11392u, c.V0);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ms.ReadU32(c.V1 - 12520u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 12520u, c.V1);
                uint offset = c.A0;
                uint voiceBase = c.V0;
                c.A0 = offset + voiceBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, offset, voiceBase);
                uint shift = c.A3;
                uint one = c.T0;
                // The mask bit for voice i is 1<<i. Indices stay below 24, so the shift never
                // wraps.
                c.V0 = one << ((int)shift & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, (int)shift & 31, c.V0, one);
                uint keyMask = c.V1;
                uint bit = c.V0;
                c.V1 = keyMask & bit;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, keyMask, bit);
                // The halfword at entry+12 is only compared with zero, so whether it is read as
                // signed or unsigned makes no difference.
                c.V0 = ms.ReadU16(c.A0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 12u, c.V0);
                // The byte written per voice is 1 when the mask bit is set and the halfword is
                // non-zero, 3 when the bit is set and the halfword is zero, 2 when the bit is
                // clear and the halfword is non-zero, and 0 when both are clear. T0, T1 and T2
                // hold 1, 2 and 3.
                if (c.V1 != 0u)
                {
                    if (c.V0 != 0u)
                    {
                        ms.WriteU8(c.A2, (byte)c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.T0);
                    }
                    else
                    {
                        ms.WriteU8(c.A2, (byte)c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.T2);
                    }
                }
                else if (c.V0 != 0u)
                {
                    ms.WriteU8(c.A2, (byte)c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.T1);
                }
                else
                {
                    ms.WriteU8(c.A2, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, 0u);
                }
                uint prevVoice = c.A3;
                c.A3 = c.A3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1/*0x1*/, c.A3, prevVoice);
                uint nextVoice = c.A3;
                uint limit = c.A1;
                c.V0 = (uint)((int)nextVoice < (int)limit ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 5, c.V0, nextVoice, limit);
                // The output pointer is advanced only when another voice follows. The increment
                // after the loop then leaves A2 one past the last byte written.
                if (c.V0 == 0u)
                {
                    break;
                }
                uint prevOut = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1/*0x1*/, c.A2, prevOut);
            }
            uint lastOut = c.A2;
            c.A2 = c.A2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1/*0x1*/, c.A2, lastOut);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        /// <summary>
        /// Same per-voice status encoding as the ranged version, but for all 24 voices. Indices
        /// 0..23 go into A0[0..23], with no range checks and no return value set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuGetAllKeysStatus_spyro(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            c.T2 = 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.T1 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            c.T0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            // A1 walks the output buffer while A0 is reused as scratch for the entry address. A2
            // counts voices from 0 up to the limit of 24 held in T2.
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint index = c.A2;
                c.A0 = c.A2 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 4, c.A0, index);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ms.ReadU32(c.V0 - 11392u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11392u, c.V0);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ms.ReadU32(c.V1 - 12520u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 12520u, c.V1);
                uint offset = c.A0;
                uint voiceBase = c.V0;
                c.A0 = offset + voiceBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, offset, voiceBase);
                uint shift = c.A2;
                uint one = c.A3;
                c.V0 = one << ((int)shift & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, (int)shift & 31, c.V0, one);
                uint keyMask = c.V1;
                uint bit = c.V0;
                c.V1 = keyMask & bit;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, keyMask, bit);
                c.V0 = ms.ReadU16(c.A0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 12u, c.V0);
                // A3 holds 1 and doubles as the shift source and the "bit set, halfword non-zero"
                // code. T1 holds 3 and T0 holds 2, matching the ranged routine's mapping.
                if (c.V1 != 0u)
                {
                    if (c.V0 != 0u)
                    {
                        ms.WriteU8(c.A1, (byte)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.A3);
                    }
                    else
                    {
                        ms.WriteU8(c.A1, (byte)c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.T1);
                    }
                }
                else if (c.V0 != 0u)
                {
                    ms.WriteU8(c.A1, (byte)c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.T0);
                }
                else
                {
                    ms.WriteU8(c.A1, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, 0u);
                }
                uint prevVoice = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1/*0x1*/, c.A2, prevVoice);
                uint nextVoice = c.A2;
                uint limit = c.T2;
                c.V0 = (uint)((int)nextVoice < (int)limit ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 10, c.V0, nextVoice, limit);
                if (c.V0 == 0u)
                {
                    break;
                }
                uint prevOut = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1/*0x1*/, c.A1, prevOut);
            }
            uint lastOut = c.A1;
            c.A1 = c.A1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1/*0x1*/, c.A1, lastOut);
        }

        /// <summary>
        /// Stores two 15-bit values in voice A0's entry, A1 at offset 0 and A2 at offset 2, then
        /// calls _spu_Fw1ts_spyro. A 24-byte stack frame keeps the return address across that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuSetVoiceVolume(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
            uint oldLeft = c.A1;
            // Masking with 32767 clears bit 15 and everything above it, so 0x9234 is stored as
            // 0x1234 and 0xFFFFFFFF as 0x7FFF.
            c.A1 = c.A1 & 32767u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 32767, c.A1, oldLeft);
            uint oldRight = c.A2;
            c.A2 = c.A2 & 32767u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 32767, c.A2, oldRight);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 - 11392u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11392u, c.V0);
            uint voice = c.A0;
            c.A0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, voice);
            // RA is saved to SP+16 before it is overwritten with a fixed value for the nested
            // call. It is reloaded afterwards so c.RA matches what the caller passed in.
            ms.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            uint offset = c.A0;
            uint voiceBase = c.V0;
            c.A0 = offset + voiceBase;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, offset, voiceBase);
            // Both halfwords are written before the call, so _spu_Fw1ts_spyro runs after the new
            // values are in memory.
            ms.WriteU16(c.A0, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0, c.A1);
            ms.WriteU16(c.A0 + 2u, (ushort)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 2u, c.A2);
            c.RA = 2147851364u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_Fw1ts_spyro(c, m);
            c.RA = ms.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint frameSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
        }

        /// <summary>
        /// Reads the two halfwords at offsets 0 and 2 of voice A0's entry and writes them to the
        /// ushort locations at A1 and A2. Each value is adjusted by the same rule before it is
        /// stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuGetVoiceVolume(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 - 11392u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11392u, c.V0);
            uint voice = c.A0;
            c.A0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, voice);
            uint offset = c.A0;
            uint voiceBase = c.V0;
            c.A0 = offset + voiceBase;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, offset, voiceBase);
            c.V1 = ms.ReadU16(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0, c.V1);
            c.A0 = ms.ReadU16(c.A0 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 2u, c.A0);
            uint rawLeft = c.V1;
            // ReadU16 already yields 0..65535, so this mask does not change the value. The raw V1
            // and masked A3 stored below are equal.
            c.A3 = c.V1 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 3, 65535, c.A3, rawLeft);
            uint left = c.A3;
            // Values below 16384 are stored unchanged. Otherwise 32768 is subtracted and the
            // result is truncated to 16 bits. For example, 0x9000 becomes 0x1000, and 0x4000
            // becomes 0xC000 (16384-32768 = -16384).
            c.V0 = (uint)(left < 16384u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 7, 16384, c.V0, left);
            if (c.V0 != 0u)
            {
                uint zero = 0u;
                // V0 is set to 32768 on both paths but is used only for the subtraction. On this
                // path V0 is simply left holding 32768.
                c.V0 = 32768u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, zero);
                ms.WriteU16(c.A1, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1, c.V1);
            }
            else
            {
                uint zero = 0u;
                c.V0 = 32768u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, zero);
                uint leftValue = c.A3;
                uint bias = c.V0;
                c.V0 = leftValue - bias;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, leftValue, bias);
                ms.WriteU16(c.A1, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
            }
            uint rawRight = c.A0;
            c.V1 = c.A0 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 65535, c.V1, rawRight);
            uint right = c.V1;
            // The right value follows the same rule as the left one. A0 keeps the raw halfword and
            // V1 the masked copy used in the comparison.
            c.V0 = (uint)(right < 16384u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 16384, c.V0, right);
            if (c.V0 != 0u)
            {
                uint zero = 0u;
                c.V0 = 32768u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, zero);
                ms.WriteU16(c.A2, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A2, c.A0);
            }
            else
            {
                uint zero = 0u;
                c.V0 = 32768u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, zero);
                uint rightValue = c.V1;
                uint bias = c.V0;
                c.V0 = rightValue - bias;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, rightValue, bias);
                ms.WriteU16(c.A2, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2, c.V0);
            }
        }

        /// <summary>
        /// Puts 160 in T2 and 57 in T1, then calls through Dispatcher with T2 as the target. T1 is
        /// still set when the target runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80059CD4(CpuContext c, IMemory m)
        {
            c.T2 = 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 57u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Same pattern as the method above, with 176 as the target and 7 in T1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80059CE4(CpuContext c, IMemory m)
        {
            c.T2 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Uses the same 176 target as the method above, but with 8 in T1. So the target sees a
        /// different T1 for each caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80059CF4(CpuContext c, IMemory m)
        {
            c.T2 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

    }
}
#pragma warning restore CS0578
