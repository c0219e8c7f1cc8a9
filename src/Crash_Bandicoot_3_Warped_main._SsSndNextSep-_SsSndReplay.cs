/*
 * Two routines update 176-byte records reached through a table of 32-bit base pointers that starts
 * at 0x8006D7F0 in emulated memory. Each takes the table slot from the low 16 bits of c.A0 and the
 * record number from the low 16 bits of c.A1, both sign-extended, and finds the record at base
 * pointer + record number * 176. _SsSndNextSep sets bytes 32 and 20, clears byte 33, copies the
 * word at offset 4 into offset 0 and rewrites flag bits in the word at offset 152. _SsSndReplay
 * only sets byte 20 and clears one bit of that word. Both work only through the emulated registers
 * and memory, and with Pgxp.CpuTracking on each step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{

    /// <summary>
    /// Resets one record: marks bytes 32 and 20, clears byte 33, reloads word 0 from word 4, clears
    /// bits 0x30E of the flag word at 152 and then sets its bit 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsSndNextSep(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory, since byte and word access
        // below goes through PSMemory.
        var ram = (PSMemory)m;
        ulong tmp64;
        uint tmp32;
        // Shift left 16, then arithmetic shift right 14, sign-extends the low half of A0 and
        // multiplies it by 4, one 4-byte slot per index: 3 gives 12, 0xFFFF gives -4.
        tmp32 = c.A0;
        c.A0 = c.A0 << 16;
        // With tracking on, PgxpCpu gets the same operation with MIPS register numbers (2 is v0, 3
        // v1, 4 a0, 5 a1, 6 a2, 7 a3, 8 t0) and the new and old values, so its shadow state
        // follows each register write.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 4, 16, c.A0, tmp32);
        }
        // 0x80070000 minus 10256 (0x2810) gives the table start, 0x8006D7F0.
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        tmp32 = c.V0;
        c.V0 = c.V0 - 10256u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, unchecked(unchecked((short)-10256)), c.V0, tmp32);
        }
        tmp32 = c.A0;
        c.A0 = unchecked((uint)(((int)c.A0) >> 14));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 4, 14, c.A0, tmp32);
        }
        // A0 now holds the slot address; index 3 gives 0x8006D7FC.
        tmp32 = c.A0;
        tmp64 = (ulong)c.V0;
        c.A0 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 2, c.A0, tmp32, (uint)(tmp64));
        }
        // Same shift pair by 16 sign-extends the record number: 0x0002 stays 2, 0xFFFF becomes -1.
        tmp32 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 5, 16, c.A1, tmp32);
        }
        tmp32 = c.A1;
        c.A1 = unchecked((uint)(((int)c.A1) >> 16));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(5, 5, 16, c.A1, tmp32);
        }
        // Builds A2 = 176 * A1 from shifts: 2A+A = 3A, shifted by 2 gives 12A, minus A gives 11A,
        // shifted by 4 gives 176A, so record 2 sits at byte 352.
        tmp32 = c.A1;
        c.A2 = c.A1 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(6, 5, 1, c.A2, tmp32);
        }
        tmp32 = c.A2;
        tmp64 = (ulong)c.A1;
        c.A2 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(6, 6, 5, c.A2, tmp32, (uint)(tmp64));
        }
        tmp32 = c.A2;
        c.A2 = c.A2 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(6, 6, 2, c.A2, tmp32);
        }
        tmp32 = c.A2;
        tmp64 = (ulong)c.A1;
        c.A2 = tmp32 - (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(6, 6, 5, c.A2, tmp32, (uint)(tmp64));
        }
        tmp32 = c.A2;
        c.A2 = c.A2 << 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(6, 6, 4, c.A2, tmp32);
        }
        // A3 becomes the record address and is kept for the byte stores and the word copy below;
        // it is not recomputed later.
        c.A3 = ram.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, c.A0, c.A3);
        }
        // T0 holds 1 for both flag bytes, at offsets 32 and 20.
        c.T0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(8, c.T0);
        }
        tmp32 = c.A3;
        tmp64 = (ulong)c.A2;
        c.A3 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(7, 7, 6, c.A3, tmp32, (uint)(tmp64));
        }
        // Byte stores report InvalidateMem to PgxpCpu, not Sw, so no tracked value is kept for
        // those bytes.
        ram.WriteU8(c.A3 + 32u, (byte)(c.T0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A3 + 32u, c.T0);
        }
        ram.WriteU8(c.A3 + 33u, (byte)(0u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A3 + 33u, 0u);
        }
        // The base pointer is re-read from the slot before each update of the flag word, and each
        // update is a separate read, mask and write of the word at offset 152.
        c.V1 = ram.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0, c.V1);
        }
        tmp32 = c.A2;
        tmp64 = (ulong)c.V1;
        c.V1 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 6, 3, c.V1, tmp32, (uint)(tmp64));
        }
        c.V0 = ram.ReadU32(c.V1 + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
        }
        // 0xFFFFFEFF clears only bit 8 (0x100).
        c.A1 = 4294967039u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        tmp32 = c.V0;
        tmp64 = (ulong)c.A1;
        c.V0 = tmp32 & (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 5, c.V0, tmp32, (uint)(tmp64));
        }
        ram.WriteU32(c.V1 + 152u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 + 152u, c.V0);
        }
        c.V1 = ram.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0, c.V1);
        }
        tmp32 = c.A2;
        tmp64 = (ulong)c.V1;
        c.V1 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 6, 3, c.V1, tmp32, (uint)(tmp64));
        }
        c.V0 = ram.ReadU32(c.V1 + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
        }
        // 0xFFFFFFF7 clears only bit 3 (0x8).
        c.A1 = 4294967287u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        tmp32 = c.V0;
        tmp64 = (ulong)c.A1;
        c.V0 = tmp32 & (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 5, c.V0, tmp32, (uint)(tmp64));
        }
        ram.WriteU32(c.V1 + 152u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 + 152u, c.V0);
        }
        c.V1 = ram.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0, c.V1);
        }
        tmp32 = c.A2;
        tmp64 = (ulong)c.V1;
        c.V1 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 6, 3, c.V1, tmp32, (uint)(tmp64));
        }
        c.V0 = ram.ReadU32(c.V1 + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
        }
        // 0xFFFFFFFD clears only bit 1 (0x2).
        c.A1 = 4294967293u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        tmp32 = c.V0;
        tmp64 = (ulong)c.A1;
        c.V0 = tmp32 & (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 5, c.V0, tmp32, (uint)(tmp64));
        }
        ram.WriteU32(c.V1 + 152u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 + 152u, c.V0);
        }
        c.V1 = ram.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0, c.V1);
        }
        tmp32 = c.A2;
        tmp64 = (ulong)c.V1;
        c.V1 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 6, 3, c.V1, tmp32, (uint)(tmp64));
        }
        c.V0 = ram.ReadU32(c.V1 + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
        }
        // 0xFFFFFFFB clears only bit 2 (0x4).
        c.A1 = 4294967291u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        tmp32 = c.V0;
        tmp64 = (ulong)c.A1;
        c.V0 = tmp32 & (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 5, c.V0, tmp32, (uint)(tmp64));
        }
        ram.WriteU32(c.V1 + 152u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 + 152u, c.V0);
        }
        c.V1 = ram.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0, c.V1);
        }
        tmp32 = c.A2;
        tmp64 = (ulong)c.V1;
        c.V1 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 6, 3, c.V1, tmp32, (uint)(tmp64));
        }
        c.V0 = ram.ReadU32(c.V1 + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
        }
        // 0xFFFFFDFF clears only bit 9 (0x200); with the four masks before it, bits 0x30E are now
        // off.
        c.A1 = 4294966783u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        tmp32 = c.V0;
        tmp64 = (ulong)c.A1;
        c.V0 = tmp32 & (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 5, c.V0, tmp32, (uint)(tmp64));
        }
        ram.WriteU32(c.V1 + 152u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 + 152u, c.V0);
        }
        // The word at offset 4 is read into V0 first and written to offset 0 after the byte store
        // at 20, through the A3 address found earlier.
        c.V0 = ram.ReadU32(c.A3 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A3 + 4u, c.V0);
        }
        ram.WriteU8(c.A3 + 20u, (byte)(c.T0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A3 + 20u, c.T0);
        }
        ram.WriteU32(c.A3, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A3, c.V0);
        }
        // Bit 0 is set last, after all the clears, so the word ends with bit 0 on and bits 1, 2,
        // 3, 8 and 9 off whatever it held before.
        c.V0 = ram.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A0, c.V0);
        }
        tmp32 = c.A2;
        tmp64 = (ulong)c.V0;
        c.A2 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(6, 6, 2, c.A2, tmp32, (uint)(tmp64));
        }
        c.V0 = ram.ReadU32(c.A2 + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A2 + 152u, c.V0);
        }
        tmp32 = c.V0;
        c.V0 = c.V0 | unchecked(0u + 1u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(2, 2, unchecked((ushort)1), c.V0, tmp32);
        }
        ram.WriteU32(c.A2 + 152u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A2 + 152u, c.V0);
        }
        // Leaves A0 at the slot address, A2 at the record address, A3 at the record address and V0
        // at the final flag word.
        return;
    }

    /// <summary>
    /// Marks one record by setting byte 20 to 1 and clearing bit 3 (0x8) of its flag word at 152,
    /// the same bit _SsSndNextSep clears.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsSndReplay(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        ulong tmp64;
        uint tmp32;
        tmp32 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 4, 16, c.A0, tmp32);
        }
        // Same table start as above: 0x80070000 - 0x2810 = 0x8006D7F0.
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        tmp32 = c.V0;
        c.V0 = c.V0 - 10256u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, unchecked(unchecked((short)-10256)), c.V0, tmp32);
        }
        tmp32 = c.A0;
        c.A0 = unchecked((uint)(((int)c.A0) >> 14));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 4, 14, c.A0, tmp32);
        }
        tmp32 = c.A0;
        tmp64 = (ulong)c.V0;
        c.A0 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 2, c.A0, tmp32, (uint)(tmp64));
        }
        tmp32 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 5, 16, c.A1, tmp32);
        }
        tmp32 = c.A1;
        c.A1 = unchecked((uint)(((int)c.A1) >> 16));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(5, 5, 16, c.A1, tmp32);
        }
        // The 176 * record product is built in V0 here, which frees A1 to hold the constant 1
        // after this.
        tmp32 = c.A1;
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 5, 1, c.V0, tmp32);
        }
        tmp32 = c.V0;
        tmp64 = (ulong)c.A1;
        c.V0 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 5, c.V0, tmp32, (uint)(tmp64));
        }
        tmp32 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, tmp32);
        }
        tmp32 = c.V0;
        tmp64 = (ulong)c.A1;
        c.V0 = tmp32 - (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 5, c.V0, tmp32, (uint)(tmp64));
        }
        tmp32 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 4, c.V0, tmp32);
        }
        // V1 becomes base pointer + offset, the record address used for the byte store at 20.
        c.V1 = ram.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0, c.V1);
        }
        c.A1 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        tmp32 = c.V1;
        tmp64 = (ulong)c.V0;
        c.V1 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, tmp32, (uint)(tmp64));
        }
        ram.WriteU8(c.V1 + 20u, (byte)(c.A1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1 + 20u, c.A1);
        }
        // The base pointer is loaded again and V0 turns into the record address for the flag-word
        // update.
        c.V1 = ram.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0, c.V1);
        }
        tmp32 = c.V0;
        tmp64 = (ulong)c.V1;
        c.V0 = tmp32 + (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, tmp32, (uint)(tmp64));
        }
        c.V1 = ram.ReadU32(c.V0 + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V0 + 152u, c.V1);
        }
        // 0xFFFFFFF7 clears bit 3 and keeps all other bits of the word at offset 152.
        c.A0 = 4294967287u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }
        tmp32 = c.V1;
        tmp64 = (ulong)c.A0;
        c.V1 = tmp32 & (uint)(tmp64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(3, 3, 4, c.V1, tmp32, (uint)(tmp64));
        }
        ram.WriteU32(c.V0 + 152u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.V0 + 152u, c.V1);
        }
        // Leaves V0 at the record address, V1 at the updated flag word and A1 at 1.
        return;
    }
}
