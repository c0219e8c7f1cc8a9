/*
 * Updates a state block passed in A0 from a source byte buffer, then advances a one-byte state
 * code kept in that block. The high nibble of the buffer's first byte is stored at offset 232
 * unless it is 15. When it is stored, the buffer is copied into a second buffer. Depending on
 * flags in the block, it calls func_8004B190 and a handler whose address is read from a fixed
 * global word. Last, the state at offset 70 moves by fixed steps for 0, 1 and 254, or by the
 * result of a handler for 2 to 253. S0, S1 and RA are saved in a 32-byte stack frame and restored
 * on every exit.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // ---- 004AE54 (func_8004AE54) ----------------------------------------
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004AE54(CpuContext c, IMemory m)
    {
        // Frame layout: S0 at SP+16, S1 at SP+20, RA at SP+24. Each PgxpCpu call below runs only
        // when Pgxp.CpuTracking is set and gets the same register numbers and values as the step
        // before it.
        PSMemory ps = (PSMemory)m; uint __pgxp_old_sp = c.SP; c.SP -= 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __pgxp_old_sp);
        ps.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 holds the block pointer for the whole function and is passed back in A0 to each
        // callee.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ps.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        ps.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // The word at offset 60 points to the source buffer; its byte 0 is read next.
        c.V0 = ps.ReadU32(c.S0 + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
        c.V1 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = ps.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // S1 keeps the entry value of byte 232, both for restoring it and for the comparison
        // before the handler call at l_004B038.
        c.S1 = ps.ReadU8(c.S0 + 232u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
        // Keeps the high nibble, e.g. 0x3A gives 3 and 0xF3 gives 15.
        uint __pgxp_old_v0 = c.V0; c.V0 >>= 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, __pgxp_old_v0);
        if (c.V0 == c.V1)
            goto l_004AEFC;
        ps.WriteU8(c.S0 + 232u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 232u, c.V0);
        goto l_004AF04;
    l_004AEFC:
        ps.WriteU8(c.S0 + 232u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 232u, c.V0);
        ps.WriteU8(c.S0 + 232u, (byte)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 232u, c.S1);
        goto l_004AF98;
    l_004AF04:
        c.V0 = ps.ReadU32(c.S0 + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 48u, c.V0);
        ps.WriteU8(c.V0, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
        c.V0 = ps.ReadU32(c.S0 + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
        c.V1 = ps.ReadU32(c.S0 + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 48u, c.V1);
        c.V0 = ps.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        ps.WriteU8(c.V1 + 1u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1u, c.V0);
        // Byte 68 is the copy length; the loop runs only if it exceeds 2, using signed comparison
        // on a 0..255 byte.
        c.V0 = ps.ReadU8(c.S0 + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        uint __pgxp_lhs0 = c.A0;
        uint __pgxp_rhs0 = c.V0;
        c.V0 = (uint)((int)__pgxp_lhs0 < (int)__pgxp_rhs0 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, __pgxp_lhs0, __pgxp_rhs0);
        if (c.V0 == 0)
            goto l_004AF98;
    // Copies dst[i] = src[i] from i = 2 while i < length, rereading length each pass. With length
    // 5, bytes 2, 3 and 4 are copied; src[1] is never copied.
    l_004AF38:
        Interrupts.Poll(c, m);
        c.V0 = ps.ReadU32(c.S0 + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
        c.V1 = ps.ReadU32(c.S0 + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 48u, c.V1);
        uint __pgxp_rs_val0 = c.V0;
        uint __pgxp_rt_val0 = c.A0;
        c.V0 = __pgxp_rs_val0 + __pgxp_rt_val0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __pgxp_rs_val0, __pgxp_rt_val0);
        c.V0 = ps.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint __pgxp_rs_val1 = c.V1;
        uint __pgxp_rt_val1 = c.A0;
        c.V1 = __pgxp_rs_val1 + __pgxp_rt_val1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __pgxp_rs_val1, __pgxp_rt_val1);
        ps.WriteU8(c.V1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        c.V0 = ps.ReadU8(c.S0 + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint __pgxp_old_a0 = c.A0; c.A0 += 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, __pgxp_old_a0);
        uint __pgxp_lhs1 = c.A0;
        uint __pgxp_rhs1 = c.V0;
        c.V0 = (uint)((int)__pgxp_lhs1 < (int)__pgxp_rhs1 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, __pgxp_lhs1, __pgxp_rhs1);
        if (c.V0 != 0)
            goto l_004AF38;
    l_004AF98:
        c.V0 = ps.ReadU32(c.S0 + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
        c.V0 = ps.ReadU8(c.V0 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0)
            goto l_004AFC4;
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto l_004B014;
    l_004AFC4:
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // State 1 with a zero word at offset 20 also goes to func_8004B190. Otherwise byte 80
        // decides: zero skips to the handler call at l_004B038, nonzero calls func_8004B190 first.
        c.V1 = ps.ReadU8(c.S0 + 70u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        if (c.V1 != c.V0)
            goto l_004AFE8;
        c.V0 = ps.ReadU32(c.S0 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
        if (c.V0 == 0)
            goto l_004B014;
    l_004AFE8:
        c.V0 = ps.ReadU8(c.S0 + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0)
            goto l_004B038;
    l_004B014:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // RA is set to the guest return address before each direct call.
        c.RA = 2147790652u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004B190(c, m);
        // The handler at l_004B038 runs after func_8004B190 only if it returned 0, bytes 55 and 74
        // are zero, and byte 232 now differs from its entry value in S1.
        if (c.V0 != 0)
            goto l_004B094;
        c.V0 = ps.ReadU8(c.S0 + 55u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0)
            goto l_004B094;
        c.V0 = ps.ReadU8(c.S0 + 74u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0)
            goto l_004B094;
        c.V0 = ps.ReadU8(c.S0 + 232u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == c.S1)
            goto l_004B094;
    l_004B038:
        c.V0 = (2147942400u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 11832u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11832u, c.V0);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147790728u;
        Dispatcher.Call(c, m, c.V0);
    l_004B094:
        c.V0 = ps.ReadU8(c.S0 + 70u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // (x - 2) & 255 is below 252 only for states 2..253. State 0 gives 254, state 1 gives 255,
        // and state 5 gives 3.
        uint __pgxp_rs_val2 = c.V0;
        uint __pgxp_rt_val2 = 2u;
        c.V0 = __pgxp_rs_val2 - __pgxp_rt_val2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, __pgxp_rs_val2);
        uint __pgxp_rs_val3 = c.V0;
        uint __pgxp_rt_val3 = (ushort)255;
        c.V0 = __pgxp_rs_val3 & __pgxp_rt_val3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, __pgxp_rs_val3);
        uint __pgxp_lhs2 = c.V0;
        uint __pgxp_rhs2 = 252u;
        c.V0 = (uint)(__pgxp_lhs2 < __pgxp_rhs2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)252, c.V0, __pgxp_lhs2);
        if (c.V0 != 0)
            goto l_004B0C0;
        // Both branches clear byte 74; only states 2..253 can call the handler a second time.
        ps.WriteU8(c.S0 + 74u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 74u, 0u);
        goto l_004B178;
    l_004B0C0:
        ps.WriteU8(c.S0 + 74u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 74u, 0u);
        c.V0 = ps.ReadU32(c.S0 + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
        c.V1 = ps.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 243u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A src[0] of 243 skips the second handler call.
        if (c.V1 == c.V0)
            goto l_004B178;
        c.V0 = (2147942400u);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 11832u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11832u, c.V0);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147790800u;
        Dispatcher.Call(c, m, c.V0);
    l_004B178:
        c.V1 = ps.ReadU8(c.S0 + 70u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        if (c.V1 != 0)
            goto l_004B1A0;
        c.V0 = 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto l_004B1CC;
    l_004B1A0:
        c.V0 = 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
            goto l_004B1CC;
        c.V0 = ps.ReadU8(c.S0 + 54u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0)
            goto l_004B32C;
    l_004B1CC:
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // State 1 clears byte 71 and becomes 2.
        if (c.V1 != c.A0)
            goto l_004B1E4;
        uint __pgxp_lhs3 = c.V1;
        c.V0 = (uint)((int)__pgxp_lhs3 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, __pgxp_lhs3);
        goto l_004B228;
    l_004B1E4:
        uint __pgxp_lhs4 = c.V1;
        c.V0 = (uint)((int)__pgxp_lhs4 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, __pgxp_lhs4);
        if (c.V0 == 0)
            goto l_004B1F8;
        c.V0 = 254u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != 0)
            goto l_004B2B8;
        goto l_004B210;
    l_004B1F8:
        c.V0 = 254u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // State 254 becomes 255; state 255 is left as it is.
        if (c.V1 == c.V0)
            goto l_004B1FC;
        c.V0 = 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
            goto l_004B2B8;
        goto l_004B32C;
    l_004B1FC:
        c.V0 = 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU8(c.S0 + 70u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70u, c.V0);
        goto l_004B32C;
    l_004B210:
        c.V0 = ps.ReadU8(c.S0 + 232u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0)
            goto l_004B32C;
        c.V0 = ps.ReadU8(c.S0 + 70u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        ps.WriteU8(c.S0 + 73u, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 73u, c.A0);
        goto l_004B250;
    l_004B228:
        c.V0 = ps.ReadU8(c.S0 + 70u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        ps.WriteU8(c.S0 + 71u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 71u, 0u);
    l_004B250:
        uint __pgxp_old_v0_2 = c.V0; c.V0 += 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, __pgxp_old_v0_2);
        ps.WriteU8(c.S0 + 70u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70u, c.V0);
        goto l_004B32C;
    l_004B2B8:
        c.V0 = ps.ReadU32(c.S0 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
        if (c.V0 != 0)
            goto l_004B304;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147790996u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _padRecvAtLoadInfo_main(c, m);
        goto l_004B30C;
    l_004B304:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147790980u;
        Dispatcher.Call(c, m, c.V0);
    l_004B30C:
        c.V1 = ps.ReadU8(c.S0 + 70u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint __pgxp_rs_val5 = c.V1;
        uint __pgxp_rt_val5 = c.V0;
        c.V1 = __pgxp_rs_val5 + __pgxp_rt_val5;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __pgxp_rs_val5, __pgxp_rt_val5);
        ps.WriteU8(c.S0 + 70u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70u, c.V1);
    l_004B32C:
        c.RA = ps.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = ps.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint __pgxp_old_sp_2 = c.SP; c.SP += 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __pgxp_old_sp_2);
    }
}
