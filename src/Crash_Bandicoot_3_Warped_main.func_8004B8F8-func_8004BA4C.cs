/*
 * These two routines work on a shared block of globals through a register context and emulated
 * memory, and each register step is passed to PgxpCpu when Pgxp.CpuTracking is set. func_8004B8F8
 * stores the value in A1 into slot A0 of a table of words and sets or clears that slot's bit in a
 * 16-bit mask kept 44 bytes past the table. For slots 0, 4, 5 and 6 it also calls further routines
 * with a flag that says whether the new value is zero, and it always returns the slot's previous
 * value in V0. It makes the update only while the halfword just before the table is nonzero, and
 * func_8004BA4C is the routine that clears that halfword after its own work. Both routines save
 * callee registers on a frame carved from c.SP and restore them before returning.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main {
#pragma warning disable CS8981
/// <summary>
/// Sets slot c.A0 to c.A1 and returns the old slot value in c.V0. If the value does not change, or
/// the halfword at table - 4 is zero, only the old value is returned and nothing is written.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004B8F8(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    // Allocates a 40-byte frame. S0 to S4 and RA are stored at SP+16 through SP+36 and reloaded at
    // the end, so callers see them unchanged.
    var sp_1 = c.SP; c.SP = c.SP - 40;
    // Each PgxpCpu call takes register numbers first (29 is SP, 17 is S1, 4 is A0), then the new
    // value and the source values.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, sp_1);
    ps.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
    c.S1  = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
    ps.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
    c.S2  = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
    c.A1 = 2147876864;  if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
    // c.A1 now holds the table base, 2147876864 - 7476. The same base is used below at -4 for the
    // gate halfword and at +44 for the bit mask.
    var at_15 = c.A1; c.A1 = c.A1 - 7476; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-7476, c.A1, at_15);
    var v0_14 = c.S1; c.V0  = c.S1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, v0_14);
    // Slots are 4 bytes wide. For example, index 3 gives c.A0 = base + 12.
    var at_16 = c.V0; var at_17 = c.A1; c.A0  = at_16 + at_17; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 5, c.A0, at_16, at_17);
    ps.WriteU32(c.SP + 36, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
    ps.WriteU32(c.SP + 32, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
    ps.WriteU32(c.SP + 28, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
    ps.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
    // c.S4 keeps the old entry until the end, because every exit path returns it in c.V0.
    c.S4  = ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.A0, c.S4);
    if(c.S2 == c.S4) { 
        c.V0  = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
    } else {
        c.V0  = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
        // The gate halfword at base - 4 is the same address func_8004BA4C clears, so after that
        // runs this routine only reports the old value.
        c.V0 =  ps.ReadU16(c.A1 - 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 4, c.V0);
        if(c.V0 == 0) { 
        c.V0  = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
        } else {
        c.V0  = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
        c.V0 = 2147876864;  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The pointer stored at 2147876864 - 3240 is followed to a halfword. Its value is kept in
        // S3 and it is zeroed, so it stays zero during the calls below until S3 is written back.
        c.V0 =  ps.ReadU32(c.V0 - 3240); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3240, c.V0);
        c.V1 =  ps.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
        ps.WriteU16(c.V0, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0, 0);
        // A zero value clears the slot's bit, and any other value sets it. Both paths store the
        // value into the slot and change S3 with the same bit.
        if(c.S2 == 0) { 
          var v0_33 = c.V1; c.S3  = c.V1 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 3, 65535, c.S3, v0_33);
          c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          var v0_35 = c.V0; var sa_17 = c.S1;
          c.V0 = v0_35 << (byte)sa_17;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (byte)sa_17, c.V0, v0_35);
          var rt_55 = 0u;
          var rt_57 = c.V0;
          // NOR with zero inverts the bit. For index 2, 1 << 2 = 4 and the mask becomes
          // 0xFFFFFFFB, which clears only bit 2.
          c.V0 = ~(rt_55 | rt_57);
          if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, rt_55, rt_57);
          ps.WriteU32(c.A0, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
          c.V1 = 2147876864;  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
          c.V1 =  ps.ReadU16(c.V1 - 7432); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 7432, c.V1);
          var v0_48 = c.S3; var v1_41 = c.V0; c.S3  = v0_48 & v1_41; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 2, c.S3, v0_48, v1_41);
          var rt_59 = c.V1;
          var rt_61 = c.V0;
          c.V1 = rt_59 & rt_61;
          if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, rt_59, rt_61);
          c.At = 2147876864;  if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
          // The address 2147876864 - 7432 equals base + 44, the same mask halfword the other
          // branch ORs into.
          ps.WriteU16(c.At - 7432, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At - 7432, c.V1);
        } else {
          var v0_43 = c.V1; c.S3  = c.V1 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 3, 65535, c.S3, v0_43);
          c.V1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
          var rt_53 = c.S1;
          var rt_54 = c.V1;
          c.V1 = rt_54 << (byte)rt_53;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (byte)rt_53, c.V1, rt_54);
          // The new value is stored in the slot before the mask bit is set.
          ps.WriteU32(c.A0, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.A0, c.S2);
          c.V0 =  ps.ReadU16(c.A1 + 44); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 44, c.V0);
          var v0_36 = c.S3; var v1_31 = c.V1; c.S3  = v0_36 | v1_31; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 3, c.S3, v0_36, v1_31);
          var v0_27 = c.V0; var v1_32 = c.V1; c.V0  = v0_27 | v1_32; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, v0_27, v1_32);
          ps.WriteU16(c.A1 + 44, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 44, c.V0);
        }
        // Each test loads c.V0 with the next slot number to compare against, so only one of slots
        // 0, 4, 5 or 6 can match.
        if(c.S1 != 0) { 
            c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // S0 = 1 when the new value is zero and 0 otherwise. It is kept in a saved register so
            // both calls for slot 0 get it after func_8004B48C returns.
            var v0_51 = c.S2; c.S0  = (uint)(c.S2 < 1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(16, 18, (ushort)1, c.S0, v0_51);
            c.A0  = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147793348;  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004B48C(c, m);
            c.A0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1  = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2147793360;  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Slot 0 calls func_80049C38 with selector 3. Slots 4, 5 and 6 below pass 0, 1 and 2
            // with the same zero flag.
            func_80049C38(c, m);
            c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        if(c.S1 != c.V0) { 
            c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            var v0_68 = c.S2; c.A1  = (uint)(c.S2 < 1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 18, (ushort)1, c.A1, v0_68);
            c.RA = 2147793384;  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80049C38(c, m);
            c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        if(c.S1 != c.V0) { 
            c.V0 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            var v0_84 = c.S2; c.A1  = (uint)(c.S2 < 1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 18, (ushort)1, c.A1, v0_84);
            c.RA = 2147793408;  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80049C38(c, m);
            c.V0 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        if(c.S1 != c.V0) { 
            c.A0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        } else {
            c.A0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            var v0_100 = c.S2; c.A1  = (uint)(c.S2 < 1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 18, (ushort)1, c.A1, v0_100);
            c.RA = 2147793428;  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80049C38(c, m);
        }
        // The pointer is read again because c.V0 was reused. The halfword saved earlier is
        // restored with the slot's bit changed. For example, if S3 was 0x0011 and slot 1 was set,
        // 0x0013 is written back.
        c.V0 = 2147876864;  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 =  ps.ReadU32(c.V0 - 3240); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3240, c.V0);
        ps.WriteU16(c.V0, (ushort)c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.V0, c.S3);
        c.V0  = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
        }
    }
    
    // The epilogue reloads the registers saved in the prologue in the same frame layout, then
    // releases the 40 bytes.
    c.RA =  ps.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
    c.S4 =  ps.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
    c.S3 =  ps.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
    c.S2 =  ps.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
    c.S1 =  ps.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
    c.S0 =  ps.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
    var sp_41 = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, sp_41);
}

/// <summary>
/// When the gate halfword at 2147876864 - 7480 is nonzero, this saves two pointed-to values, zeroes
/// and masks hardware-facing fields, calls func_8004BBCC and finally clears the gate. It returns 0
/// in c.V0 when the gate was already zero, and otherwise the gate's address.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8004BA4C(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    var sp_46 = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp_46);
    ps.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
    c.S0 = 2147876864;  if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
    // S0 holds the gate address across the calls, so it can be cleared after func_8004BBCC
    // returns.
    var at_70 = c.S0; c.S0 = c.S0 - 7480; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-7480, c.S0, at_70);
    ps.WriteU32(c.SP + 20, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
    c.V0 =  ps.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
    if(c.V0 == 0) { 
        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    } else {
        c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        c.RA = 2147793528;  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Everything from here to the gate reset runs after EnterCriticalSection_main.
        EnterCriticalSection_main(c, m);
        c.V0 = 2147876864;  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 =  ps.ReadU32(c.V0 - 3240); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3240, c.V0);
        c.A0 = 2147876864;  if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 =  ps.ReadU32(c.A0 - 3236); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3236, c.A0);
    c.V1 =  ps.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
      c.At = 2147876864;  if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    // The halfword behind the pointer at -3240 is copied to 2147876864 - 7430, which is base + 46
    // of the slot table.
    ps.WriteU16(c.At - 7430, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At - 7430, c.V1);
    c.V1 =  ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
    c.A0 = 2147876864;  if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 =  ps.ReadU32(c.A0 - 3244); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3244, c.A0);
      c.At = 2147876864;  if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    // The word behind the pointer at -3236 is copied to 2147876864 - 7428, which is base + 48,
    // before it is masked below.
    ps.WriteU32(c.At - 7428, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7428, c.V1);
    ps.WriteU16(c.V0, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0, 0);
    c.V0 =  ps.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
    // The halfword was just zeroed, so the value read back is normally 0. That value is then
    // stored to the halfword behind the pointer at -3244.
    ps.WriteU16(c.A0, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
    c.A0 = 2147876864;  if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.A0 =  ps.ReadU32(c.A0 - 3236); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 3236, c.A0);
    c.V1 = 2004287488;  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V0 =  ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
    // The result 0x77777777 is used as a mask. The AND clears bit 3 of every 4-bit group in the
    // word, for example 0xFFFFFFFF becomes 0x77777777.
    var v1_48 = c.V1; c.V1  = c.V1 | 30583; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)30583, c.V1, v1_48);
    var v0_37 = c.V0; var v1_49 = c.V1; c.V0  = v0_37 & v1_49; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, v0_37, v1_49);
    ps.WriteU32(c.A0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
    c.RA = 2147793628;  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004BBCC(c, m);
    c.V0  = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
    // The gate is cleared only after func_8004BBCC returns, so later calls to func_8004B8F8 skip
    // their updates.
    ps.WriteU16(c.V0, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0, 0);
    }
    
    c.RA =  ps.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
    c.S0 =  ps.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
    // Releases the 24-byte frame after RA and S0 are reloaded.
    var sp_92 = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, sp_92);
}

#pragma warning restore CS8981
}
