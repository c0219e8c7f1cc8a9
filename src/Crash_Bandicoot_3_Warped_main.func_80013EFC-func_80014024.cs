/*
 * Keeps a per-id table of object slots, addressed by the word at 0x80061A6C and indexed by (id >>
 * 1) * 4, together with a count byte at +15 of each object and a temporary share of that count at
 * +14. func_80014024 looks an id up through func_80013FA8, which raises both bytes and returns the
 * object pointer or the marker -255; with flag bit 0 set, it keeps waiting until the object's
 * halfword +4 reads 20 or 21. func_80013EFC later takes the temporary share back off the count,
 * and on expiry func_80013F74 zeroes the object and writes -18 into its slot, the value that sends
 * func_80013FA8 to func_80013C54. Most steps mirror their register effect into PgxpCpu when
 * Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
/// <summary>
/// Takes the amount held in byte +14 off the count in byte +15, once, and clears +14. func_80013C54
/// and func_80013FA8 add to +14 (flag 4) the same amount they add to +15, so +14 is the part of the
/// count that lasts only until this call. The amount is read signed for the zero test and unsigned
/// for the subtraction.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80013EFC(CpuContext c, IMemory m) {
    PSMemory ms = (PSMemory)m;
    { uint old_sp = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(R29, R29, unchecked((short)(-24)), c.SP, old_sp); }
    // RA is saved because the call to func_80013F74 overwrites it, and it is reloaded from SP+16
    // before returning.
    ms.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(R31, c.SP + 16, c.RA);
    c.V0 = (uint)(sbyte)ms.ReadU8(c.A0 + 14); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(R2);
    c.V1 = ms.ReadU8(c.A0 + 14); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(R3);
    if (c.V0 != 0) {
        c.V0 = ms.ReadU8(c.A0 + 15); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(R2);
        { uint rs = c.V0; uint rt = c.V1; c.V0 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(R2, R2, R3, c.V0, rs, rt); }
        ms.WriteU8(c.A0 + 15, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15, c.V0);
        // The count is read back sign-extended, so any stored byte from 128 to 255, such as 0xFE
        // read as -2, counts as used up.
        c.V0 = (uint)(sbyte)ms.ReadU8(c.A0 + 15); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(R2);
        // +14 is cleared on both paths, whether or not the count is used up. On expiry,
        // func_80013F74 and the decrement of the shared counter run only when the halfword at +6
        // is zero.
        if ((int)c.V0 <= 0) {
            ms.WriteU8(c.A0 + 14, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 14, 0);
            // The halfword is sign-extended, and only an exact zero takes the expiry path.
            c.V0 = (uint)(short)ms.ReadU16(c.A0 + 6); if (Pgxp.CpuTracking) PgxpCpu.Lh(R2, c.A0 + 6, c.V0);
            if (c.V0 == 0) {
            c.RA = 0x80013F4C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(R31, c.RA);
            // A0 still holds the object pointer here, because nothing since entry has changed it.
            func_80013F74(c, m);
                // 0x80060000 + 4144 + 2600 gives the word at 0x80061A58, which drops by one for
                // each expired object.
                c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(R3, c.V1);
                { uint old_hi = c.V1; c.V1 = c.V1 + 4144; if (Pgxp.CpuTracking) PgxpCpu.Addi(R3, R3, unchecked((short)4144), c.V1, old_hi); }
                c.V0 = ms.ReadU32(c.V1 + 2600); if (Pgxp.CpuTracking) PgxpCpu.Lw(R2, c.V1 + 2600, c.V0);
                { uint rs_val = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(R2, R2, unchecked((short)(-1)), c.V0, rs_val); }
                ms.WriteU32(c.V1 + 2600, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(R2, c.V1 + 2600, c.V0);
            }
        }
        else {
            // A count still above zero stays; only the amount already taken off it is cleared.
            ms.WriteU8(c.A0 + 14, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 14, 0);
        }
    }
    c.RA = ms.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(R31, c.SP + 16, c.RA);
    { uint old_sp = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(R29, R29, unchecked((short)24), c.SP, old_sp); }
}
/// <summary>
/// Puts an object in its spent state: halfword +4 becomes 1, both count bytes become zero, and the
/// table slot for the id stored at +20 becomes -18. It builds no stack frame and calls nothing.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80013F74(CpuContext c, IMemory m) {
    PSMemory ms = (PSMemory)m;
    c.V0 = unchecked((uint)1); if (Pgxp.CpuTracking) PgxpCpu.Const(R2, c.V0);
    ms.WriteU16(c.A0 + 4, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(R2, c.A0 + 4, c.V0);
    c.V0 = ms.ReadU32(c.A0 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(R2, c.A0 + 20, c.V0);
    c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(R3, c.V1);
    ms.WriteU8(c.A0 + 15, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15, 0);
    ms.WriteU8(c.A0 + 14, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 14, 0);
    // The slot table's base address is the word at 0x80060000 + 6764.
    c.V1 = ms.ReadU32(c.V1 + 6764); if (Pgxp.CpuTracking) PgxpCpu.Lw(R3, c.V1 + 6764, c.V1);
    { uint rt_val = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(R2, R2, 1, c.V0, rt_val); }
    { uint rt_val = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(R2, R2, 2, c.V0, rt_val); }
    { uint rs = c.V0; uint rt = c.V1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(R2, R2, R3, c.V0, rs, rt); }
    c.V1 = unchecked((uint)-18); if (Pgxp.CpuTracking) PgxpCpu.Const(R3, c.V1);
    ms.WriteU32(c.V0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(R3, c.V0, c.V1);
}
/// <summary>
/// Returns in V0 the object pointer held in the slot for id A0, after adding amount A3 to byte +15,
/// also to +14 when A2 has bit value 4, and storing A1 at +24. A slot holding -255 is returned
/// unchanged, and a slot holding -18 passes A0..A3 on to func_80013C54.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80013FA8(CpuContext c, IMemory m) {
    PSMemory ms = (PSMemory)m;
    { uint old_sp = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(R29, R29, unchecked((short)(-24)), c.SP, old_sp); }
    c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(R3, c.V1);
    { uint rt_val = c.A0; c.V0 = (uint)((int)c.A0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(R2, R4, 1, c.V0, rt_val); }
    c.V1 = ms.ReadU32(c.V1 + 6764); if (Pgxp.CpuTracking) PgxpCpu.Lw(R3, c.V1 + 6764, c.V1);
    { uint rt_val = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(R2, R2, 2, c.V0, rt_val); }
    // RA is saved because the -18 path calls func_80013C54.
    ms.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(R31, c.SP + 16, c.RA);
    { uint rs = c.V0; uint rt = c.V1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(R2, R2, R3, c.V0, rs, rt); }
    c.V1 = ms.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(R3, c.V0, c.V1);
    c.V0 = unchecked((uint)-18); if (Pgxp.CpuTracking) PgxpCpu.Const(R2, c.V0);
    if (c.V1 == c.V0) {
        // V0 is set to -255 before the call; what V0 holds afterwards depends on func_80013C54.
        c.V0 = 4294967041; if (Pgxp.CpuTracking) PgxpCpu.Const(R2, c.V0);
        c.RA = 0x80014014;
        if (Pgxp.CpuTracking) PgxpCpu.Const(R31, c.RA);
        func_80013C54(c, m);
    }
    else {
    c.V0 = 4294967041; if (Pgxp.CpuTracking) PgxpCpu.Const(R2, c.V0);
        // 4294967041 is 0xFFFFFF01, that is -255. A slot holding it is returned as is with no
        // writes, and the A2 & 4 result computed here is discarded.
        if (c.V1 == c.V0) {
            { uint rs_val = c.A2; c.V0 = c.A2 & 4; if (Pgxp.CpuTracking) PgxpCpu.Andi(R2, R6, unchecked((ushort)4), c.V0, rs_val); }
        }
        else {
            { uint rs_val = c.A2; c.V0 = c.A2 & 4; if (Pgxp.CpuTracking) PgxpCpu.Andi(R2, R6, unchecked((ushort)4), c.V0, rs_val); }
            if (c.V0 != 0) {
                // Only the low 8 bits are stored, so +14 = 250 plus amount 10 leaves 4.
                c.V0 = ms.ReadU8(c.V1 + 14); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(R2);
                { uint rs = c.V0; uint rt = c.A3; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(R2, R2, R7, c.V0, rs, rt); }
                ms.WriteU8(c.V1 + 14, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 14, c.V0);
            }
            c.V0 = ms.ReadU8(c.V1 + 15); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(R2);
            // A1 is written to +24 whenever an object pointer is found, whether or not bit 4 of A2
            // is set.
            ms.WriteU32(c.V1 + 24, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(R5, c.V1 + 24, c.A1);
            { uint rs = c.V0; uint rt = c.A3; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(R2, R2, R7, c.V0, rs, rt); }
            ms.WriteU8(c.V1 + 15, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 15, c.V0);
        }
        c.V0 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(R2, R3, c.V0);
    }
    c.RA = ms.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(R31, c.SP + 16, c.RA);
    { uint old_sp = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(R29, R29, unchecked((short)24), c.SP, old_sp); }
}
/// <summary>
/// Looks up id A0 with flags A1, amount A2 and value A3. It returns 1 when the lookup gives -255;
/// otherwise it returns the signed count byte +15, either at once when flags bit 0 is clear or once
/// halfword +4 reads 20 or 21.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80014024(CpuContext c, IMemory m) {
    PSMemory ms = (PSMemory)m;
    { uint old_sp = c.SP; c.SP = c.SP - 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(R29, R29, unchecked((short)(-32)), c.SP, old_sp); }
    // S0–S2 and RA are saved so the arguments survive the calls inside the loop; all four are
    // reloaded at the end.
    ms.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(R16, c.SP + 16, c.S0);
    c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(R16, R4, c.S0);
    ms.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(R17, c.SP + 20, c.S1);
    c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(R17, R5, c.S1);
    // The amount waits in V0 and becomes A3 at the call.
    c.V0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(R2, R6, c.V0);
    ms.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(R18, c.SP + 24, c.S2);
    c.S2 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(R18, R7, c.S2);
    ms.WriteU32(c.SP + 28, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(R31, c.SP + 28, c.RA);
    while (true) {
        Poll(c, m);
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(R4, R16, c.A0);
        // func_80013FA8 takes the value in A1 and the flags in A2, so S2 and S1 are passed in
        // swapped order compared with this method's own arguments.
        c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(R5, R18, c.A1);
        c.A2 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(R6, R17, c.A2);
        c.A3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(R7, R2, c.A3);
        c.RA = 0x8001405C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(R31, c.RA);
        func_80013FA8(c, m);
        c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(R3, R2, c.V1);
        c.V0 = 4294967041; if (Pgxp.CpuTracking) PgxpCpu.Const(R2, c.V0);
        // A -255 result ends the loop with return value 1, whatever the flags.
        if (c.V1 != c.V0) {
            { uint rs_val = c.S1; c.V0 = c.S1 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(R2, R17, unchecked((ushort)1), c.V0, rs_val); }
        }
        else {
            { uint rs_val = c.S1; c.V0 = c.S1 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(R2, R17, unchecked((ushort)1), c.V0, rs_val); }
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(R2, c.V0);
            break;
        }
        if (c.V0 == 0) {
            c.V0 = (uint)(sbyte)ms.ReadU8(c.V1 + 15); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(R2);
            break;
        }
        // ReadU16 zero-extends, so (h - 20) < 2 unsigned holds only for h = 20 or 21; h = 19 wraps
        // to 0xFFFFFFFF, and the 1 written by func_80013F74 also fails.
        c.V0 = ms.ReadU16(c.V1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(R2, c.V1 + 4, c.V0);
        { uint rs_val = c.V0; c.V0 = c.V0 - 20; if (Pgxp.CpuTracking) PgxpCpu.Addi(R2, R2, unchecked((short)(-20)), c.V0, rs_val); }
        { uint rs_val = c.V0; c.V0 = (uint)(c.V0 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(R2, R2, unchecked((ushort)2), c.V0, rs_val); }
        if (c.V0 != 0) {
            c.V0 = (uint)(sbyte)ms.ReadU8(c.V1 + 15); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(R2);
            break;
        }
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(R4, R16, c.A0);
        c.RA = 0x8001409C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(R31, c.RA);
        // func_80012CBC gets only the id before the lookup repeats.
        func_80012CBC(c, m);
        // Zeroing V0 makes every later pass call func_80013FA8 with amount 0, so the count is
        // raised once only, while A1 is still rewritten at +24 on each pass.
        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(R2, R0, c.V0);
    }
    c.RA = ms.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(R31, c.SP + 28, c.RA);
    c.S2 = ms.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(R18, c.SP + 24, c.S2);
    c.S1 = ms.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(R17, c.SP + 20, c.S1);
    c.S0 = ms.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(R16, c.SP + 16, c.S0);
    { uint old_sp = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(R29, R29, unchecked((short)32), c.SP, old_sp); }
}
}
