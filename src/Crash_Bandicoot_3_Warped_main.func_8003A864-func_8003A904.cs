/*
 * Copies 16-bit values in guest memory, with register T6 as the source pointer and S1 as the
 * destination pointer. The fixed-size variants fill a block that ends just below S1. The lowest
 * slot of that block gets whatever S2 already holds, and the remaining slots get the halfwords
 * that end just below T6. func_8003A904 instead walks forward from T6 and S1 for a count held in
 * At. When Pgxp.CpuTracking is on, each load, store and add is also reported to PgxpCpu, together
 * with the MIPS register number of the context field involved.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Has an empty body, so the context and memory are left unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A864(CpuContext c, IMemory m)
    {
    }
    /// <summary>
    /// Handles a single slot: the low 16 bits of S2 are stored at S1-2, and nothing is read from
    /// T6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A884(CpuContext c, IMemory m)
    {
        PSMemory mem_ = (PSMemory)m;
        {
            uint base_value = c.S1;
            uint computed_address = unchecked(base_value - 2u);
            mem_.WriteU16(computed_address, (ushort)c.S2);
            if (Pgxp.CpuTracking)
            {
                // 18 and 19 are the MIPS register numbers of S2 and S3, which tells the tracker
                // which register the stored value came from.
                PgxpCpu.Sh(18, computed_address, c.S2);
            }
        }
    }
    /// <summary>
    /// Handles two slots: S1-4 receives the incoming S2, and S1-2 receives the halfword at T6-2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A8A4(CpuContext c, IMemory m)
    {
        PSMemory mem_ = (PSMemory)m;
        {
            uint base_value = c.T6;
            uint computed_address = unchecked(base_value - 2u);
            // S3 is loaded before the S2 store, so if the two regions overlap, this read sees
            // memory as it was before any of this call's stores.
            c.S3 = mem_.ReadU16(computed_address);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(19, computed_address, c.S3);
            }
        }
        {
            uint base_value = c.S1;
            uint computed_address = unchecked(base_value - 4u);
            mem_.WriteU16(computed_address, (ushort)c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(18, computed_address, c.S2);
            }
        }
        {
            uint base_value = c.S1;
            uint computed_address = unchecked(base_value - 2u);
            mem_.WriteU16(computed_address, (ushort)c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(19, computed_address, c.S3);
            }
        }
    }
    /// <summary>
    /// Handles three slots. Example with S1=0x100 and T6=0x200: 0xFA receives S2, 0xFC receives the
    /// value at 0x1FC, and 0xFE receives the value at 0x1FE.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A8C4(CpuContext c, IMemory m)
    {
        PSMemory mem_ = (PSMemory)m;
        {
            uint base_value = c.T6;
            uint computed_address = unchecked(base_value - 4u);
            c.S3 = mem_.ReadU16(computed_address);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(19, computed_address, c.S3);
            }
        }
        {
            uint base_value = c.S1;
            uint computed_address = unchecked(base_value - 6u);
            mem_.WriteU16(computed_address, (ushort)c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(18, computed_address, c.S2);
            }
        }
        {
            uint base_value = c.T6;
            uint computed_address = unchecked(base_value - 2u);
            // S2 can only be reused for the next load because its incoming value has already been
            // written to S1-6 above.
            c.S2 = mem_.ReadU16(computed_address);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(18, computed_address, c.S2);
            }
        }
        {
            uint base_value = c.S1;
            uint computed_address = unchecked(base_value - 4u);
            mem_.WriteU16(computed_address, (ushort)c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(19, computed_address, c.S3);
            }
        }
        {
            uint base_value = c.S1;
            uint computed_address = unchecked(base_value - 2u);
            mem_.WriteU16(computed_address, (ushort)c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(18, computed_address, c.S2);
            }
        }
    }
    /// <summary>
    /// Handles four slots: S1-8 receives S2, then S1-6, S1-4 and S1-2 receive the halfwords at
    /// T6-6, T6-4 and T6-2, with S2 and S3 taking turns as holding registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A8E4(CpuContext c, IMemory m)
    {
        PSMemory mem_ = (PSMemory)m;
        {
            uint base_value = c.T6;
            uint computed_address = unchecked(base_value - 6u);
            c.S3 = mem_.ReadU16(computed_address);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(19, computed_address, c.S3);
            }
        }
        {
            uint base_value = c.S1;
            uint computed_address = unchecked(base_value - 8u);
            mem_.WriteU16(computed_address, (ushort)c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(18, computed_address, c.S2);
            }
        }
        {
            uint base_value = c.T6;
            uint computed_address = unchecked(base_value - 4u);
            c.S2 = mem_.ReadU16(computed_address);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(18, computed_address, c.S2);
            }
        }
        {
            uint base_value = c.S1;
            uint computed_address = unchecked(base_value - 6u);
            mem_.WriteU16(computed_address, (ushort)c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(19, computed_address, c.S3);
            }
        }
        {
            uint base_value = c.T6;
            uint computed_address = unchecked(base_value - 2u);
            c.S3 = mem_.ReadU16(computed_address);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(19, computed_address, c.S3);
            }
        }
        {
            uint base_value = c.S1;
            uint computed_address = unchecked(base_value - 4u);
            mem_.WriteU16(computed_address, (ushort)c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(18, computed_address, c.S2);
            }
        }
        {
            uint base_value = c.S1;
            uint computed_address = unchecked(base_value - 2u);
            mem_.WriteU16(computed_address, (ushort)c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(19, computed_address, c.S3);
            }
        }
    }
    /// <summary>
    /// Copies At halfwords forward from T6 to S1. Afterwards both pointers sit just past the last
    /// halfword copied, and At is 0xFFFFFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A904(CpuContext c, IMemory m)
    {
        PSMemory mem_ = (PSMemory)m;
        {
            // Example: At=3 becomes 2 here, and the loop then copies while At is 2, 1 and 0, so
            // three halfwords move. A starting At of 0 wraps to 0xFFFFFFFF, and the loop then runs
            // 2^32 times.
            uint input = c.At;
            c.At = c.At - 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(1, 1, -1, c.At, input);
            }
        }
        while (true)
        {
            // Polling on every pass lets pending interrupts be serviced during a long copy.
            Interrupts.Poll(c, m);
            c.A3 = mem_.ReadU16(c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(7, c.T6, c.A3);
            }
            {
                uint input = c.T6;
                c.T6 = c.T6 + 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(14, 14, 2, c.T6, input);
                }
            }
            mem_.WriteU16(c.S1, (ushort)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(7, c.S1, c.A3);
            }
            {
                uint input = c.S1;
                c.S1 = c.S1 + 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, 2, c.S1, input);
                }
            }
            // The zero test comes after the store, so each pass copies one halfword before the
            // count is checked.
            if (c.At == 0u)
            {
                break;
            }
            {
                uint input = c.At;
                c.At = c.At - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(1, 1, -1, c.At, input);
                }
            }
            continue;
        }
        {
            // This decrement runs after the break, so At goes from 0 to 0xFFFFFFFF.
            uint input = c.At;
            c.At = c.At - 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(1, 1, -1, c.At, input);
            }
        }
    }
}
