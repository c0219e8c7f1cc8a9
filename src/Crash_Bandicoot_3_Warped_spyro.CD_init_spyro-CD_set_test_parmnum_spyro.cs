/*
 * Runs an initialisation sequence on an emulated CPU state: register fields of CpuContext carry
 * arguments, return addresses and results, and IMemory (cast to PSMemory) holds the globals.
 * CD_init_spyro logs through puts and printf and zeroes a block of globals. It installs callbacks
 * with ResetCallback_spyro and InterruptCallback_spyro, then writes bytes through pointers kept in
 * words just below 2147942400. After that it issues CD_cw_spyro commands 1, 10 and 12 and a
 * CD_sync_spyro, and leaves 0 or uint.MaxValue in V0. The three small wrappers forward to LibCd,
 * and CD_set_test_parmnum_spyro stores A0 into a word in the same global region.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Follows the calling convention used throughout: arguments go in A0 to A3, the result comes
    /// back in V0, and RA is saved in a 24-byte stack frame for the nested calls. V0 ends as 0 only
    /// when both the command 10 and command 12 calls return 0 and CD_sync_spyro returns exactly 2;
    /// every other path leaves uint.MaxValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CD_init_spyro(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any IMemory other than a PSMemory.
        var mem = (PSMemory)m;
        uint oldSp = c.SP;
        // Reserves 24 bytes, and the 4-byte slot at SP+16 holds the caller's RA. The function body
        // must restore SP by the same amount before it returns.
        c.SP = c.SP - 24u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp); }
	    // Each address is built in two steps, a base and then an offset. Here A0 becomes
	    // 2147549184 + 7660 = 2147556844, the argument passed to puts.
	    c.A0 = 2147549184u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
    {
        uint old = c.A0;
	    c.A0 = c.A0 + 7660u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)7660, c.A0, old); }
    }
	    // RA must be saved first because every following call overwrites it with its own return
	    // address.
	    mem.WriteU32(c.SP + 16u, c.RA);
	    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
	    c.RA = 2147882400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	    puts(c, m);
	    c.A0 = 2147549184u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
    {
        uint old = c.A0;
	    c.A0 = c.A0 + 7672u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)7672, c.A0, old); }
    }
	    // The second printf argument is 2147942400 - 4284 = 2147938116; A0 is built from the same
	    // base as the puts argument, plus 7672.
	    c.A1 = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
    {
        uint old = c.A1;
	    c.A1 = c.A1 - 4284u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-4284), c.A1, old); }
    }
	    c.RA = 2147882424u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	    printf(c, m);
	    c.At = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
	    // Clears two bytes and four words of state at fixed offsets below 2147942400. This happens
	    // before the callbacks are installed, so those callbacks start from zeroed values.
	    mem.WriteU8(c.At - 4991u, (byte)0);
	    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 4991u, 0u); }
	    c.At = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
	    mem.WriteU8(c.At - 4992u, (byte)0);
	    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 4992u, 0u); }
	    c.At = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
	    mem.WriteU32(c.At - 5020u, 0u);
	    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 5020u, 0u); }
	    c.At = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
	    mem.WriteU32(c.At - 5024u, 0u);
	    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 5024u, 0u); }
	    c.At = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
	    mem.WriteU32(c.At - 5004u, 0u);
	    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 5004u, 0u); }
	    c.At = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
	    mem.WriteU32(c.At - 5008u, 0u);
	    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 5008u, 0u); }
	    c.RA = 2147882480u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	    ResetCallback_spyro(c, m);
	    // A1 = 2147876864 + 6880 = 2147883744 and A0 = 2 are the two arguments passed to
	    // InterruptCallback_spyro.
	    c.A1 = 2147876864u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
    {
        uint old = c.A1;
	    c.A1 = c.A1 + 6880u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)6880, c.A1, old); }
    }
	    c.A0 = 2u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
	    c.RA = 2147882496u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	    InterruptCallback_spyro(c, m);
	    c.V1 = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
	    // The words at 2147938088 (-4312), 2147938100 (-4300), 2147938104 (-4296) and 2147938096
	    // (-4304) are themselves pointers, so these writes land wherever those pointers aim, not
	    // at fixed addresses.
	    c.V1 = mem.ReadU32(c.V1 - 4312u);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 4312u, c.V1); }
	    c.V0 = 1u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	    mem.WriteU8(c.V1, (byte)(c.V0));
	    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.V0); }
	    c.V0 = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	    // Only the low three bits of the byte behind the -4300 pointer are tested. If they are
	    // already zero, the loop is skipped entirely.
	    c.V0 = mem.ReadU32(c.V0 - 4300u);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4300u, c.V0); }
	    c.V0 = mem.ReadU8(c.V0);
	    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    {
        uint old = c.V0;
	    c.V0 = c.V0 & 7u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, old); }
    }
	    if (c.V0 == 0u) {
	        c.A0 = 1u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
	    } else {
	        c.A0 = 1u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
	        c.V1 = 7u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
	        // Repeats the writes (1 through the -4312 pointer, 7 through the -4300 and -4304
	        // pointers) until the low three bits read back as zero. If they never clear, this loop
	        // does not end.
	        do {
	            // Polling on each pass lets pending interrupts run while the loop spins; without
	            // it, state that only interrupt handlers change could never update.
	            Interrupts.Poll(c, m);
	            c.V0 = 2147942400u;
	            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	            c.V0 = mem.ReadU32(c.V0 - 4312u);
	            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4312u, c.V0); }
	            mem.WriteU8(c.V0, (byte)(c.A0));
	            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.A0); }
	            c.V0 = 2147942400u;
	            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	            c.V0 = mem.ReadU32(c.V0 - 4300u);
	            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4300u, c.V0); }
	            mem.WriteU8(c.V0, (byte)(c.V1));
	            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.V1); }
	            c.V0 = 2147942400u;
	            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	            c.V0 = mem.ReadU32(c.V0 - 4304u);
	            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4304u, c.V0); }
	            mem.WriteU8(c.V0, (byte)(c.V1));
	            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.V1); }
	            c.V0 = 2147942400u;
	            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	            c.V0 = mem.ReadU32(c.V0 - 4300u);
	            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4300u, c.V0); }
	            c.V0 = mem.ReadU8(c.V0);
	            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
	        {
	            uint old = c.V0;
	            c.V0 = c.V0 & 7u;
	            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, old); }
	        }
	        } while (c.V0 != 0u);
	    }
	    c.A0 = 1u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
	    c.A1 = 0u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
	    c.A2 = 0u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
	    c.At = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
	    // The byte at -4286 is cleared, read back into V0 and copied to -4287, so both bytes end
	    // up with the same value.
	    mem.WriteU8(c.At - 4286u, (byte)0);
	    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 4286u, 0u); }
	    c.V0 = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	    c.V0 = mem.ReadU8(c.V0 - 4286u);
	    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
	    c.A3 = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
	    c.A3 = mem.ReadU32(c.A3 - 4312u);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A3 - 4312u, c.A3); }
	    c.V1 = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
    {
        uint old = c.V1;
	    c.V1 = c.V1 - 4288u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-4288), c.V1, old); }
    }
	    c.At = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
	    mem.WriteU8(c.At - 4287u, (byte)(c.V0));
	    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At - 4287u, c.V0); }
	    c.V0 = 2u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	    mem.WriteU8(c.V1, (byte)(c.V0));
	    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.V0); }
	    // Writes 0 through the pointer loaded from -4312 into A3 just before this. A3 is then
	    // cleared so it can serve as the fourth argument of the next CD_cw_spyro.
	    mem.WriteU8(c.A3, (byte)0);
	    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A3, 0u); }
	    c.V0 = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	    c.V0 = mem.ReadU32(c.V0 - 4300u);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4300u, c.V0); }
	    c.A3 = 0u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
	    mem.WriteU8(c.V0, (byte)0);
	    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0u); }
	    c.V1 = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
	    // Stores the word 4901 through the pointer held at -4296 before the first command is
	    // issued.
	    c.V1 = mem.ReadU32(c.V1 - 4296u);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 4296u, c.V1); }
	    c.V0 = 4901u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	    mem.WriteU32(c.V1, c.V0);
	    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
	    c.RA = 2147882732u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	    // First command call with A0 = 1 and A1 to A3 all 0.
	    CD_cw_spyro(c, m);
	    c.V0 = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	    // Reads the word at -5008, which was zeroed earlier. Bit 16 can only be set here if
	    // something run in between wrote it; when it is set, command 1 is sent a second time with
	    // the same arguments.
	    c.V0 = mem.ReadU32(c.V0 - 5008u);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 5008u, c.V0); }
    {
        uint old = c.V0;
	    c.V0 = c.V0 & 16u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)16, c.V0, old); }
    }
	    if (c.V0 == 0u) {
	        c.A0 = 1u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
	    } else {
	        c.A0 = 1u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
	        c.A1 = 0u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
	        c.A2 = 0u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
	        c.A3 = 0u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
	        c.RA = 2147882772u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	        CD_cw_spyro(c, m);
	    }
	    c.A0 = 10u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
	    c.A1 = 0u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
	    c.A2 = 0u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
	    c.A3 = 0u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
	    c.RA = 2147882792u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	    CD_cw_spyro(c, m);
	    // Both branches set V0 to uint.MaxValue before branching. A nonzero result from command 10
	    // therefore returns at once with that value, and command 12 is sent only after command 10
	    // returned 0.
	    if (c.V0 != 0u) {
	        c.V0 = uint.MaxValue;
	        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	    } else {
	        c.V0 = uint.MaxValue;
	        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	        c.A0 = 12u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
	        c.A1 = 0u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
	        c.A2 = 0u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
	        c.A3 = 0u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
	        c.RA = 2147882820u;
	        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	        CD_cw_spyro(c, m);
	        if (c.V0 != 0u) {
	            c.V0 = uint.MaxValue;
	            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	        } else {
	            c.V0 = uint.MaxValue;
	            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	            c.A0 = 0u;
	            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
	            c.A1 = 0u;
	            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
	            c.RA = 2147882840u;
	            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	            // Called with A0 = 0 and A1 = 0; its return value in V0 is then turned into a
	            // status.
	            CD_sync_spyro(c, m);
	        {
	            uint old = c.V0;
	            // Maps the sync result to the final status: XOR with 2 gives 0 only for a result
	            // of 2, the unsigned compare turns any nonzero value into 1, and negation turns 1
	            // into uint.MaxValue. For example, 2 gives 0, 0, 0, while 5 gives 7, 1,
	            // uint.MaxValue.
	            c.V0 = c.V0 ^ 2u;
	            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)2, c.V0, old); }
	        }
	        {
	            uint rs = 0u;
	            uint rt = c.V0;
	            c.V0 = (rs < rt ? 1u : 0u);
	            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 0, 2, c.V0, rs, rt); }
	        }
	        {
	            uint rs = 0u;
	            uint rt = c.V0;
	            c.V0 = rs - rt;
	            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, rs, rt); }
	        }
	        }
	    }
	    // Restores the caller's RA and releases the 24-byte frame; every branch above falls
	    // through to this point.
	    c.RA = mem.ReadU32(c.SP + 16u);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
    {
        uint old = c.SP;
      c.SP = c.SP + 24u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, old); }
    }
	    return;
    }
    /// <summary>
    /// Delegates entirely to LibCd.CdDataSync, which reads its arguments from the registers and
    /// writes results to them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CD_datasync_spyro(CpuContext c, IMemory m) {
        RecompOne.Runtime.Sdk.LibCd.CdDataSync(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CD_getsector_spyro(CpuContext c, IMemory m) {
        RecompOne.Runtime.Sdk.LibCd.CdGetSector(c, m);
    }
    /// <summary>
    /// Forwards to the same LibCd.CdGetSector as CD_getsector_spyro, so the two entry points behave
    /// identically.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CD_getsector2_spyro(CpuContext c, IMemory m) {
        RecompOne.Runtime.Sdk.LibCd.CdGetSector(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CD_set_test_parmnum_spyro(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
	    c.At = 2147942400u;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
	    // Saves A0 as a full word at 2147942400 - 4340 = 2147938060 and returns without touching
	    // V0.
	    mem.WriteU32(c.At - 4340u, c.A0);
	    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.At - 4340u, c.A0); }
	    return;
    }
}
