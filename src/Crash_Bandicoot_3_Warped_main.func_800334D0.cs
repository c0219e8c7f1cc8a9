/*
 * Scans a table of 80-byte records from a start index held at GP+652 up to index 23. For each
 * record whose flag bit is set and whose key word equals the nonzero argument in A0, it calls
 * func_80033C54 and then clears that record's key word and one byte. The function follows the MIPS
 * calling convention through CpuContext. It saves RA and S0–S4 in a 48-byte stack frame and keeps
 * its loop state in saved registers so the state survives the call. When Pgxp.CpuTracking is on,
 * each register or memory change is also reported to the PGXP tracker.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Interrupts;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800334D0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
        var pm = (RecompOne.Runtime.Memory.PSMemory)m;
        uint _oldSp = c.SP;
        // Frame layout: SP+16 is a scratch word whose address is passed to the callee, and SP+24
        // through SP+44 hold S0–S4 and RA.
        c.SP = unchecked((uint)(c.SP + -48));
        if (Pgxp.CpuTracking)
            Addi(29, 29, unchecked((short)(-48)), c.SP, _oldSp);
        pm.WriteU32((uint)(c.SP + 36), c.S3); if (Pgxp.CpuTracking)
            Sw(19, unchecked((uint)(c.SP + 36)), c.S3);
        // The argument is copied into S3 so it stays available across the call, which may
        // overwrite A0.
        c.S3 = c.A0; if (Pgxp.CpuTracking)
            Move(19, 4, c.S3);
        pm.WriteU32((uint)(c.SP + 44), c.RA); if (Pgxp.CpuTracking)
            Sw(31, unchecked((uint)(c.SP + 44)), c.RA);
        pm.WriteU32((uint)(c.SP + 40), c.S4); if (Pgxp.CpuTracking)
            Sw(20, unchecked((uint)(c.SP + 40)), c.S4);
        pm.WriteU32((uint)(c.SP + 32), c.S2); if (Pgxp.CpuTracking)
            Sw(18, unchecked((uint)(c.SP + 32)), c.S2);
        pm.WriteU32((uint)(c.SP + 28), c.S1); if (Pgxp.CpuTracking)
            Sw(17, unchecked((uint)(c.SP + 28)), c.S1);
        // A zero argument skips the scan entirely. S0 is still stored on this path because the
        // shared epilogue reloads it on every path.
        if (c.S3 == 0)
        {
            pm.WriteU32((uint)(c.SP + 24), c.S0); if (Pgxp.CpuTracking)
                Sw(16, unchecked((uint)(c.SP + 24)), c.S0);
        }
        else
        {
            {
                pm.WriteU32((uint)(c.SP + 24), c.S0); if (Pgxp.CpuTracking)
                    Sw(16, unchecked((uint)(c.SP + 24)), c.S0);
                // The start index read here becomes the loop counter S1.
                c.S1 = pm.ReadU32((uint)(c.GP + 652)); if (Pgxp.CpuTracking)
                    Lw(17, unchecked((uint)(c.GP + 652)), c.S1);
                c.V1 = (uint)(0x80070000 + 0x0); if (Pgxp.CpuTracking)
                    Lui(3, c.V1);
                {
                    // Base address of the table: 0x80070000 - 14376 = 0x8006C7D8.
                    var _old = c.V1; c.V1 = unchecked((uint)(c.V1 + -14376)); if (Pgxp.CpuTracking)
                        Addi(3, 3, unchecked((short)(-14376)), c.V1, _old);
                }
                {
                    // These steps compute index*80 as ((index<<2) + index) << 4. For example,
                    // index 2 gives (8 + 2) << 4 = 160, so S2 points 160 bytes past the base.
                    var _old = c.S1; c.V0 = (uint)(c.S1 << 2); if (Pgxp.CpuTracking)
                        Sll(2, 17, 2, c.V0, _old);
                }
                {
                    var _old0 = c.V0; var _old1 = c.S1; c.V0 = unchecked((uint)(c.V0 + c.S1)); if (Pgxp.CpuTracking)
                        Add(2, 2, 17, c.V0, _old0, _old1);
                }
                {
                    var _old = c.V0; c.V0 = (uint)(c.V0 << 4); if (Pgxp.CpuTracking)
                        Sll(2, 2, 4, c.V0, _old);
                }
                {
                    var _old0 = c.V0; var _old1 = c.V1; c.S2 = unchecked((uint)(c.V0 + c.V1)); if (Pgxp.CpuTracking)
                        Add(18, 2, 3, c.S2, _old0, _old1);
                }
                {
                    // The comparison is signed, so a start index of 24 or more skips the loop and
                    // goes straight to the epilogue.
                    var _old = c.S1; c.V0 = (int)c.S1 < 24 ? 1u : 0u; if (Pgxp.CpuTracking)
                        Slti(2, 17, unchecked((short)(24)), c.V0, _old);
                }
                // Not treating 'beq' as branch, manually converted to 'if' block.
                if (c.V0 == 0)
                {
                    // S4 is set to 60 on both paths. It is only used when it is stored to GP+392
                    // before each call.
                    c.S4 = 60; if (Pgxp.CpuTracking)
                        Const(20, c.S4);
                }
                else
                {
                    c.S4 = 60; if (Pgxp.CpuTracking)
                        Const(20, c.S4);
                    {
                        // S0 is offset 29 into the current record. From S0, the flags word is at
                        // S0-25 (record+4), the key word is at S0-17 (record+12), and the cleared
                        // byte is at S0 itself (record+29).
                        var _old = c.S2; c.S0 = unchecked((uint)(c.S2 + 29)); if (Pgxp.CpuTracking)
                            Addi(16, 18, unchecked((short)(29)), c.S0, _old);
                    }
                    while (true)
                    {
                        // Poll is called once per record, so a long scan still gives the runtime's
                        // interrupt handling a chance to run.
                        Poll(c, m);
                        c.V0 = pm.ReadU32((uint)(c.S0 - 25)); if (Pgxp.CpuTracking)
                            Lw(2, unchecked((uint)(c.S0 - 25)), c.V0);
                        {
                            // The shift and mask isolate bit 3 of the flags word. Records with
                            // that bit clear are skipped without reading their key.
                            var _old = c.V0; c.V0 = (uint)(c.V0 >> 3); if (Pgxp.CpuTracking)
                                Srl(2, 2, 3, c.V0, _old);
                        }
                        {
                            var _old = c.V0; c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking)
                                Andi(2, 2, unchecked((ushort)(1)), c.V0, _old);
                        }
                        // Not treating 'beq' as branch, manually converted to 'if' block.
                        if (c.V0 != 0)
                        {
                            c.V0 = pm.ReadU32((uint)(c.S0 - 17)); if (Pgxp.CpuTracking)
                                Lw(2, unchecked((uint)(c.S0 - 17)), c.V0);
                            // Not treating 'beq' as branch, manually converted to 'if' block.
                            if (c.V0 != c.S3)
                            {
                                // A1 is loaded on both paths but is only consumed as an argument
                                // to func_80033C54.
                                c.A1 = (uint)(0x40000000); if (Pgxp.CpuTracking)
                                    Lui(5, c.A1);
                            }
                            else
                            {
                                c.A1 = (uint)(0x40000000); if (Pgxp.CpuTracking)
                                    Lui(5, c.A1);
                                // A word at SP+16 is zeroed, and A2 receives its address. The
                                // callee therefore gets a pointer to a zero-initialised stack
                                // word.
                                pm.WriteU32((uint)(c.SP + 16), 0); if (Pgxp.CpuTracking)
                                    Sw(0, unchecked((uint)(c.SP + 16)), 0);
                                c.A0 = pm.ReadU32((uint)(c.S2)); if (Pgxp.CpuTracking)
                                    Lw(4, unchecked((uint)(c.S2)), c.A0);
                                c.A3 = pm.ReadU32((uint)(c.S0 - 17)); if (Pgxp.CpuTracking)
                                    Lw(7, unchecked((uint)(c.S0 - 17)), c.A3);
                                // The value 60 in S4 is written to GP+392 before every call, not
                                // just the first, so whatever the callee or code it reaches stores
                                // there is reset each time.
                                pm.WriteU32((uint)(c.GP + 392), c.S4); if (Pgxp.CpuTracking)
                                    Sw(20, unchecked((uint)(c.GP + 392)), c.S4);
                                {
                                    var _old = c.SP; c.A2 = unchecked((uint)(c.SP + 16)); if (Pgxp.CpuTracking)
                                        Addi(6, 29, unchecked((short)(16)), c.A2, _old);
                                }
                                // RA is set to the address after the call site so the check below
                                // can tell whether the callee returned normally.
                                c.RA = (uint)(0x80033560); if (Pgxp.CpuTracking)
                                    Const(31, c.RA);
                                func_80033C54(c, m);
                                // If RA no longer holds that address, the function returns at
                                // once. In that case the saved registers are not reloaded and SP
                                // is not restored.
                                if (c.RA != 0x80033560)
                                {
                                    return;
                                }
                                // Clearing the key matters because a zero argument exits early. A
                                // cleared record therefore cannot match again until its key is
                                // rewritten.
                                pm.WriteU32((uint)(c.S0 - 17), 0); if (Pgxp.CpuTracking)
                                    Sw(0, unchecked((uint)(c.S0 - 17)), 0);
                                // The byte store is reported to PGXP as an invalidation of that
                                // address rather than as a tracked value.
                                pm.WriteU8((uint)(c.S0), 0); if (Pgxp.CpuTracking)
                                    InvalidateMem(c.S0, 0);
                            }
                        }
                        {
                            var _old = c.S1; c.S1 = unchecked((uint)(c.S1 + 1)); if (Pgxp.CpuTracking)
                                Addi(17, 17, unchecked((short)(1)), c.S1, _old);
                        }
                        {
                            // S0 and S2 advance by one 80-byte record together, so the offsets
                            // from S0 and the S2 record pointer always refer to the same record.
                            var _old = c.S0; c.S0 = unchecked((uint)(c.S0 + 80)); if (Pgxp.CpuTracking)
                                Addi(16, 16, unchecked((short)(80)), c.S0, _old);
                        }
                        {
                            // The loop ends after index 23. S2 is advanced on both branches, so
                            // after the last pass it points one record past the end, but the
                            // epilogue overwrites it anyway.
                            var _old = c.S1; c.V0 = (int)c.S1 < 24 ? 1u : 0u; if (Pgxp.CpuTracking)
                                Slti(2, 17, unchecked((short)(24)), c.V0, _old);
                        }
                        // Not treating 'bne' as branch, manually converted to 'if' block.
                        if (c.V0 != 0)
                        {
                            {
                                var _old = c.S2; c.S2 = unchecked((uint)(c.S2 + 80)); if (Pgxp.CpuTracking)
                                    Addi(18, 18, unchecked((short)(80)), c.S2, _old);
                            }
                        }
                        else
                        {
                            {
                                var _old = c.S2; c.S2 = unchecked((uint)(c.S2 + 80)); if (Pgxp.CpuTracking)
                                    Addi(18, 18, unchecked((short)(80)), c.S2, _old);
                            }
                            break;
                        }
                    }
                }
            }
        }
        // The epilogue reloads the saved registers from the same offsets the prologue used. This
        // includes restoring S3, which held the argument.
        c.RA = pm.ReadU32((uint)(c.SP + 44)); if (Pgxp.CpuTracking)
            Lw(31, unchecked((uint)(c.SP + 44)), c.RA);
        c.S4 = pm.ReadU32((uint)(c.SP + 40)); if (Pgxp.CpuTracking)
            Lw(20, unchecked((uint)(c.SP + 40)), c.S4);
        c.S3 = pm.ReadU32((uint)(c.SP + 36)); if (Pgxp.CpuTracking)
            Lw(19, unchecked((uint)(c.SP + 36)), c.S3);
        c.S2 = pm.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking)
            Lw(18, unchecked((uint)(c.SP + 32)), c.S2);
        c.S1 = pm.ReadU32((uint)(c.SP + 28)); if (Pgxp.CpuTracking)
            Lw(17, unchecked((uint)(c.SP + 28)), c.S1);
        c.S0 = pm.ReadU32((uint)(c.SP + 24)); if (Pgxp.CpuTracking)
            Lw(16, unchecked((uint)(c.SP + 24)), c.S0);
        {
            // Adding 48 pops the frame and returns SP to its value on entry.
            var _old = c.SP; c.SP = unchecked((uint)(c.SP + 48)); if (Pgxp.CpuTracking)
                Addi(29, 29, unchecked((short)(48)), c.SP, _old);
        }
    }
}
