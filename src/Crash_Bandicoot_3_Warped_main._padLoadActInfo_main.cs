/*
 * Sets up a control block at A0 from a length in A1, and returns 1 in V0 if it did so, else 0. It
 * skips the work when A1 is zero or when the word at A0+4 is already non-zero. Otherwise it calls
 * a function whose address is read from a fixed RAM word, and goes on only if that call returns 0.
 * The setup writes state bytes at +70, +71 and +73 and two code addresses at +20 and +24, then
 * lays out three running offsets at +0, +4 and +8. Those offsets come from A1 and the bytes at
 * +227 and +233.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padLoadActInfo_main(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint addr;
            bool fill = false;
            addr = c.SP;
            // Opens a 32-byte frame. Each PgxpCpu call repeats the operation before it, by MIPS
            // register number, and runs only when Pgxp.CpuTracking is on.
            c.SP -= 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, addr);
            // S0 and S1 are callee-saved, so their old values go to the frame before they take the
            // block pointer and length, which must survive the indirect call.
            mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // A zero length returns 0 with fill left false. RA is stored on both paths because the
            // epilogue always reloads it.
            if (c.S1 == 0u)
            {
                mem.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
                c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                mem.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
                // A non-zero word at +4 means the block is already laid out, because the setup
                // stores a positive sum there for small lengths. In that case the method returns 0
                // and leaves the block alone.
                c.V0 = mem.ReadU32(c.S0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                else
                {
                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    c.V0 = 0x80070000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The callee is whatever address is in that RAM word, reached through
                    // Dispatcher.Call. RA is set to the return point first, and the callee's V0
                    // decides whether the setup runs.
                    c.V0 = mem.ReadU32(c.V0 - 11844u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11844u, c.V0);
                    c.RA = 0x80049EACu;
                    Dispatcher.Call(c, m, c.V0);
                    // Only a zero result from the callee enables the setup. V0 then becomes 1, and
                    // 0 otherwise, so the caller gets the inverse of the callee's status.
                    fill = c.V0 == 0u;
                    c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (!fill)
                    {
                        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                }
            }
            if (fill)
            {
                c.V1 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                addr = c.S1;
                // Adding 3, shifting right by 2 and later shifting left by 2 rounds the length up
                // to a multiple of 4. For example, 10 becomes 12, which is stored at +0.
                c.A1 = c.S1 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 3, c.A1, addr);
                addr = c.A1;
                c.A1 = (uint)((int)c.A1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 2, c.A1, addr);
                mem.WriteU8(c.S0 + 73u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 73u, c.V1);
                c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU8(c.S0 + 70u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70u, c.V1);
                c.V1 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                addr = c.V1;
                c.V1 = c.V1 - 24768u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -24768, c.V1, addr);
                mem.WriteU32(c.S0 + 20u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 20u, c.V1);
                // The bytes at +227 and +233 size the second and third regions, so they are read
                // before the stores to the block.
                c.V1 = mem.ReadU8(c.S0 + 227u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.A0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                addr = c.A0;
                c.A0 = c.A0 - 24600u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -24600, c.A0, addr);
                mem.WriteU32(c.S0 + 24u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 24u, c.A0);
                c.A0 = mem.ReadU8(c.S0 + 233u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                addr = c.A1;
                c.A1 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, addr);
                mem.WriteU32(c.S0 + 0u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0, c.A1);
                mem.WriteU8(c.S0 + 71u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 71u, 0u);
                addr = c.V1;
                // ((byte227 + 1) >> 1) * 4 gives four bytes per pair of entries, rounded up. For
                // example, 5 gives 3 * 4 = 12, so with length 10 the word at +4 is 12 + 12 = 24.
                c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, addr);
                addr = c.V1;
                c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, addr);
                addr = c.V1;
                c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, addr);
                uint addr0 = c.A1; uint addr1 = c.V1; c.A1 = addr0 + addr1; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, addr0, addr1);
                // byte233 * 5 is computed as (x << 2) + x. Adding 3 and masking with 4092 rounds
                // it up to a multiple of 4 below 4096. For example, 6 gives 30, then 33 & 4092 =
                // 32, so +8 holds 24 + 32 = 56.
                uint addr2 = c.A0; c.V1 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, addr2);
                uint addr3 = c.V1; uint addr4 = c.A0; c.V1 = addr3 + addr4; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, addr3, addr4);
                addr = c.V1;
                c.V1 = c.V1 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3, c.V1, addr);
                addr = c.V1;
                c.V1 = c.V1 & 4092u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 4092, c.V1, addr);
                mem.WriteU32(c.S0 + 4u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 4u, c.A1);
                uint addr5 = c.A1; uint addr6 = c.V1; c.A1 = addr5 + addr6; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, addr5, addr6);
                mem.WriteU32(c.S0 + 8u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 8u, c.A1);
            }
            // Restores RA, S1 and S0 from the frame and pops it. V0 still holds the 0 or 1 result.
            c.RA = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint addr7 = c.SP;
            c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, addr7);
        }
    }
}
