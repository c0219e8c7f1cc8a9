/*
 * Works on emulated PlayStation CPU registers held in CpuContext and on PSMemory, and most steps
 * repeat their effect to PgxpCpu when Pgxp.CpuTracking is set. The largest routine, func_8003FA9C,
 * turns a depth into a slot of a table based at FP. It darkens or fades three colors from the
 * GTE's screen Z values into the words at V1+292..300. Unless all three end up zero, it writes a
 * 40-byte packet at S7 and links it into that slot. The other routines fill those same color
 * words, build a shorter 20-byte packet at S7, or chain calls. Data passes only through registers
 * and memory, so each routine needs its caller to have set V1, S7, FP, SP and whatever other
 * registers it reads.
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
    /// <summary>
    /// Copies the stack words at SP+84, SP+88 and SP+92 into the color words at V1+292, 296 and
    /// 300, and leaves them in T8, T9 and A0 as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003FA80(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless m is a PSMemory, and every routine here
        // makes the same cast.
        var mem = (PSMemory)m;
        // The Pgxp calls pass the MIPS register number (24 = T8, 25 = T9, 4 = A0) with the address
        // and value, so the tracker follows the same move.
        c.T8 = mem.ReadU32(c.SP + 84u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.SP + 84u, c.T8); }
        c.T9 = mem.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.SP + 88u, c.T9); }
        c.A0 = mem.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 92u, c.A0); }
        mem.WriteU32(c.V1 + 292u, c.T8); if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V1 + 292u, c.T8); }
        mem.WriteU32(c.V1 + 296u, c.T9); if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 296u, c.T9); }
        mem.WriteU32(c.V1 + 300u, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 300u, c.A0); }
    }

    /// <summary>
    /// Makes the same three stores as func_8003FA80, but loads only A0 from the stack, so T8 and T9
    /// must already hold the first two words on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003FA88(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = mem.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 92u, c.A0); }
        mem.WriteU32(c.V1 + 292u, c.T8); if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.V1 + 292u, c.T8); }
        mem.WriteU32(c.V1 + 296u, c.T9); if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.V1 + 296u, c.T9); }
        mem.WriteU32(c.V1 + 300u, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 300u, c.A0); }
    }

    /// <summary>
    /// Needs the GTE to hold screen Z in registers 17..19 and screen XY in 12..14 for three
    /// vertices, A2 to point just past three words to copy, S7 to point at free packet space, and
    /// T5..T7 to hold the vertex colors.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003FA9C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Slot offset = clamp(4 * (word at V1+240 - (word at V1+288 >> 17)), 0, 8188), added to
        // FP. Example: 1000 and 0x00400000 give 1000 - 32 = 968, and times 4 that is 3872, so V0 =
        // FP+3872. A difference of 3000 gives 12000, which is cut to 8188, the last of 2048
        // four-byte slots.
        c.V0 = mem.ReadU32(c.V1 + 288u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 288u, c.V0); }
        c.T8 = mem.ReadU32(c.V1 + 240u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V1 + 240u, c.T8); }
        { uint __src = c.V0; c.V0 = c.V0 >> 17; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 17, c.V0, __src); } }
        { uint __a = c.T8, __b = c.V0; c.V0 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 24, 2, c.V0, __a, __b); } }
        // A negative difference is still shifted and then forced to 0, so any negative difference
        // maps to slot 0.
        if ((int)(c.V0) >= 0)
        { uint __src = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __src); } }
        else
        { uint __src = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __src); } c.V0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
        { uint __imm = c.V0; c.T8 = c.V0 - 8188u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 2, (short)-8188, c.T8, __imm); } }
        // T8 is the offset minus 8188; when it is above zero, V0 is recomputed as FP+8188, which
        // caps the slot.
        if ((int)(c.T8) <= 0)
        { uint __a = c.V0, __b = c.FP; c.V0 = __a + __b; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 30, c.V0, __a, __b); } }
        else
        { uint __a = c.V0, __b = c.FP; c.V0 = __a + __b; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 30, c.V0, __a, __b); } { uint __src = c.FP; c.V0 = c.FP + 8188u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 30, (short)8188, c.V0, __src); } } }
        // The unmodified colors from T5, T6 and T7 are stored first, and each depth test below may
        // overwrite only its own word.
        mem.WriteU32(c.V1 + 292u, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.V1 + 292u, c.T5); }
        mem.WriteU32(c.V1 + 296u, c.T6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.V1 + 296u, c.T6); }
        mem.WriteU32(c.V1 + 300u, c.T7); if (Pgxp.CpuTracking) { PgxpCpu.Sw(15, c.V1 + 300u, c.T7); }
        // T9 = 2048 is the width of the fade band: after 3072 is subtracted from a Z, results
        // 1..2048 are faded and larger ones keep the stored color.
        c.T9 = 2048u; if (Pgxp.CpuTracking) { PgxpCpu.Const(25, c.T9); }
        // Reads the screen Z of the first two vertices here; the third, register 19, is read after
        // the first test, once A0 is free again.
        c.A0 = Gte.Read(17); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 17, c.A0); }
        c.A1 = Gte.Read(18); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(5, 18, c.A1); }
        { uint __imm = c.A0; c.A0 = c.A0 - 3072u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-3072, c.A0, __imm); } }
        // A Z at or below 3072 stores 0 for this vertex. For Z in 3073..5120, IR0 =
        // 2*(2048-(Z-3072)), and DPCS interpolates the color in register 6 toward the GTE far
        // color by IR0; the result is read from register 22. Example: Z = 4096 gives 2*(2048-1024)
        // = 2048. Z = 5120 gives IR0 = 0 and still runs DPCS. Above 5120 the subtraction is
        // negative and the earlier color stays.
        if ((int)(c.A0) <= 0)
        { mem.WriteU32(c.V1 + 292u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 292u, 0u); } }
        else
        { Gte.Write(22, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(22, 13, c.T5); } { uint __a = c.T9, __b = c.A0; c.A0 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 25, 4, c.A0, __a, __b); } } if ((int)(c.A0) < 0)
        { uint __src = c.A0; c.A0 = c.A0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 1, c.A0, __src); } }
        else
        { uint __src = c.A0; c.A0 = c.A0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 1, c.A0, __src); } Gte.Write(6, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 13, c.T5); } Gte.Write(8, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(8, 4, c.A0); } Gte.Dpcs(12, false); var __gv = Gte.Read(22); mem.WriteU32(c.V1 + 292u, __gv); PgxpCpu.Swc2(22, c.V1 + 292u, __gv); }
        }
        c.A0 = Gte.Read(19); if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(4, 19, c.A0); }
        { uint __imm = c.A1; c.A1 = c.A1 - 3072u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)-3072, c.A1, __imm); } }
        // Runs the same test for the second vertex, using T6 as its color and V1+296 as its word.
        if ((int)(c.A1) <= 0)
        { mem.WriteU32(c.V1 + 296u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 296u, 0u); } }
        else
        { uint __a = c.T9, __b = c.A1; c.A1 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 25, 5, c.A1, __a, __b); } if ((int)(c.A1) < 0)
        { uint __src = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 1, c.A1, __src); } }
        else
        { uint __src = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 1, c.A1, __src); } Gte.Write(6, c.T6); if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 14, c.T6); } Gte.Write(8, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(8, 5, c.A1); } Gte.Dpcs(12, false); var __gv = Gte.Read(22); mem.WriteU32(c.V1 + 296u, __gv); PgxpCpu.Swc2(22, c.V1 + 296u, __gv); }
        }
        { uint __imm = c.A0; c.A0 = c.A0 - 3072u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-3072, c.A0, __imm); } }
        // Runs the same test for the third vertex, with A0 holding its Z, T7 as its color and
        // V1+300 as its word.
        if ((int)(c.A0) <= 0)
        { mem.WriteU32(c.V1 + 300u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 300u, 0u); } }
        else
        { uint __a = c.T9, __b = c.A0; c.A0 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 25, 4, c.A0, __a, __b); } if ((int)(c.A0) < 0)
        { uint __src = c.A0; c.A0 = c.A0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 1, c.A0, __src); } }
        else
        { uint __src = c.A0; c.A0 = c.A0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 1, c.A0, __src); } Gte.Write(6, c.T7); if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(6, 15, c.T7); } Gte.Write(8, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(8, 4, c.A0); } Gte.Dpcs(12, false); var __gv = Gte.Read(22); mem.WriteU32(c.V1 + 300u, __gv); PgxpCpu.Swc2(22, c.V1 + 300u, __gv); }
        }
        // The final colors are re-read from memory because the fade results were stored only
        // there.
        c.T9 = mem.ReadU32(c.V1 + 292u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.V1 + 292u, c.T9); }
        c.A0 = mem.ReadU32(c.V1 + 296u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 296u, c.A0); }
        c.A1 = mem.ReadU32(c.V1 + 300u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 300u, c.A1); }
        { uint __a = c.T9, __b = c.A0; c.T8 = __a | __b; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 25, 4, c.T8, __a, __b); } }
        { uint __a = c.T8, __b = c.A1; c.T8 = __a | __b; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 5, c.T8, __a, __b); } }
        // If all three colors are zero, nothing is emitted and S7 and the slot stay unchanged.
        // Otherwise the packet at S7 is filled as follows. Word 4 takes a constant top byte over
        // color 0's low 24 bits, and words 16 and 28 take colors 1 and 2 whole. Words 8, 20 and 32
        // take GTE screen XY registers 12..14, and words 12, 24 and 36 take the three words before
        // A2. Word 0 takes the slot's old contents at V0+32 with a constant top byte, and the slot
        // takes S7's low 24 bits. S7 then advances by 40, so successive packets chain through the
        // slot.
        if (c.T8 == 0u)
        { uint __src = c.T9; c.T9 = c.T9 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 25, 8, c.T9, __src); return; } }
        else
        { uint __src = c.T9; c.T9 = c.T9 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 25, 8, c.T9, __src); } { uint __src2 = c.T9; c.T9 = c.T9 >> 8; if (Pgxp.CpuTracking) { PgxpCpu.Srl(25, 25, 8, c.T9, __src2); } } c.T8 = 905969664u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); } { uint __a = c.T8, __b = c.T9; c.T8 = __a | __b; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, __a, __b); } } mem.WriteU32(c.S7 + 4u, c.T8); if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7 + 4u, c.T8); } mem.WriteU32(c.S7 + 16u, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S7 + 16u, c.A0); } mem.WriteU32(c.S7 + 28u, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S7 + 28u, c.A1); } c.T8 = mem.ReadU32(c.A2 - 12u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.A2 - 12u, c.T8); } c.T9 = mem.ReadU32(c.A2 - 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.A2 - 8u, c.T9); } c.A0 = mem.ReadU32(c.A2 - 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 - 4u, c.A0); } var __g8 = Gte.Read(12); mem.WriteU32(c.S7 + 8u, __g8); PgxpCpu.Swc2(12, c.S7 + 8u, __g8); var __g9 = Gte.Read(13); mem.WriteU32(c.S7 + 20u, __g9); PgxpCpu.Swc2(13, c.S7 + 20u, __g9); var __g10 = Gte.Read(14); mem.WriteU32(c.S7 + 32u, __g10); PgxpCpu.Swc2(14, c.S7 + 32u, __g10); mem.WriteU32(c.S7 + 12u, c.T8); if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7 + 12u, c.T8); } mem.WriteU32(c.S7 + 24u, c.T9); if (Pgxp.CpuTracking) { PgxpCpu.Sw(25, c.S7 + 24u, c.T9); } mem.WriteU32(c.S7 + 36u, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S7 + 36u, c.A0); } c.A0 = 40u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); } c.T9 = 150994944u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); } c.T8 = mem.ReadU32(c.V0 + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.V0 + 32u, c.T8); } { uint __src2 = c.S7; c.A1 = c.S7 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 23, 8, c.A1, __src2); } } { uint __a = c.T8, __b = c.T9; c.T8 = __a | __b; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, __a, __b); } } mem.WriteU32(c.S7, c.T8); if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7, c.T8); } { uint __src2 = c.A1; c.A1 = c.A1 >> 8; if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 8, c.A1, __src2); } } mem.WriteU32(c.V0 + 32u, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V0 + 32u, c.A1); } { uint __a = c.S7, __b = c.A0; c.S7 = __a + __b; if (Pgxp.CpuTracking) { PgxpCpu.Add(23, 23, 4, c.S7, __a, __b); } } return;
    }
        }

    /// <summary>
    /// Writes a constant command word at S7+4 and the three GTE screen XY values after it. It then
    /// passes control to func_80040B98 with A0 = 20, the byte size of offsets 0..16, and a constant
    /// in T9. V0 is set to FP, which is offset 0 of the table used by func_8003FA9C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003FC18(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = c.FP; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 30, c.V0); }
        // The constant is built in two halves: the upper 16 bits are set by this assignment and
        // the lower bits are ORed in by the next one.
        c.T8 = 538968064u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(24, c.T8); }
        { uint __imm = c.T8; c.T8 = c.T8 | 16520u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(24, 24, (ushort)16520, c.T8, __imm); } }
        mem.WriteU32(c.S7 + 4u, c.T8); if (Pgxp.CpuTracking) { PgxpCpu.Sw(24, c.S7 + 4u, c.T8); }
        // The words at S7+8..16 take GTE registers 12..14, and they are sent to PgxpCpu.Swc2
        // without checking Pgxp.CpuTracking.
        var __g11 = Gte.Read(12); mem.WriteU32(c.S7 + 8u, __g11); PgxpCpu.Swc2(12, c.S7 + 8u, __g11);
        var __g12 = Gte.Read(13); mem.WriteU32(c.S7 + 12u, __g12); PgxpCpu.Swc2(13, c.S7 + 12u, __g12);
        var __g13 = Gte.Read(14); mem.WriteU32(c.S7 + 16u, __g13); PgxpCpu.Swc2(14, c.S7 + 16u, __g13);
        c.A0 = 20u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.T9 = 67108864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(25, c.T9); }
        func_80040B98(c, m);
    }

    /// <summary>
    /// Copies the stack word at SP+28 to V1+232 through A3; T8 receives the word at SP+36 and is
    /// only left in the register.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003FC40(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A3 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 28u, c.A3); }
        c.T8 = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.SP + 36u, c.T8); }
        mem.WriteU32(c.V1 + 232u, c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V1 + 232u, c.A3); }
    }

    /// <summary>
    /// Saves the incoming RA at V1+104 and then runs func_8003F6AC and func_8003F754. Next it makes
    /// an indirect call through Dispatcher to the address in T8. Whether T8 is nonzero afterwards
    /// selects func_8003CE60, or else a fixed S7 followed by func_8003F5D8 and func_8003CC88.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003FC50(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU32(c.V1 + 104u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.V1 + 104u, c.RA); }
        c.T8 = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(24, c.SP + 40u, c.T8); }
        // RA is set to a fixed value before the calls, so the callee finds a return address in the
        // context just as a jump-and-link would leave one; the caller's own RA survives only at
        // V1+104.
        c.RA = 2147744860u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8003F6AC(c, m);
        // T9 and S3 are loaded between the calls from GP+168 and SP+44 and are not read again in
        // this routine.
        c.T9 = mem.ReadU32(c.GP + 168u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(25, c.GP + 168u, c.T9); }
        c.RA = 2147744868u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8003F754(c, m);
        c.S3 = mem.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44u, c.S3); }
        c.RA = 2147744876u;
        // The target is whatever T8 holds now, after func_8003F6AC and func_8003F754 have run on
        // the same context.
        Dispatcher.Call(c, m, c.T8);
        // T8 is tested after the dispatched call returns, so its value is whatever that call left
        // or the earlier load if nothing changed it.
        if (c.T8 != 0u)
        { func_8003CE60(c, m); }
        else
        {
        // S7 is set in two halves; the low bits are ORed in by the call's delay slot, so
        // func_8003F5D8 already sees the full value.
        c.S7 = 2147680256u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(23, c.S7); }
        { uint __imm = c.S7; c.S7 = c.S7 | 53500u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(23, 23, (ushort)53500, c.S7, __imm); } }
        c.RA = 2147744892u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8003F5D8(c, m);
        func_8003CC88(c, m);
    }
    }
}
