/*
 * Advances a state machine held in a guest-memory record whose address arrives in A0, reading one
 * source block through the pointer at record+0x3C on each call. The state byte at +0x46 picks the
 * work. State 2 stores big-endian 16-bit values into a halfword array. State 3 unpacks bytes into
 * 5-byte records. State 4 fills 8-byte table entries with variable-length data spread across
 * several calls, tracked by the item index at +0x47 and the owed-byte count at +0x48. States 2 and
 * 3 return 1 in V0 once their item limit is reached and 0 before that; unhandled states return 1
 * at once; state 4 returns 0 on every path.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// The record pointer is copied into A1 and stays there for the whole call, which frees A0 to
    /// serve as scratch space and later as the copy-loop counter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80064300(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        // State byte: 3 jumps straight to its handler. The signed test against 4 splits the rest
        // so that 2 is checked only below 4 and 4 only at or above it.
        c.V1 = ram.ReadU8(c.A1 + 0x00000046u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x00000003u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            uint __rlhs_950 = c.V1; c.V0 = (int)c.V1 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)4), c.V0, __rlhs_950);
            goto L_800643A0;
        }
        uint __rlhs_951 = c.V1; c.V0 = (int)c.V1 < 4 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)4), c.V0, __rlhs_951);
        if (c.V0 == 0)
        {
            c.V0 = 0x00000002u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 0x00000002u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_800643A4;
            }
            c.V0 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // States 0 and 1 end here, returning 1 without writing memory.
            return;
        }
        c.V0 = 0x00000004u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.V0 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_80064C9C;
        }
        c.V0 = 0x00000001u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // States 5 and above end here, returning 1 without writing memory.
        return;
// State 2: source bytes 4 and 5 are joined big-endian (0x12 and 0x34 give 0x1234) and stored as a
// halfword at the base pointer from +0x00 plus index*2.
L_800643A4:
        c.A0 = ram.ReadU8(c.A1 + 0x00000047u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = ram.ReadU32(c.A1 + 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x00000000u, c.V0);
        c.V1 = ram.ReadU32(c.A1 + 0x0000003Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0x0000003Cu, c.V1);
        uint __rlhs_952 = c.A0; c.A0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, __rlhs_952);
        uint __rlhs_953 = c.A0; uint __rlhs_954 = c.V0; c.A0 = __rlhs_953 + __rlhs_954;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __rlhs_953, __rlhs_954);
        c.V0 = ram.ReadU8(c.V1 + 0x00000004u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = ram.ReadU8(c.V1 + 0x00000005u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint __rlhs_955 = c.V0; c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, __rlhs_955);
        uint __rlhs_956 = c.V1; uint __rlhs_957 = c.V0; c.V1 = __rlhs_956 + __rlhs_957;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __rlhs_956, __rlhs_957);
        ram.WriteU16(c.A0, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0, c.V1);
        // The index is incremented as a byte, so 255 wraps to 0 before the compare. The limit for
        // this phase is the byte at +0xE3.
        c.V0 = ram.ReadU8(c.A1 + 0x00000047u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = ram.ReadU8(c.A1 + 0x000000E3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint __rlhs_958 = c.V0; c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __rlhs_958);
        ram.WriteU8(c.A1 + 0x00000047u, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000047u, c.V0);
        uint __rlhs_959 = c.V0; c.V0 = c.V0 & 0x000000FFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, __rlhs_959);
        uint __rlhs_960 = c.V0; uint __rlhs_961 = c.V1; c.V0 = __rlhs_960 < __rlhs_961 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, __rlhs_960, __rlhs_961);
        // With a limit of 3, indices 0 and 1 return 0 after storing. Index 2 reaches 3, so the
        // index is reset to 0 and the common exit returns 1.
        if (c.V0 != 0)
        {
            c.V0 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        else
        {
            c.V0 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            ram.WriteU8(c.A1 + 0x00000047u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000047u, c.V0);
        }
        goto L_80064AA4;
// State 3: each item is a 5-byte record at the pointer from +0x04 plus index*5, computed as index
// shifted left by 2 plus the index. Index 3 therefore writes at offset 15.
L_800643A0:
        c.V1 = ram.ReadU8(c.A1 + 0x00000047u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A0 = ram.ReadU32(c.A1 + 0x0000003Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x0000003Cu, c.A0);
        uint __rlhs_962 = c.V1; c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __rlhs_962);
        uint __rlhs_963 = c.V0; uint __rlhs_964 = c.V1; c.V0 = __rlhs_963 + __rlhs_964;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __rlhs_963, __rlhs_964);
        c.V1 = ram.ReadU32(c.A1 + 0x00000004u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0x00000004u, c.V1);
        c.A0 = ram.ReadU8(c.A0 + 0x00000004u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        uint __rlhs_965 = c.V1; uint __rlhs_966 = c.V0; c.V1 = __rlhs_965 + __rlhs_966;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __rlhs_965, __rlhs_966);
        // Record layout: byte 0 is source byte 4; byte 1 is the low seven bits of source byte 5;
        // bytes 2 and 3 are source bytes 6 and 7; byte 4 is the top bit of source byte 5.
        ram.WriteU8(c.V1, (byte)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.A0);
        // The source pointer is fetched again from +0x3C before each byte, so every read uses the
        // value stored there at that moment.
        c.V0 = ram.ReadU32(c.A1 + 0x0000003Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x0000003Cu, c.V0);
        c.V0 = ram.ReadU8(c.V0 + 0x00000005u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint __rlhs_967 = c.V0; c.V0 = c.V0 & 0x0000007Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)127), c.V0, __rlhs_967);
        ram.WriteU8(c.V1 + 0x00000001u, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x00000001u, c.V0);
        c.V0 = ram.ReadU32(c.A1 + 0x0000003Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x0000003Cu, c.V0);
        c.V0 = ram.ReadU8(c.V0 + 0x00000006u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        ram.WriteU8(c.V1 + 0x00000002u, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x00000002u, c.V0);
        c.V0 = ram.ReadU32(c.A1 + 0x0000003Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x0000003Cu, c.V0);
        c.V0 = ram.ReadU8(c.V0 + 0x00000007u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        ram.WriteU8(c.V1 + 0x00000003u, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x00000003u, c.V0);
        c.V0 = ram.ReadU32(c.A1 + 0x0000003Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x0000003Cu, c.V0);
        c.V0 = ram.ReadU8(c.V0 + 0x00000005u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // The source byte is zero-extended, so an arithmetic shift by 7 leaves 0 or 1: 0x85 gives
        // 1 and 0x05 gives 0.
        uint __rlhs_968 = c.V0; c.V0 = (uint)((int)c.V0 >> 7);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, __rlhs_968);
        ram.WriteU8(c.V1 + 0x00000004u, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x00000004u, c.V0);
        // This is the same completion test as state 2, but against the limit at +0xE9. On
        // completion the index and the owed count at +0x48 are both cleared before 1 is returned.
        c.V0 = ram.ReadU8(c.A1 + 0x00000047u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = ram.ReadU8(c.A1 + 0x000000E9u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint __rlhs_969 = c.V0; c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __rlhs_969);
        ram.WriteU8(c.A1 + 0x00000047u, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000047u, c.V0);
        uint __rlhs_970 = c.V0; c.V0 = c.V0 & 0x000000FFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, __rlhs_970);
        uint __rlhs_971 = c.V0; uint __rlhs_972 = c.V1; c.V0 = __rlhs_971 < __rlhs_972 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, __rlhs_971, __rlhs_972);
        if (c.V0 != 0)
        {
            c.V0 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        else
        {
            c.V0 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            ram.WriteU8(c.A1 + 0x00000047u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000047u, c.V0);
            ram.WriteU8(c.A1 + 0x00000048u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000048u, c.V0);
        }
        goto L_80064AA4;
// State 4: the entry is at index*8 in the table whose pointer is at +0x08. Each entry holds a
// length byte at offset 0 and a data pointer at offset 4. The byte at +0x48 counts the data bytes
// still owed to the current entry.
L_80064C9C:
        c.V0 = ram.ReadU8(c.A1 + 0x00000047u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = ram.ReadU32(c.A1 + 0x00000008u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0x00000008u, c.V1);
        c.A0 = ram.ReadU8(c.A1 + 0x00000048u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        uint __rlhs_973 = c.V0; c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, __rlhs_973);
        // A nonzero owed count means an entry begun on an earlier call is continued. Copying
        // resumes at source byte 2, and A0 is set to 5, so up to six bytes are taken.
        if (c.A0 != 0)
        {
            uint __rlhs_974 = c.V1; uint __rlhs_975 = c.V0; c.A3 = __rlhs_974 + __rlhs_975;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 3, 2, c.A3, __rlhs_974, __rlhs_975);
            c.V0 = ram.ReadU32(c.A1 + 0x0000003Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x0000003Cu, c.V0);
            c.A0 = 0x00000006u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint __rlhs_986 = c.V0; c.A2 = c.V0 + 0x00000002u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)2), c.A2, __rlhs_986);
            uint __rlhs_987 = c.A0; c.A0 = c.A0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __rlhs_987);
        }
        else
        {
            // A zero count starts a new entry: source byte 4 becomes both the entry length and the
            // owed count, and data starts at source byte 5. A0 is 3, decremented to 2, so up to
            // three bytes are taken.
            uint __rlhs_976 = c.V1; uint __rlhs_977 = c.V0; c.A3 = __rlhs_976 + __rlhs_977;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 3, 2, c.A3, __rlhs_976, __rlhs_977);
            c.V0 = ram.ReadU32(c.A1 + 0x0000003Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x0000003Cu, c.V0);
            c.V0 = ram.ReadU8(c.V0 + 0x00000004u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = 0x00000003u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            ram.WriteU8(c.A1 + 0x00000048u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000048u, c.V0);
            ram.WriteU8(c.A3, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.V0);
            c.V0 = ram.ReadU32(c.A1 + 0x0000003Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x0000003Cu, c.V0);
            c.V1 = ram.ReadU8(c.A1 + 0x00000047u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // Every entry after the first places its data directly after the previous entry's
            // data.
            if (c.V1 != 0)
            {
                uint __rlhs_978 = c.V0; c.A2 = c.V0 + 0x00000005u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)5), c.A2, __rlhs_978);
            }
            else
            {
                uint __rlhs_979 = c.V0; c.A2 = c.V0 + 0x00000005u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)5), c.A2, __rlhs_979);
                // The first entry's data starts just past the table, whose size is the entry count
                // at +0xEA times 8. With 4 entries, data begins at table+32.
                c.V0 = ram.ReadU8(c.A1 + 0x000000EAu);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = ram.ReadU32(c.A1 + 0x00000008u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0x00000008u, c.V1);
                uint __rlhs_980 = c.V0; c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, __rlhs_980);
                goto L_800645F4;
            }
            c.V0 = ram.ReadU8(c.A3 + 0xFFFFFFF8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = ram.ReadU32(c.A3 + 0xFFFFFFFCu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 0xFFFFFFFCu, c.V1);
            // The previous length is rounded up to a multiple of 4 and added to the previous data
            // pointer. A length of 5 gives 8, so a previous pointer of 0x100 puts this entry's
            // data at 0x108.
            uint __rlhs_981 = c.V0; c.V0 = c.V0 + 0x00000003u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3), c.V0, __rlhs_981);
            uint __rlhs_982 = c.V0; c.V0 = c.V0 & 0x000001FCu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)508), c.V0, __rlhs_982);
L_800645F4:
            uint __rlhs_983 = c.V1; uint __rlhs_984 = c.V0; c.V1 = __rlhs_983 + __rlhs_984;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __rlhs_983, __rlhs_984);
            // The data pointer is written both into the entry and into the word at 0x80031F20,
            // which the copy loop below uses as its write cursor.
            ram.WriteU32(c.A3 + 0x00000004u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 0x00000004u, c.V1);
            c.At = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At + 0x00001F20u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 0x00001F20u, c.V1);
            uint __rlhs_985 = c.A0; c.A0 = c.A0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __rlhs_985);
        }
        c.V0 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // On both paths above A0 is 5 or 2 at this point, so the loop is entered.
        if (c.A0 != c.V0)
        {
            c.A3 = 0x80030000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            uint __rlhs_988 = c.A3; c.A3 = c.A3 + 0x00001F20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)7968), c.A3, __rlhs_988);
            c.T0 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
// Each pass first checks the owed count; if it is zero the entry is finished. Otherwise one source
// byte is written at the cursor, the cursor word at 0x80031F20 advances, and the count drops by
// one. The loop stops once A0 reaches -1: starting from 2 it copies source bytes 5, 6 and 7.
L_80064708:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = ram.ReadU8(c.A1 + 0x00000048u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                uint __rlhs_989 = c.A0; c.A0 = c.A0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __rlhs_989);
                goto L_80064AA0;
            }
            uint __rlhs_990 = c.A0; c.A0 = c.A0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __rlhs_990);
            c.V0 = ram.ReadU32(c.A3 + 0x00000000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x00000000u, c.V0);
            c.V1 = ram.ReadU8(c.A2 + 0x00000000u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint __rlhs_991 = c.A2; c.A2 = c.A2 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)1), c.A2, __rlhs_991);
            ram.WriteU8(c.V0, (byte)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
            uint __rlhs_992 = c.V0; c.V0 = c.V0 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __rlhs_992);
            ram.WriteU32(c.A3 + 0x00000000u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 0x00000000u, c.V0);
            c.V0 = ram.ReadU8(c.A1 + 0x00000048u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __rlhs_993 = c.V0; c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, __rlhs_993);
            if (c.A0 == c.T0)
            {
                ram.WriteU8(c.A1 + 0x00000048u, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000048u, c.V0);
                goto L_80064858;
            }
            ram.WriteU8(c.A1 + 0x00000048u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000048u, c.V0);
            goto L_80064708;
        }
// If the source bytes run out while the count is still above zero, the entry continues on the next
// call and 0 is returned. A count of exactly zero finishes the entry.
L_80064858:
        c.V0 = ram.ReadU8(c.A1 + 0x00000048u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0)
        {
            goto L_80064AA0;
        }
L_800647B0:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = 0x00000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        return;
// Finished entry: the index advances with byte wraparound and is compared with the entry count at
// +0xEA.
L_80064AA0:
        c.V0 = ram.ReadU8(c.A1 + 0x00000047u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = ram.ReadU8(c.A1 + 0x000000EAu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint __rlhs_994 = c.V0; c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __rlhs_994);
        ram.WriteU8(c.A1 + 0x00000047u, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000047u, c.V0);
        uint __rlhs_995 = c.V0; c.V0 = c.V0 & 0x000000FFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, __rlhs_995);
        uint __rlhs_996 = c.V0; uint __rlhs_997 = c.V1; c.V0 = __rlhs_996 < __rlhs_997 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, __rlhs_996, __rlhs_997);
        // More entries remain: the owed count is cleared so the next call starts a new entry, and
        // 0 is returned.
        if (c.V0 != 0)
        {
            c.V0 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            // Last entry done: +0x49 is set to 6 and the state byte to 0xFE. The state byte then
            // matches no handled state, so a later call returns 1 at once; this call returns 0.
            c.V0 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.V1 = 0x00000006u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ram.WriteU8(c.A1 + 0x00000049u, (byte)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000049u, c.V1);
            c.V1 = 0x000000FEu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ram.WriteU8(c.A1 + 0x00000046u, (byte)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000046u, c.V1);
            return;
        }
        ram.WriteU8(c.A1 + 0x00000048u, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000048u, c.V0);
        goto L_800647B0;
// Common exit for states 2 and 3 after their final item, returning 1.
L_80064AA4:
        c.V0 = 0x00000001u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
}
