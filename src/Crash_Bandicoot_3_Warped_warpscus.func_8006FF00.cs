/*
 * Runs a sequence of calls on the structure passed in A0, which stays in S2 throughout. It first
 * clears and acts on a flag reached through the pointer at offset 0xC. It then calls two routines
 * depending on func_80070F28's result, and passes the structure's first word to func_80071408. If
 * the flag behind the pointer at offset 0x8 is set, it retries func_80048CC8 up to nine times,
 * calling VSync_main between tries, and clears that flag only if a try returns 1 early. Each
 * register and memory step is mirrored to the PGXP tracker when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_warpscus
    {
        /// <summary>
        /// Uses the MIPS convention on the shared CpuContext: argument in A0, results in V0, with
        /// S0–S3 and RA preserved through a 0x28-byte stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006FF00(CpuContext c, IMemory m)
        {
            // The cast PSMemory serves this function's own loads and stores, while the untyped
            // IMemory is what gets forwarded to callees.
            PSMemory mem = (PSMemory)m;
            uint _rMaybe_RD_17Pre50, _rMaybe_RD_18Pre51, _rMaybe_RD_19Pre52, _rMaybe_RD_2Pre53, _rMaybe_RD_2Pre54, _rMaybe_RD_2Pre55, _rMaybe_RD_25Pre57, _rMaybe_RD;
            // The pre-adjust SP is kept only so the tracker can record the source value of the
            // addi.
            _rMaybe_RD_25Pre57 = c.SP;
            c.SP = c.SP - 0x28;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFFD8)), c.SP, _rMaybe_RD_25Pre57);
            // S0–S3 and RA go to SP+0x10..0x20 before S2 is overwritten; the epilogue reloads the
            // same slots, so both sets of offsets must agree.
            mem.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            // S2 keeps the structure pointer across every call below, since A0 is reused for
            // arguments.
            c.S2 = c.A0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 0x20, c.RA);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
            mem.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
            mem.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            // Two loads: S2+0xC holds a pointer, and the word it points to acts as a flag.
            c.V1 = mem.ReadU32(c.S2 + 0xC);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0xC, c.V1);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            if (c.V0 != 0u)
            {
                // The flag is zeroed before func_80071BD0 runs, so a later call of this function
                // skips that routine unless the flag is set again.
                mem.WriteU32(c.V1, 0u);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0u);
                c.RA = 0x8006FF3C;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80071BD0(c, m);
            }
            c.RA = 0x8006FF44;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80070F28(c, m);
            // V0 is func_80070F28's return value; nonzero leads to func_80071564 with 2, then
            // func_800715B4 with 0.
            if (c.V0 != 0u)
            {
                c.A0 = 0x2;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8006FF54;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80071564(c, m);
                c.A0 = 0x0;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8006FF5C;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800715B4(c, m);
            }
            c.A0 = mem.ReadU32(c.S2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
            c.RA = 0x8006FF68;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80071408(c, m);
            c.V0 = mem.ReadU32(c.S2 + 0x8);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x8, c.V0);
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            // Same pointer-then-flag pattern as at offset 0xC.
            if (c.V0 != 0u)
            {
                c.A0 = 0x3C;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8006FF88;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Crash_Bandicoot_3_Warped_main.VSync_main(c, m);
                // S1 counts failed tries from 0, and S3 holds 1, the result treated as success;
                // both are callee-saved so they survive the calls in the loop.
                c.S1 = 0x0;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.S3 = 0x1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                while (true)
                {
                    // Polling each pass lets pending interrupts be serviced while this loop waits.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU32(c.S2 + 0x10);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x10, c.A0);
                    c.RA = 0x8006FF9C;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Crash_Bandicoot_3_Warped_main.func_80048CC8(c, m);
                    c.A0 = 0x14;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.S0 = c.V0;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 0x8006FFA8;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Crash_Bandicoot_3_Warped_main.VSync_main(c, m);
                    // On success V0 becomes S1 < 3 (signed), so a 1 on the first, second or third
                    // try (S1 = 0, 1, 2) yields 1, and a later one yields 0.
                    if (c.S0 == c.S3)
                    {
                        _rMaybe_RD_19Pre52 = c.S1;
                        c.V0 = (((int)(c.S1)) < 0x3) ? 1u : 0u;
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)(0x3)), c.V0, _rMaybe_RD_19Pre52);
                        break;
                    }
                    _rMaybe_RD_18Pre51 = c.S1;
                    c.V0 = (((int)(c.S1)) < 0x3) ? 1u : 0u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)(0x3)), c.V0, _rMaybe_RD_18Pre51);
                    _rMaybe_RD_17Pre50 = c.S1;
                    // Example: after the ninth failure S1 goes from 8 to 9, 9 < 9 is false, and
                    // the loop exits with V0 = (9 < 3) = 0, so running out of tries never clears
                    // the flag.
                    c.S1 = c.S1 + 0x1;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(0x1)), c.S1, _rMaybe_RD_17Pre50);
                    _rMaybe_RD_2Pre53 = c.S1;
                    c.V0 = (((int)(c.S1)) < 0x9) ? 1u : 0u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)(0x9)), c.V0, _rMaybe_RD_2Pre53);
                    if (c.V0 == 0u)
                    {
                        _rMaybe_RD_2Pre55 = c.S1;
                        c.V0 = (((int)(c.S1)) < 0x3) ? 1u : 0u;
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)(0x3)), c.V0, _rMaybe_RD_2Pre55);
                        break;
                    }
                    _rMaybe_RD_2Pre54 = c.S1;
                    c.V0 = (((int)(c.S1)) < 0x3) ? 1u : 0u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)(0x3)), c.V0, _rMaybe_RD_2Pre54);
                }
                // The pointer at S2+0x8 is reloaded because V0 was overwritten by the comparisons.
                if (c.V0 != 0u)
                {
                    c.V0 = mem.ReadU32(c.S2 + 0x8);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x8, c.V0);
                    mem.WriteU32(c.V0, 0u);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                }
            }
            // Restores RA and S0–S3 from the prologue's slots, then releases the 0x28-byte frame.
            c.RA = mem.ReadU32(c.SP + 0x20);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
            c.S3 = mem.ReadU32(c.SP + 0x1C);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            _rMaybe_RD = c.SP;
            c.SP = c.SP + 0x28;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x28)), c.SP, _rMaybe_RD);
        }
    }
}
