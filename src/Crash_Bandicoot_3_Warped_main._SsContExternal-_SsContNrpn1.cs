/*
 * Both methods emulate routines on a CPU register context and memory using MIPS register
 * conventions: each opens a 32-byte stack frame, saves RA and S0–S2 in it, and restores them
 * before popping the frame. Each finds a record by loading a base pointer from a table indexed by
 * the sign-extended low 16 bits of A0, then adding 176 times the sign-extended low 16 bits of A1.
 * _SsContExternal passes the low byte of A2 to SsUtSetReverbDepth. _SsContNrpn1 updates state
 * bytes in the record and may call through a function-pointer table. Both then call
 * _SsReadDeltaValue with the two indices and store its V0 result at record offset 144. Most steps
 * are also reported to PgxpCpu while Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Takes a record selector in A0 and A1 and a value in A2, whose low byte becomes both
        /// reverb-depth arguments. It leaves the _SsReadDeltaValue result at offset 144 of the
        /// selected record. S0–S2 and RA come back unchanged to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _SsContExternal(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast assumes the memory passed in is always a PSMemory; any other IMemory throws
            // InvalidCastException here.
            RecompOne.Runtime.Memory.PSMemory _as = (RecompOne.Runtime.Memory.PSMemory)m;
            uint by = c.SP;
            // The frame holds S0 at +16, S1 at +20, S2 at +24 and RA at +28.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29u, 29u, unchecked((short)-32), c.SP, by); }
            uint do_u = c.A2;
            // Only the low byte of A2 is kept, so 0x1FF becomes 0xFF.
            c.A2 = c.A2 & 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(6u, 6u, (ushort)255, c.A2, do_u); }
            _as.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18u, c.SP + 24, c.S2); }
            uint if_u = c.A0;
            // Shifting left 16 and then arithmetically right 16 sign-extends the low half of A0,
            // so 0x0000FFFF becomes -1. S2 keeps this index across both calls.
            c.S2 = c.A0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(18u, 4u, 16, c.S2, if_u); }
            // A0 and then A1 both receive the masked A2 byte, so SsUtSetReverbDepth gets the same
            // value twice.
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }
            _as.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17u, c.SP + 20, c.S1); }
            uint in_u = c.A1;
            c.S1 = c.A1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(17u, 5u, 16, c.S1, in_u); }
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
            uint is_u = c.S2;
            c.S2 = (uint)((int)c.S2 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(18u, 18u, 16, c.S2, is_u); }
            uint on = c.S2;
            // V1 is the table index times 4, the byte offset of a 32-bit pointer.
            c.V1 = c.S2 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3u, 18u, 2, c.V1, on); }
            uint or = c.S1;
            c.S1 = (uint)((int)c.S1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17u, 17u, 16, c.S1, or); }
            uint add = c.S1;
            c.V0 = c.S1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 17u, 1, c.V0, add); }
            uint and = c.V0;
            uint bvg = c.S1;
            c.V0 = and + bvg;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2u, 2u, 17u, c.V0, and, bvg); }
            uint bvh = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 2u, 2, c.V0, bvh); }
            uint bvi = c.V0;
            uint bvj = c.S1;
            c.V0 = bvi - bvj;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2u, 2u, 17u, c.V0, bvi, bvj); }
            // RA and S0 are saved before S0 is overwritten and before the calls below replace RA.
            _as.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31u, c.SP + 28, c.RA); }
            _as.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16u, c.SP + 16, c.S0); }
            // The constant plus V1, minus 10256, addresses the pointer-table entry. S0 becomes
            // that pointer plus 176*S1.
            c.At = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1u, c.At); }
            uint bvk = c.At;
            uint bvl = c.V1;
            c.At = bvk + bvl;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1u, 1u, 3u, c.At, bvk, bvl); }
            c.S0 = _as.ReadU32(c.At - 10256);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16u, c.At - 10256, c.S0); }
            uint bvm = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 2u, 4, c.V0, bvm); }
            uint bvn = c.S0;
            uint bvo = c.V0;
            c.S0 = bvn + bvo;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16u, 16u, 2u, c.S0, bvn, bvo); }
            // RA is set to a fixed return address before each call, as a jump-and-link would set
            // it.
            c.RA = 2147827640;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31u, c.RA); }
            SsUtSetReverbDepth(c, m);
            // These argument values rely on S1, S2 and S0 surviving the call, as this method
            // preserves them for its own caller.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.RA = 2147827652;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31u, c.RA); }
            _SsReadDeltaValue(c, m);
            // Offset 144 of the record receives whatever _SsReadDeltaValue left in V0.
            _as.WriteU32(c.S0 + 144, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2u, c.S0 + 144, c.V0); }
            // Restores follow the same slots used by the saves, then SP returns to its entry
            // value.
            c.RA = _as.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31u, c.SP + 28, c.RA); }
            c.S2 = _as.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18u, c.SP + 24, c.S2); }
            c.S1 = _as.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17u, c.SP + 20, c.S1); }
            c.S0 = _as.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16u, c.SP + 16, c.S0); }
            uint bvp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29u, 29u, unchecked((short)32), c.SP, bvp); }
        }

    /// <summary>
    /// Takes the same two record selectors in A0 and A1 and a value in A2. It decides from record
    /// bytes 28, 21 and 27 whether to update bytes 29, 28, 21, 26 and 31. When byte 27 equals 40,
    /// it also calls a nonzero function pointer chosen by the two selectors. It finishes like
    /// _SsContExternal, storing the _SsReadDeltaValue result at offset 144.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _SsContNrpn1(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory _as = (RecompOne.Runtime.Memory.PSMemory)m;
            uint by = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29u, 29u, unchecked((short)-32), c.SP, by); }
            _as.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17u, c.SP + 20, c.S1); }
            // The raw A0 and A1 are kept in S1 and S2, because A0 and A1 are reshaped below and
            // both indices are needed again after the branches.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            _as.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18u, c.SP + 24, c.S2); }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            uint do_u = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 4u, 16, c.A0, do_u); }
            uint if_u = c.A0;
            // Shifting right by 14 instead of 16 sign-extends the low half and multiplies it by 4
            // in one step. For example, index 3 becomes offset 12 into the pointer table.
            c.A0 = (uint)((int)c.A0 >> 14);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4u, 4u, 14, c.A0, if_u); }
            uint in_u = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5u, 5u, 16, c.A1, in_u); }
            uint is_u = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5u, 5u, 16, c.A1, is_u); }
            uint on = c.A1;
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 5u, 1, c.V0, on); }
            uint or = c.V0;
            uint add = c.A1;
            c.V0 = or + add;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2u, 2u, 5u, c.V0, or, add); }
            uint and = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 2u, 2, c.V0, and); }
            uint bvg = c.V0;
            uint bvh = c.A1;
            c.V0 = bvg - bvh;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2u, 2u, 5u, c.V0, bvg, bvh); }
            _as.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31u, c.SP + 28, c.RA); }
            _as.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16u, c.SP + 16, c.S0); }
            c.At = 2147942400;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1u, c.At); }
            uint bvi = c.At;
            uint bvj = c.A0;
            c.At = bvi + bvj;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1u, 1u, 4u, c.At, bvi, bvj); }
            c.V1 = _as.ReadU32(c.At - 10256);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3u, c.At - 10256, c.V1); }
            uint bvk = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 2u, 4, c.V0, bvk); }
            uint bvl = c.V1;
            uint bvm = c.V0;
            // S0 is the record address, equal to the loaded pointer plus 176 times the second
            // index.
            c.S0 = bvl + bvm;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16u, 3u, 2u, c.S0, bvl, bvm); }
            c.V1 = _as.ReadU8(c.S0 + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3u); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2u, c.V0); }
            // -1: not yet decided, 0: reload byte 27, 1: reload limit, 2: compare directly
            int resumeAt = -1;
            // When byte 28 is 1 and byte 21 is 0, A2's low byte goes to 29, byte 28 is cleared,
            // and byte 21 becomes 1. When byte 21 is nonzero, control falls through to the byte 27
            // tests.
            if (c.V1 == c.V0)
            {
                c.V0 = _as.ReadU8(c.S0 + 21);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2u); }
                if (c.V0 != 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2u, c.V0); }
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2u, c.V0); }
                    _as.WriteU8(c.S0 + 29, (byte)c.A2);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 29, c.A2); }
                    _as.WriteU8(c.S0 + 28, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 28, 0u); }
                    _as.WriteU8(c.S0 + 21, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 21, c.V0); }
                    resumeAt = 0;
                }
            }
            // This path runs when byte 28 is not 1 or byte 21 was already set. It tests byte 27
            // for 30 and then for 20.
            if (resumeAt < 0)
            {
                c.V1 = _as.ReadU8(c.S0 + 27);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3u); }
                c.V0 = 30;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2u, c.V0); }
                if (c.V1 == c.V0)
                {
                    c.V0 = 20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2u, c.V0); }
                    resumeAt = 1;
                }
                else
                {
                    c.V0 = 20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2u, c.V0); }
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 40;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2u, c.V0); }
                        resumeAt = 2;
                    }
                    else
                    {
                        // When byte 27 is neither 30 nor 20, A2's low byte goes to 26, byte 28 is
                        // cleared, and byte 31 is incremented. The byte store wraps 255 to 0.
                        c.V0 = 40;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2u, c.V0); }
                        c.V0 = _as.ReadU8(c.S0 + 31);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2u); }
                        _as.WriteU8(c.S0 + 26, (byte)c.A2);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 26, c.A2); }
                        _as.WriteU8(c.S0 + 28, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 28, 0u); }
                        uint bvn = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2u, 2u, (short)1, c.V0, bvn); }
                        _as.WriteU8(c.S0 + 31, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 31, c.V0); }
                        resumeAt = 0;
                    }
                }
            }
            // Byte 27 is reread because V1 may still hold byte 28 or byte 31 on these paths.
            if (resumeAt == 0)
            {
                c.V1 = _as.ReadU8(c.S0 + 27);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3u); }
            }
            // For resume states 1 and 2, V1 holds 30 or 20 and V0 holds 40, so the test below
            // always finds them unequal. Only state 0 can reach the equal branch, and only when
            // byte 27 is 40.
            if (resumeAt <= 1)
            {
                c.V0 = 40;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2u, c.V0); }
            }
            if (c.V1 != c.V0)
            {
                uint bvo = c.S1;
                c.A0 = c.S1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 17u, 16, c.A0, bvo); }
            }
            else
            {
                uint bvp = c.S1;
                c.A0 = c.S1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 17u, 16, c.A0, bvp); }
                uint bvq = c.S1;
                c.V0 = c.S1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 17u, 16, c.V0, bvq); }
                uint bvr = c.V0;
                c.A0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4u, 2u, 16, c.A0, bvr); }
                // The callback table starts 10128 below the constant, with 64 bytes per first
                // index and 4 bytes per second index. Indices 1 and 3 select the word 76 bytes in.
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2u, c.V0); }
                uint bvs = c.V0;
                c.V0 = c.V0 - 10128;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2u, 2u, unchecked((short)-10128), c.V0, bvs); }
                uint bvt = c.A0;
                c.V1 = c.A0 << 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3u, 4u, 6, c.V1, bvt); }
                uint bvu = c.V1;
                uint bvv = c.V0;
                c.V1 = bvu + bvv;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3u, 3u, 2u, c.V1, bvu, bvv); }
                uint bvw = c.S2;
                c.V0 = c.S2 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 18u, 16, c.V0, bvw); }
                uint bvx = c.V0;
                c.A1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5u, 2u, 16, c.A1, bvx); }
                uint bvy = c.A1;
                c.V0 = c.A1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2u, 5u, 2, c.V0, bvy); }
                uint bvz = c.V0;
                uint bwa = c.V1;
                c.V0 = bvz + bwa;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2u, 2u, 3u, c.V0, bvz, bwa); }
                c.V0 = _as.ReadU32(c.V0 + 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2u, c.V0, c.V0); }
                // A zero entry skips the call. Otherwise the callee receives the two sign-extended
                // indices and A2's low byte.
                if (c.V0 != 0)
                {
                    uint bwb = c.A2;
                    c.A2 = c.A2 & 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(6u, 6u, (ushort)255, c.A2, bwb); }
                    // Unlike the direct calls, no tracking step records this RA before dispatching
                    // to the address in V0.
                    c.RA = 2147827936;
                    Dispatcher.Call(c, m, c.V0);
                }
                // The callee may change A0, so it is rebuilt from the preserved S1.
                uint bwc = c.S1;
                c.A0 = c.S1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4u, 17u, 16, c.A0, bwc); }
            }
            uint bwd = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4u, 4u, 16, c.A0, bwd); }
            uint bwe = c.S2;
            c.A1 = c.S2 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5u, 18u, 16, c.A1, bwe); }
            uint bwf = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5u, 5u, 16, c.A1, bwf); }
            c.RA = 2147827956;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31u, c.RA); }
            // This receives the same index arguments as in _SsContExternal.
            _SsReadDeltaValue(c, m);
            // The result is stored through S0, so it relies on S0 still holding the record address
            // after the calls.
            _as.WriteU32(c.S0 + 144, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2u, c.S0 + 144, c.V0); }
            // These restores mirror the saves made at entry, leaving RA, S0–S2 and SP as the
            // caller had them.
            c.RA = _as.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31u, c.SP + 28, c.RA); }
            c.S2 = _as.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18u, c.SP + 24, c.S2); }
            c.S1 = _as.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17u, c.SP + 20, c.S1); }
            c.S0 = _as.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16u, c.SP + 16, c.S0); }
            uint bwg = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29u, 29u, unchecked((short)32), c.SP, bwg); }
        }
    }
}
