/*
 * Runs a fixed startup sequence on the emulated CPU state `c` and the PlayStation memory `m`. It
 * calls a chain of setup routines and sets the GTE screen offset to (256, 120) and the projection
 * distance to 341. It then works out four chained addresses, keeps them in four stack slots, and
 * hands each one to func_80015AFC. For each slot in turn, it calls func_8001764C, waits at least
 * 210 vertical blanks, then calls func_8001764C again. Afterwards it re-applies a display
 * environment, turns the display on, and writes a set of global words before returning. Every
 * register change is mirrored into the PGXP tracker when `Pgxp.CpuTracking` is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Guest registers live in `c` and guest RAM is reached through `m`. The frame is 56 bytes: RA,
    /// S2, S1 and S0 are saved at SP+52..40, SP+16 is the outgoing fifth-argument slot, and
    /// SP+24..36 hold the four computed addresses.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800125FC(CpuContext c, IMemory m) {
        // Loads and stores go through the concrete PSMemory type, so `m` must be a PSMemory or
        // this cast throws InvalidCastException.
        PSMemory ps = (PSMemory)m;
        ulong pgxpSrc;
        ulong pgxpTwo;
        ulong pgxpPrev;
        // The `if (Pgxp.CpuTracking)` lines only report each MIPS operation to the PGXP tracker by
        // register number (29 is SP, 31 is RA, 16 to 18 are S0 to S2). They read the CPU state but
        // never change it.
        c.SP = c.SP - 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, (uint)((int)c.SP + 56));
        ps.WriteU32(c.SP + 52, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52, c.RA);
        ps.WriteU32(c.SP + 48, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
        ps.WriteU32(c.SP + 44, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
        ps.WriteU32(c.SP + 40, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
        // Before each call, RA is loaded with the guest return address that a MIPS jal would
        // leave. The check after func_80058E18 relies on this.
        c.RA = 2147558932u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80012104(c, m);
        c.RA = 2147558940u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800121FC(c, m);
        c.RA = 2147558948u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80052B68(c, m);
        c.RA = 2147558956u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This is an indirect call by guest address, resolved at run time by the dispatcher.
        Dispatcher.Call(c, m, 2147558036u);
        c.RA = 2147558964u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001238C(c, m);
        c.RA = 2147558972u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // InitGeom, SetGeomOffset(A0=256, A1=120) and SetGeomScreen(A0=341) set up the GTE: first
        // the screen centre offset, then the projection distance.
        InitGeom_spyro(c, m);
        c.A0 = 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 120u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147558984u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetGeomOffset_spyro(c, m);
        c.A0 = 341u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147558992u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetGeomScreen_spyro(c, m);
        c.RA = 2147559000u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80012320(c, m);
        // One word is copied from the fixed address into two adjacent globals at base+18496 and
        // base+18500. Base+18496 is read again later as the first region's start and as A1 for
        // func_8001764C.
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 5168);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 5168, c.V0);
        c.S0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        pgxpPrev = c.S0;
        c.S0 = c.S0 + 18496;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)18496), c.S0, unchecked((uint)pgxpPrev));
        ps.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 18500, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 18500, c.V0);
        c.RA = 2147559036u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80057998(c, m);
        // S1 points at a global whose word becomes A0 for all four func_80015AFC calls. It is
        // reloaded before each call because A0 need not survive a call.
        c.S1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        pgxpPrev = c.S1;
        c.S1 = c.S1 + 11832;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)11832), c.S1, unchecked((uint)pgxpPrev));
        // S2 points at the first of the size words. The word at base+26940 is both A2 for the
        // first call and the step added to reach the second slot.
        c.S2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        pgxpPrev = c.S2;
        c.S2 = c.S2 + 26940;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)26940), c.S2, unchecked((uint)pgxpPrev));
        // 524288 is added to the copied word to form the first slot address.
        c.V1 = 524288u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = ps.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
        // S0 holds 600 across the four calls. It is stored into SP+16 before every call because a
        // callee may overwrite its own argument area.
        c.S0 = 600u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.A0 = ps.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        c.A2 = ps.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2, c.A2);
        c.A3 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A3 = ps.ReadU32(c.A3 + 26936);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 26936, c.A3);
        // Slot 0 (SP+24) is the copied word plus 524288. Each later slot is the previous slot plus
        // the A2 that was passed with it. For example, if slot 0 is 0x100000 and the word at
        // base+26940 is 0x8000, slot 1 is 0x108000.
        pgxpSrc = c.V0;
        pgxpTwo = c.V1;
        c.V0 = unchecked((uint)((int)c.V0 + (int)c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, unchecked((uint)pgxpSrc), unchecked((uint)pgxpTwo));
        ps.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.A1 = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24, c.A1);
        c.RA = 2147559104u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // First call: A0 = word at base+11832, A1 = slot 0, A2 = word at base+26940, A3 = word at
        // base+26936, fifth argument 600.
        func_80015AFC(c, m);
        c.A0 = ps.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.A2 = ps.ReadU32(c.A2 + 26948);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 26948, c.A2);
        c.V0 = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
        c.V1 = ps.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
        c.A3 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A3 = ps.ReadU32(c.A3 + 26944);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 26944, c.A3);
        // Slot 1 = slot 0 + word at base+26940. The second call gets A2 and A3 from base+26948 and
        // base+26944.
        pgxpSrc = c.V0;
        pgxpTwo = c.V1;
        c.V0 = unchecked((uint)((int)c.V0 + (int)c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, unchecked((uint)pgxpSrc), unchecked((uint)pgxpTwo));
        ps.WriteU32(c.SP + 28, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.A1 = ps.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 28, c.A1);
        c.RA = 2147559156u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015AFC(c, m);
        c.A0 = ps.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.A2 = ps.ReadU32(c.A2 + 26956);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 26956, c.A2);
        c.V0 = ps.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ps.ReadU32(c.V1 + 26948);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 26948, c.V1);
        c.A3 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A3 = ps.ReadU32(c.A3 + 26952);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 26952, c.A3);
        // Slot 2 = slot 1 + word at base+26948. The third call gets A2 and A3 from base+26956 and
        // base+26952.
        pgxpSrc = c.V0;
        pgxpTwo = c.V1;
        c.V0 = unchecked((uint)((int)c.V0 + (int)c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, unchecked((uint)pgxpSrc), unchecked((uint)pgxpTwo));
        ps.WriteU32(c.SP + 32, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.A1 = ps.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 32, c.A1);
        // S2 now points at slot 0 and walks the four slots in the loop below. Being callee-saved,
        // it survives the calls between here and there.
        c.S2 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, unchecked((short)24), c.S2, c.SP);
        c.RA = 2147559212u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015AFC(c, m);
        c.A0 = ps.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.A2 = ps.ReadU32(c.A2 + 26964);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 26964, c.A2);
        c.V0 = ps.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ps.ReadU32(c.V1 + 26956);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 26956, c.V1);
        c.A3 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A3 = ps.ReadU32(c.A3 + 26960);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 26960, c.A3);
        // Slot 3 = slot 2 + word at base+26956. The fourth call's A2 comes from base+26964, and no
        // slot is derived from it.
        pgxpSrc = c.V0;
        pgxpTwo = c.V1;
        c.V0 = unchecked((uint)((int)c.V0 + (int)c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, unchecked((uint)pgxpSrc), unchecked((uint)pgxpTwo));
        ps.WriteU32(c.SP + 36, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.A1 = ps.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 36, c.A1);
        // S1 keeps slot 0's address as the base for the loop bound; the pointer to base+11832 is
        // no longer needed.
        c.S1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
        c.RA = 2147559268u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015AFC(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147559276u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // SetDispMask(0) is called, and two global bytes are set to 1 for the whole loop. They are
        // cleared again after it.
        SetDispMask_spyro(c, m);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU8(c.At + 12725, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12725, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU8(c.At + 12857, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12857, c.V0);
        // The loop makes one pass per slot, starting with S2 at SP+24. It stops when S2 reaches
        // S1+16 (SP+40), so it runs four times and never reads the saved S0 at SP+40.
        do {
            // Polling at the top of each pass lets pending emulated interrupts run while this code
            // busy-waits on the vertical-blank count.
            Interrupts.Poll(c, m);
            c.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147559304u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // VSync(-1) returns the running vertical-blank count in V0. S0 keeps it as the start
            // time across func_8001764C.
            VSync_spyro(c, m);
            // The first func_8001764C call of each pass uses A0 = the current slot's value, A1 =
            // word at base+18496, and A2 = 1.
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A0 = ps.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = ps.ReadU32(c.A1 + 18496);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 18496, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2147559328u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001764C(c, m);
            // The inner loop repeats until at least 210 blanks have passed since the start time.
            // For example, with S0 = 1000, a count of 1150 gives 150 < 210 and another VSync(0)
            // wait. A count of 1210 gives 210, which is not below 210, so the loop exits.
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147559336u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VSync_spyro(c, m);
                {
                    ulong pgxpA = c.V0;
                    ulong pgxpB = c.S0;
                    c.V0 = unchecked((uint)((int)c.V0 - (int)c.S0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, unchecked((uint)pgxpA), unchecked((uint)pgxpB));
                    {
                        ulong pgxpSltRt = c.V0;
                        c.V0 = ((int)c.V0 < (int)210) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)210), c.V0, unchecked((uint)pgxpSltRt));
                    }
                }
                // Both exits of the inner loop clear A2, so the second func_8001764C call always
                // receives A2 = 0.
                if (c.V0 == 0u) {
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    break;
                }
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2147559360u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VSync_spyro(c, m);
            }
            // The slot value is read before S2 moves to the next slot, so this second call uses
            // the same slot as the first.
            c.A0 = ps.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = ps.ReadU32(c.A1 + 18496);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 18496, c.A1);
            pgxpPrev = c.S2;
            c.S2 = c.S2 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)4), c.S2, unchecked((uint)pgxpPrev));
            c.RA = 2147559388u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001764C(c, m);
            c.RA = 2147559396u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800175E0(c, m);
            c.A0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147559404u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // VSync(8) is called after func_800175E0, before the bound check.
            VSync_spyro(c, m);
            pgxpPrev = c.S1;
            c.V0 = c.S1 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, unchecked((short)16), c.V0, unchecked((uint)pgxpPrev));
            {
                // This is a signed compare of the two stack addresses. After the fourth pass, S2
                // equals S1+16 and the loop ends.
                ulong pgxpLhs = c.S2;
                ulong pgxpRhs = c.V0;
                c.V0 = ((int)c.S2 < (int)c.V0) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, unchecked((uint)pgxpLhs), unchecked((uint)pgxpRhs));
            }
        } while (c.V0 != 0);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147559428u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The display mask is cleared again and both flag bytes are reset. PutDispEnv then
        // receives base+12840, which is V0 (base+12725) plus 115.
        SetDispMask_spyro(c, m);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        pgxpPrev = c.V0;
        c.V0 = c.V0 + 12725;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)12725), c.V0, unchecked((uint)pgxpPrev));
        ps.WriteU8(c.V0, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU8(c.At + 12857, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12857, 0u);
        pgxpPrev = c.V0;
        c.A0 = c.V0 + 115;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)115), c.A0, unchecked((uint)pgxpPrev));
        c.RA = 2147559456u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PutDispEnv_spyro(c, m);
        c.RA = 2147559464u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800175E0(c, m);
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147559472u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // SetDispMask(1) turns the display on after the environment is re-applied.
        SetDispMask_spyro(c, m);
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        pgxpPrev = c.A1;
        c.A1 = c.A1 + 9424;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)9424), c.A1, unchecked((uint)pgxpPrev));
        pgxpPrev = c.A1;
        // A0 = base+8624, the word that receives 192 just below and the argument to func_80058E18.
        c.A0 = c.A1 - 800;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, unchecked((short)-800), c.A0, unchecked((uint)pgxpPrev));
        c.V1 = 10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = 16383u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU32(c.A1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
        // The halfword stores at base+8640 and base+8642 keep only the low 16 bits of 20480, which
        // fit unchanged.
        c.V0 = 20480u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 9420, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 9420, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU16(c.At + 8640, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 8640, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU16(c.At + 8642, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 8642, c.V0);
        c.V0 = 192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At - 2200, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 2200, c.V1);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At - 2212, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 2212, c.V1);
        ps.WriteU32(c.A1 - 800, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 - 800, c.V0);
        c.RA = 2147559552u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80058E18(c, m);
        // If func_80058E18 leaves a different RA, the function returns at once. The remaining
        // global writes and the register and SP restore then run only when RA still holds the
        // value set before the call.
        if (c.RA != 2147559552u) {
            return;
        }
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At - 1748, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1748, 0u);
        c.RA = 2147559568u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800125B8(c, m);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At - 2340, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2340, c.V0);
        // This mirrors MIPS ori from register zero: 32768 is zero-extended, so V0 becomes 32768,
        // not a negative value.
        c.V0 = unchecked(0 | (int)32768);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)32768), c.V0, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 18484, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 18484, c.V0);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20448, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20448, c.V0);
        // V0 is loaded with 13 here, but it is written only to base-2068, after the two zero
        // stores that use the zero register.
        c.V0 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At - 2188, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2188, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At + 20452, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 20452, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ps.WriteU32(c.At - 2068, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2068, c.V0);
        // The epilogue restores RA, S2, S1 and S0 from the frame and releases the 56 bytes,
        // undoing the prologue in reverse.
        c.RA = ps.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52, c.RA);
        c.S2 = ps.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
        c.S1 = ps.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
        c.S0 = ps.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
        c.SP = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, unchecked((uint)((int)c.SP - 56)));
    }
}
