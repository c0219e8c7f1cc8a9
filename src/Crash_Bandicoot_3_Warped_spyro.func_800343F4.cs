/*
 * Runs one guest routine on a record reached through the pointer word at 2147942400+20224. In that
 * record, byte 0 is a count, byte 1 is a current index, and 16-byte entries start at offset 8. The
 * entry at that index and the block at 2147942400+12384 go to func_80016D88 and then
 * func_800167F8. When the result is under 512, the index steps down or up, with the flag word at
 * +20232 choosing the direction. A scale value is then chosen: the smaller of that result and the
 * word at +20228, or a value in 0..128 taken from a dot product with the direction to the
 * neighbouring entry. That value, times the word at 2147942400-2340, goes to func_80016BB4 and
 * func_80016D54 to update the +12384 block. Last, func_80030EF0's result is stored at +12576
 * before func_800312E0 runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800343F4(CpuContext c, IMemory m) {
        // The cast needs the concrete PSMemory type and throws InvalidCastException for any other
        // IMemory implementation.
        PSMemory ms = (PSMemory)m;
        // These locals hold a register's value from before it is overwritten, because each PgxpCpu
        // hook takes both the new and the old operand values.
        uint _old_SP;
        uint _old_S0;
        uint _old_A0;
        uint _old_A1;
        uint _old_A2;
        uint _old_S3;
        uint _old_S1;
        uint _old_S4;
        uint _old_V0;
        uint _old_V1;

        // The 88-byte frame keeps S0 to S4 and RA at SP+64 to SP+84, with scratch buffers at
        // SP+16, SP+32 and SP+48.
        _old_SP = c.SP;
        c.SP = c.SP - 88u;
        // Each guest instruction is followed by a PgxpCpu call that passes MIPS register numbers
        // (29 SP, 31 RA, 16 to 20 S0 to S4, 2 V0, 3 V1, 4 to 6 A0 to A2), so tracking sees the
        // same integer result.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, _old_SP);

        ms.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);

        _old_SP = c.SP;
        // S0 holds the SP+48 buffer address because S0 is callee-saved, which lets A0 be reloaded
        // from it after the first call.
        c.S0 = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 48, c.S0, _old_SP);

        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // V0 is the record pointer.
        c.V0 = ms.ReadU32(c.V0 + 20224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20224u, c.V0);

        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

        _old_A2 = c.A2;
        // A2 is the address of the block at +12384, the third argument of the first func_80016D88
        // call.
        c.A2 = c.A2 + 12384u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 12384, c.A2, _old_A2);

        // The remaining saves are interleaved with the loads, and all of them happen before the
        // first call.
        ms.WriteU32(c.SP + 84u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84u, c.RA);

        ms.WriteU32(c.SP + 80u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80u, c.S4);

        ms.WriteU32(c.SP + 76u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76u, c.S3);

        ms.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);

        ms.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);

        // S3 is the index byte, read once here. Every later entry address and the neighbour test
        // use this value, even after the stored byte is stepped below.
        c.S3 = ms.ReadU8(c.V0 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);

        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        c.V0 = ms.ReadU32(c.V0 + 20224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20224u, c.V0);

        _old_S3 = c.S3;
        // A1 becomes record + 16*index + 8. For example, index 3 gives offset 56.
        c.A1 = c.S3 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 19, 4, c.A1, _old_S3);

        _old_A1 = c.A1;
        c.A1 = c.A1 + 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, _old_A1);

        _old_V0 = c.V0;
        _old_A1 = c.A1;
        c.A1 = _old_V0 + _old_A1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, _old_V0, _old_A1);

        // RA is loaded with the guest return address before each call, because a callee may save
        // or use it.
        c.RA = 2147697732u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016D88(c, m);

        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

        c.A1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

        c.RA = 2147697744u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The func_800167F8 result on the SP+48 buffer is kept in S4. It feeds the 512 test, the
        // min with the +20228 limit and the final func_80016BB4 call.
        func_800167F8(c, m);

        c.S4 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);

        _old_S4 = c.S4;
        // The comparison is signed, so a negative result also counts as under 512.
        c.V0 = (uint)((int)_old_S4 < 512 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, 512, c.V0, _old_S4);

        if (c.V0 != 0u) {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // The flag word at +20232 chooses whether the index moves down (nonzero) or up (zero).
            c.V0 = ms.ReadU32(c.V0 + 20232u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20232u, c.V0);

            if (c.V0 != 0u) {
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                c.V1 = ms.ReadU32(c.V1 + 20224u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20224u, c.V1);

                c.V0 = ms.ReadU8(c.V1 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                // Both arms compute byte-1, but only the nonzero arm stores it, so index 0 stays 0
                // instead of wrapping to 255. For example, 2 becomes 1.
                if (c.V0 == 0u) {
                    _old_V0 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _old_V0);
                } else {
                    _old_V0 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _old_V0);

                    ms.WriteU8(c.V1 + 1u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1u, c.V0);
                }
            } else {
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                c.V1 = ms.ReadU32(c.V1 + 20224u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20224u, c.V1);

                // V0 is the count byte at record+0 and A0 is the current index.
                c.V0 = ms.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                c.A0 = ms.ReadU8(c.V1 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);

                _old_V0 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _old_V0);

                _old_A0 = c.A0;
                _old_V0 = c.V0;
                // The index grows only while it is below count-1, so it stops at the last entry.
                // With count 5 and index 4, 4<4 is false and the byte stays 4. With count 0,
                // count-1 is -1 as a signed value, so the index never grows.
                c.V0 = (uint)((int)_old_A0 < (int)_old_V0 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, _old_A0, _old_V0);

                if (c.V0 == 0u) {
                    _old_A0 = c.A0;
                    c.V0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 1, c.V0, _old_A0);
                } else {
                    _old_A0 = c.A0;
                    c.V0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 1, c.V0, _old_A0);

                    ms.WriteU8(c.V1 + 1u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1u, c.V0);
                }
            }
        }

        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        c.V0 = ms.ReadU32(c.V0 + 20232u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20232u, c.V0);

        // S0 becomes 1 only if a neighbour exists in the direction chosen by the old index. With
        // the flag zero that neighbour is the previous entry (index is not 0). With the flag set
        // it is the next entry (index < count-1).
        if (c.V0 == 0u) {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);

            if (c.S3 != 0u) {
                c.S0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            }
        } else {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);

            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            c.V0 = ms.ReadU32(c.V0 + 20224u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20224u, c.V0);

            c.V0 = ms.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            _old_V0 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _old_V0);

            _old_S3 = c.S3;
            _old_V0 = c.V0;
            c.S0 = (uint)((int)_old_S3 < (int)_old_V0 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 19, 2, c.S0, _old_S3, _old_V0);
        }

        // With no neighbour, S0 is the signed smaller of S4 and the word at +20228. For example,
        // S4=300 with a limit of 200 gives 200.
        if (c.S0 == 0u) {
            _old_SP = c.SP;
            c.S2 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 32, c.S2, _old_SP);

            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            c.V1 = ms.ReadU32(c.V1 + 20228u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20228u, c.V1);

            c.S0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);

            _old_V1 = c.V1;
            _old_S0 = c.S0;
            c.V0 = (uint)((int)_old_V1 < (int)_old_S0 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, _old_V1, _old_S0);

            if (c.V0 != 0u) {
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
            }
        } else {
            _old_SP = c.SP;
            c.S2 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 32, c.S2, _old_SP);

            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            _old_A1 = c.A1;
            c.A1 = c.A1 + 19648u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 19648, c.A1, _old_A1);

            c.A2 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

            _old_A2 = c.A2;
            c.A2 = c.A2 + 12384u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 12384, c.A2, _old_A2);

            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);

            c.RA = 2147697952u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80016D88 receives the SP+32 buffer, the block at +19648 and the block at
            // +12384.
            func_80016D88(c, m);

            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);

            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

            c.RA = 2147697964u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // S1 is func_800167F8's result on the SP+32 buffer, called L below.
            func_800167F8(c, m);

            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);

            _old_S1 = c.S1;
            c.V0 = (uint)((int)_old_S1 < 1025 ? 1 : 0);
            // If L <= 1024, S0 is 0. Otherwise S0 = min(L, 4*(L-1024)), which is at least 4. For
            // example, L=1100 gives 304. From L=1366 upward S0 equals L, because 4*342=1368 >
            // 1366.
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 1025, c.V0, _old_S1);

            if (c.V0 != 0u) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            } else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);

                _old_S1 = c.S1;
                c.V0 = c.S1 - 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, -1024, c.V0, _old_S1);

                _old_V0 = c.V0;
                c.S0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 2, c.S0, _old_V0);

                _old_S1 = c.S1;
                _old_S0 = c.S0;
                c.V0 = (uint)((int)_old_S1 < (int)_old_S0 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 16, c.V0, _old_S1, _old_S0);

                if (c.V0 == 0u) {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                } else {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);

                    c.S0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                }

                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);

                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);

                c.RA = 2147698016u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80016BB4 receives the SP+32 buffer, L and S0, the same argument shape as
                // the final call on SP+48.
                func_80016BB4(c, m);

                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                c.V0 = ms.ReadU32(c.V0 + 20232u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20232u, c.V0);

                if (c.V0 == 0u) {
                    // S1 now carries S0 as the later divisor, across two calls.
                    c.S1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);

                    _old_SP = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _old_SP);

                    _old_S3 = c.S3;
                    // A1 addresses the current entry at record+16*index+8. A2 addresses the
                    // previous entry (offset -8) when the flag is zero, and the next entry (offset
                    // +24, which is 16+8) otherwise.
                    c.A2 = c.S3 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 19, 4, c.A2, _old_S3);

                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                    c.V0 = ms.ReadU32(c.V0 + 20224u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20224u, c.V0);

                    _old_A2 = c.A2;
                    c.A1 = c.A2 + 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 6, 8, c.A1, _old_A2);

                    _old_A2 = c.A2;
                    c.A2 = c.A2 - 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -8, c.A2, _old_A2);
                } else {
                    c.S1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);

                    _old_SP = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _old_SP);

                    _old_S3 = c.S3;
                    c.A2 = c.S3 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 19, 4, c.A2, _old_S3);

                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                    c.V0 = ms.ReadU32(c.V0 + 20224u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20224u, c.V0);

                    _old_A2 = c.A2;
                    c.A1 = c.A2 + 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 6, 8, c.A1, _old_A2);

                    _old_A2 = c.A2;
                    c.A2 = c.A2 + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 24, c.A2, _old_A2);
                }

                _old_V0 = c.V0;
                _old_A1 = c.A1;
                c.A1 = _old_V0 + _old_A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, _old_V0, _old_A1);

                _old_V0 = c.V0;
                _old_A2 = c.A2;
                c.A2 = _old_V0 + _old_A2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 6, c.A2, _old_V0, _old_A2);

                c.RA = 2147698100u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80016D88 receives the SP+16 buffer, the current entry and the neighbour
                // entry.
                func_80016D88(c, m);

                _old_SP = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _old_SP);

                c.A1 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

                c.RA = 2147698112u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_8001692C is called on the SP+16 buffer with 4096.
                func_8001692C(c, m);

                // V0 is the dot product of the signed word triples at SP+16 and SP+32. Each
                // product keeps only its low 32 bits (LO), and the sums wrap.
                c.V1 = ms.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);

                c.V0 = ms.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);

                _old_V1 = c.V1;
                _old_V0 = c.V0;
                long _res_0 = (long)(int)_old_V1 * (long)(int)_old_V0;
                c.LO = (uint)_res_0;
                c.HI = (uint)(_res_0 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _old_V1, _old_V0, true);

                c.V1 = ms.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20u, c.V1);

                c.A1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);

                c.V0 = ms.ReadU32(c.SP + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36u, c.V0);

                _old_V1 = c.V1;
                _old_V0 = c.V0;
                long _res_1 = (long)(int)_old_V1 * (long)(int)_old_V0;
                c.LO = (uint)_res_1;
                c.HI = (uint)(_res_1 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _old_V1, _old_V0, true);

                c.V1 = ms.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24u, c.V1);

                c.A0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);

                c.V0 = ms.ReadU32(c.SP + 40u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40u, c.V0);

                _old_V1 = c.V1;
                _old_V0 = c.V0;
                long _res_2 = (long)(int)_old_V1 * (long)(int)_old_V0;
                c.LO = (uint)_res_2;
                c.HI = (uint)(_res_2 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _old_V1, _old_V0, true);

                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);

                _old_A1 = c.A1;
                _old_A0 = c.A0;
                c.V0 = _old_A1 + _old_A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 4, c.V0, _old_A1, _old_A0);

                _old_V0 = c.V0;
                _old_V1 = c.V1;
                c.V0 = _old_V0 + _old_V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _old_V0, _old_V1);

                // This emulates MIPS DIV. A zero divisor leaves LO and HI unchanged. int.MinValue
                // / -1 gives LO=int.MinValue and HI=0 instead of raising C#'s OverflowException.
                // Other quotients truncate toward zero.
                _old_V0 = c.V0;
                _old_S1 = c.S1;
                if (_old_S1 != 0u) {
                    if (_old_V0 == 2147483648u && _old_S1 == uint.MaxValue) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)_old_V0 / (int)_old_S1);
                        c.HI = (uint)((int)_old_V0 % (int)_old_S1);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 17, c.HI, c.LO, _old_V0, _old_S1, true);

                // The same two special cases, zero divisor and MinValue / -1, are passed to
                // Bios.Break, matching the guest's break traps.
                if (c.S1 == 0u) {
                    Bios.Break(c, m);
                }

                c.At = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);

                if (c.S1 != c.At) {
                    c.At = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                } else {
                    c.At = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

                    if (c.V0 == c.At) {
                        Bios.Break(c, m);
                    }
                }

                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);

                // S0 becomes the absolute value of the quotient. For int.MinValue the negation
                // stays negative.
                if ((int)c.V0 >= 0) {
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                } else {
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

                    _old_S0 = c.S0;
                    c.S0 = 0u - _old_S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, 0u, _old_S0);
                }

                // That negative case resets S0 to 0. V0 then flags whether S0 <= 4096.
                if ((int)c.S0 >= 0) {
                    _old_S0 = c.S0;
                    c.V0 = (uint)((int)_old_S0 < 4097 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4097, c.V0, _old_S0);
                } else {
                    _old_S0 = c.S0;
                    c.V0 = (uint)((int)_old_S0 < 4097 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4097, c.V0, _old_S0);

                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);

                    _old_S0 = c.S0;
                    c.V0 = (uint)((int)_old_S0 < 4097 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4097, c.V0, _old_S0);
                }

                // Values above 4096 are clamped to 4096. Then S0 = (S0<<7)>>12, which is S0/32 and
                // lies in 0..128. For example, 2048 gives 64 and 5000 gives 128.
                if (c.V0 != 0u) {
                    _old_S0 = c.S0;
                    c.V0 = c.S0 << 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 7, c.V0, _old_S0);
                } else {
                    _old_S0 = c.S0;
                    c.V0 = c.S0 << 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 7, c.V0, _old_S0);

                    c.S0 = 4096u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);

                    _old_S0 = c.S0;
                    c.V0 = c.S0 << 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 7, c.V0, _old_S0);
                }

                _old_V0 = c.V0;
                c.S0 = (uint)((int)_old_V0 >> 12);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 12, c.S0, _old_V0);
            }
        }

        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

        c.A2 = ms.ReadU32(c.A2 - 2340u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 2340u, c.A2);

        _old_S0 = c.S0;
        _old_A2 = c.A2;
        // S0 comes from one of three sources: the min with the +20228 limit, 0, or 0..128. It is
        // multiplied, signed and keeping only the low 32 bits, by the word at 2147942400-2340, and
        // the product becomes the third argument.
        long _res_3 = (long)(int)_old_S0 * (long)(int)_old_A2;
        c.LO = (uint)_res_3;
        c.HI = (uint)(_res_3 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 6, c.HI, c.LO, _old_S0, _old_A2, true);

        _old_SP = c.SP;
        // S1 points again at the SP+48 buffer that was used by the first two calls.
        c.S1 = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 48, c.S1, _old_SP);

        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

        c.A2 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);

        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);

        c.RA = 2147698344u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80016BB4 receives that buffer, the S4 result and the scaled product.
        func_80016BB4(c, m);

        c.S0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);

        _old_S0 = c.S0;
        c.S0 = c.S0 + 12384u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 12384, c.S0, _old_S0);

        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);

        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);

        c.RA = 2147698368u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80016D54 gets the +12384 block as both of its first two arguments and the SP+48
        // buffer as the third.
        func_80016D54(c, m);

        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

        c.RA = 2147698376u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80030EF0(c, m);

        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

        // func_80030EF0's V0 result for the +12384 block is stored at word +12576.
        ms.WriteU32(c.At + 12576u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12576u, c.V0);

        c.RA = 2147698392u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800312E0 is called without setting any new arguments here.
        func_800312E0(c, m);

        // The saved registers are restored and the frame is released, so the caller sees its
        // callee-saved registers and RA unchanged.
        c.RA = ms.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);

        c.S4 = ms.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);

        c.S3 = ms.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);

        c.S2 = ms.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);

        c.S1 = ms.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);

        c.S0 = ms.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);

        _old_SP = c.SP;
        c.SP = c.SP + 88u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, _old_SP);
    }
}
