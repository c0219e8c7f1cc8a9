/*
 * Resets a fixed 128-byte state block in emulated memory or forwards the request to function
 * pointers, depending on the low three bits of the argument in A0. Modes 0, 3 and 5 take the reset
 * path: clear the block, run ResetCallback_spyro and three helpers, then write the block's header
 * from a helper result and two lookup tables. Modes 0 and 3 also call printf first. Every other
 * mode leaves the block alone and calls through pointers stored just below it. S0, S1 and RA are
 * saved on a 32-byte frame and restored on the single exit, and V0 carries the return value.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ResetGraph_spyro(CpuContext c, IMemory m)
    {
        // The cast throws if an IMemory other than PSMemory is passed.
        PSMemory mem = (PSMemory)m;
        // S0, S1 and RA sit at frame offsets 16, 20 and 24, and the epilogue reads the same
        // offsets, so the two must change together. Each PGXP call mirrors the register write just
        // before it into the precision tracker. That is why the old value is copied to a temporary
        // before the write.
        uint frame_1 = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, frame_1);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 keeps the mode argument across the calls below, since A0 is reloaded for each call.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        uint t1_1 = c.S1;
        c.V1 = c.S1 & 7u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, 7, c.V1, t1_1);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // By low three bits: 3 resets with printf; 0 also does, via V1 < 4 and V1 == 0; 5 resets
        // without printf; 1, 2, 4, 6 and 7 take the pointer path. For example, 11 masks to 3, so
        // it prints and resets.
        bool fullReset = true;
        bool announce = true;
        if (c.V1 != c.V0)
        {
            uint t2_3 = c.V1;
            // The compare is signed, but V1 is at most 7 here, so it only splits 0–2 from 4–7.
            c.V0 = (int)c.V1 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, t2_3);
            if (c.V0 != 0)
            {
                fullReset = c.V1 == 0;
            }
            else
            {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                fullReset = c.V1 == c.V0;
                announce = false;
            }
        }
        if (fullReset)
        {
            if (announce)
            {
                // printf gets an address in A0 and two in A1 and A2. The A2 address is the same
                // block address S0 gets below.
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t4_7 = c.A0;
                c.A0 = c.A0 + 5800u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 5800, c.A0, t4_7);
                c.A1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint t5_9 = c.A1;
                c.A1 = c.A1 - 6072u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -6072, c.A1, t5_9);
                c.A2 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                uint t6_11 = c.A2;
                c.A2 = c.A2 - 6000u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -6000, c.A2, t6_11);
                // RA is set to the emulated return address before each call to match the emulated
                // call site. The saved RA is reloaded from the stack before returning.
                c.RA = 2147857588u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                printf(c, m);
            }
            // S0 holds the block address for the rest of this path. The first helper call gets it
            // with 0 and 128. The two later calls get offsets 16 and 108, with lengths 92 and 20
            // and -1 as the second argument. Together they span the whole block: 16 + 92 = 108,
            // and 108 + 20 = 128.
            c.S0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint t0_16 = c.S0;
            c.S0 = c.S0 - 6000u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -6000, c.S0, t0_16);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147857612u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005E4AC(c, m);
            c.RA = 2147857620u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ResetCallback_spyro(c, m);
            // The word 8 bytes below the block is masked to its low 24 bits (0xFF0000 | 0xFFFF)
            // and passed to func_8005E4D8. The other branch reads the same word as a pointer.
            c.V0 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 6008u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 6008u, c.A0);
            uint t0_29 = c.V0;
            c.V0 = c.V0 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, t0_29);
            uint v4_31 = c.A0;
            uint v3_31 = c.V0;
            c.A0 = v4_31 & v3_31;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, v4_31, v3_31);
            c.RA = 2147857644u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005E4D8(c, m);
            // func_8005DF8C gets the mode argument, and its V0 result drives the header writes
            // below.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147857652u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005DF8C(c, m);
            uint t0_39 = c.S0;
            c.A0 = c.S0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 16, c.A0, t0_39);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // The result's low byte goes to block offset 0, and 1 goes to offset 1. That byte
            // times 4 then indexes two word tables. For a result of 2 the offset is 8, so the
            // words at base minus 5864 and base minus 5844 are read. Their low halves are stored
            // at block offsets 4 and 6. A0 and A1 for the next helper call are already set and
            // nothing here overwrites them.
            mem.WriteU8(c.S0, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V0);
            uint t0_43 = c.V0;
            c.V0 = c.V0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, t0_43);
            uint t1_44 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t1_44);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU8(c.At - 5999u, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 5999u, c.V1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint v1_50 = c.At;
            uint v0_50 = c.V0;
            c.At = v1_50 + v0_50;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, v1_50, v0_50);
            c.V1 = mem.ReadU32(c.At - 5872u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At - 5872u, c.V1);
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU16(c.At - 5996u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At - 5996u, c.V1);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint v1_55 = c.At;
            uint v0_55 = c.V0;
            c.At = v1_55 + v0_55;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, v1_55, v0_55);
            c.V0 = mem.ReadU32(c.At - 5852u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At - 5852u, c.V0);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU16(c.At - 5994u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At - 5994u, c.V0);
            c.A2 = 92u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147857732u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005E4AC(c, m);
            uint t0_64 = c.S0;
            c.A0 = c.S0 + 108u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 108, c.A0, t0_64);
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147857748u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005E4AC(c, m);
            // V0 returns the stored header byte, reloaded from block offset 0.
            c.V0 = mem.ReadU8(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        }
        else
        {
            // Block offset 2 is read here. At 2 or more, the function pointer 4 bytes below the
            // block is called through the dispatcher with an address in A0 and the mode in A1.
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU8(c.V0 - 5998u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint t1_68 = c.V0;
            c.V0 = c.V0 < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, t1_68);
            if (c.V0 == 0)
            {
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t4_70 = c.A0;
                c.A0 = c.A0 + 5832u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 5832, c.A0, t4_70);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 6004u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6004u, c.V0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2147857812u;
                Dispatcher.Call(c, m, c.V0);
            }
            // This call happens for every pointer-path mode. The word 8 bytes below the block is
            // read as a pointer, and the function pointer at offset 52 of its target is called
            // with 1. V0 is whatever that call leaves.
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 6008u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6008u, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 52u, c.V0);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147857840u;
            Dispatcher.Call(c, m, c.V0);
        }
        // Saved registers come back from the frame offsets used in the prologue. SP is raised last
        // so that these reads still address the frame.
        c.RA = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint v0_89 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, v0_89);
    }
}
