/*
 * Host versions of guest graphics-library routines that share a small state block near 0x8005F400.
 * The block holds a debug-level byte at 0x8005F40A, a byte at 0x8005F409 that SetGraphQueue_main
 * returns and replaces, a callback word at 0x8005F414, and a word at 0x8005F400 that points to a
 * table of function pointers. SetGraphQueue_main, DrawSyncCallback_main and SetDispMask_main each
 * read the debug byte first. When it is 2 or more, they call the function whose address is stored
 * at 0x8005F404, passing a fixed guest address and their own argument. Register and memory effects
 * are mirrored into PGXP tracking when it is on, and DrawSync_main passes straight to the LibGpu
 * runtime.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetGraphQueue_main(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        uint _pgxp_sp_0 = c.SP;
        // Opens a 32-byte frame. Saved registers go at offsets 16 to 28, which leaves the low 16
        // bytes as the MIPS o32 argument area for callees.
        c.SP -= 32u;
        // PGXP register numbers are MIPS indices: 29 is SP, 16 to 18 are S0 to S2, 31 is RA, 2 is
        // V0, and 4 and 5 are A0 and A1.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _pgxp_sp_0);
        M.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        M.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        uint _pgxp_move_a = c.S1;
        // S1 = 0x80060000 - 0xbf7 = 0x8005F409, the byte this routine returns and replaces. S1 + 1
        // = 0x8005F40A is the debug byte that GetGraphDebug_main also reads.
        c.S1 -= 0xbf7u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -3063, c.S1, _pgxp_move_a);
        M.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        M.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.V0 = M.ReadU8(c.S1 + 1u);
        // A byte load gives PGXP no tracked value, so the register's tracking is invalidated
        // instead of updated.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // S2 keeps the previous value of the byte, so it can be returned in V0 on both paths
        // below.
        c.S2 = M.ReadU8(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
        uint _pgxp_sltiu_b2 = c.V0;
        // V0 is 1 for debug levels 0 and 1, so the report call runs only for level 2 and up. For
        // example, level 2 gives 0 and takes the else branch.
        c.V0 = (uint)((c.V0 < 2u) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, _pgxp_sltiu_b2);
        // Both branches copy the argument into S0, because A0 is reused as the first argument of
        // the calls and S0 is callee-saved across guest calls.
        if (c.V0 != 0) {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        }
        else {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.A0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint _pgxp_move_b9 = c.A0;
            c.A0 += 0xd6cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 3436, c.A0, _pgxp_move_b9);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Fetches the function pointer stored at 0x8005F404 and calls it with A0 = 0x80010D6C
            // and A1 = the requested value.
            c.V0 = M.ReadU32(c.V0 - 0xbfcu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xbfcu, c.V0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            /*  0x8004C498: JAL  $v0  */ c.RA = 0x8004C4A0u; Dispatcher.Call(c, m, c.V0);
        }
        // The byte is read again after the optional call and compared with the full 32-bit
        // argument. An argument above 255 therefore never matches and always takes the update
        // path.
        c.V0 = M.ReadU8(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // If the requested value already equals the current byte, nothing else happens and the old
        // value is returned.
        if (c.S0 == c.V0) {
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        }
        else {
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Otherwise, the word at 0x8005F400 is used as a table pointer, and its entry at
            // offset 52 is called with A0 = 1 before the byte changes.
            c.V0 = M.ReadU32(c.V0 - 0xc00u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xc00u, c.V0);
            c.V0 = M.ReadU32(c.V0 + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 52u, c.V0);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            /*  0x8004C4C4: JAL  $v0  */ c.RA = 0x8004C4CCu; Dispatcher.Call(c, m, c.V0);
            c.A0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // Only the low byte of the argument is stored. This happens after the table call and
            // just before DMACallback_main runs with A0 = 2 and A1 = 0.
            M.WriteU8(c.S1, (byte)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.S0);
            /*  0x8004C4D4: JAL  DMACallback_main  */
            c.RA = 0x8004C4DCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DMACallback_main(c, m);
            // V0 is reloaded from S2 because DMACallback_main may overwrite it.
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        }
        // Restores RA and the callee-saved registers from the frame, then releases the 32 bytes.
        c.RA = M.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = M.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = M.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = M.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint _pgxp_jr_12 = c.SP;
        c.SP += 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _pgxp_jr_12);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetGraphDebug_main(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Returns in V0 the zero-extended debug byte at 0x80060000 - 0xbf6 = 0x8005F40A. The same
        // byte gates the report calls in the routines around it.
        c.V0 = M.ReadU8(c.V0 - 0xbf6u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawSyncCallback_main(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        uint _pgxp_sp_13 = c.SP;
        c.SP -= 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _pgxp_sp_13);
        M.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint _pgxp_move_c = c.S0;
        // S0 = 0x8005F40A, the debug byte. The callback word sits 10 bytes further on, at
        // 0x8005F414.
        c.S0 -= 0xbf6u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -3062, c.S0, _pgxp_move_c);
        M.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        M.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.V0 = M.ReadU8(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint _pgxp_sltiu_d14 = c.V0;
        c.V0 = (uint)((c.V0 < 2u) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, _pgxp_sltiu_d14);
        // Same gate as in SetGraphQueue_main. The argument is kept in S1 across the optional
        // report call, which uses the message address 0x80010D80.
        if (c.V0 != 0) {
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        }
        else {
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = M.ReadU32(c.V0 - 0xbfcu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xbfcu, c.V0);
            c.A0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint _pgxp_move_e19 = c.A0;
            c.A0 += 0xd80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 3456, c.A0, _pgxp_move_e19);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            /*  0x8004C544: JAL  $v0  */ c.RA = 0x8004C54Cu; Dispatcher.Call(c, m, c.V0);
        }
        // Swaps the stored word: the previous value is returned in V0 and the argument replaces
        // it. A zero argument is stored like any other value.
        c.V0 = M.ReadU32(c.S0 + 10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 10u, c.V0);
        M.WriteU32(c.S0 + 10u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 10u, c.S1);
        c.RA = M.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = M.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = M.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint _pgxp_jr_21 = c.SP;
        c.SP += 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _pgxp_jr_21);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDispMask_main(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        uint _pgxp_sp_22 = c.SP;
        c.SP -= 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _pgxp_sp_22);
        M.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        uint _pgxp_move_f = c.S1;
        // S1 = 0x8005F40A, the debug byte. The report call below passes 0x80010D9C along with the
        // argument.
        c.S1 -= 0xbf6u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -3062, c.S1, _pgxp_move_f);
        M.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        M.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.V0 = M.ReadU8(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint _pgxp_sltiu_d23 = c.V0;
        c.V0 = (uint)((c.V0 < 2u) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, _pgxp_sltiu_d23);
        if (c.V0 != 0) {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        }
        else {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.A0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint _pgxp_move_g28 = c.A0;
            c.A0 += 0xd9cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 3484, c.A0, _pgxp_move_g28);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = M.ReadU32(c.V0 - 0xbfcu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xbfcu, c.V0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            /*  0x8004C5A8: JAL  $v0  */ c.RA = 0x8004C5B0u; Dispatcher.Call(c, m, c.V0);
        }
        // A nonzero argument skips the call. A zero argument calls func_8004F1A4 with A0 =
        // 0x8005F474 (debug byte address + 0x6a), A1 = 0xFFFFFFFF and A2 = 20.
        if (c.S0 != 0) {
            c.A0 = c.S1 + 0x6au;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 106, c.A0, c.S1);
        }
        else {
            c.A0 = c.S1 + 0x6au;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 106, c.A0, c.S1);
            c.A1 = 0xffffffffu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            /*  0x8004C5BC: JAL  func_8004F1A4  */
            c.RA = 0x8004C5C4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004F1A4(c, m);
        }
        // Builds a GPU GP1 command 0x03 (display enable), where setting bit 0 turns the display
        // off. An argument of 0 yields 0x03000001, and any nonzero argument yields 0x03000000.
        c.A0 = 0x03000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = M.ReadU32(c.V0 - 0xc00u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xc00u, c.V0);
        if (c.S0 == 0) {
            uint _pgxp_or_29 = c.A0;
            c.A0 |= 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1, c.A0, _pgxp_or_29);
        }
        else {
            uint _pgxp_add_30 = c.A0;
            c.A0 |= 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1, c.A0, _pgxp_add_30);
            // The OR result is discarded here: A0 is reloaded, so the nonzero case sends bit 0
            // clear and keeps the display on.
            c.A0 = 0x03000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        // The command goes to the function at offset 16 of the table that 0x8005F400 points to. RA
        // is set to the guest return address before dispatching.
        c.V0 = M.ReadU32(c.V0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
        c.RA = 0x8004C5ECu;
        /*  0x8004C5E4: JALR  $v0  */ Dispatcher.Call(c, m, c.V0);
        c.RA = M.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = M.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = M.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint _pgxp_jr_31 = c.SP;
        c.SP += 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _pgxp_jr_31);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawSync_main(CpuContext c, IMemory m) {
        // The whole routine is handed to LibGpu.DrawSync with the same context and memory, and
        // nothing else runs before or after that call.
        LibGpu.DrawSync(c, m);
        return;
    }
}
