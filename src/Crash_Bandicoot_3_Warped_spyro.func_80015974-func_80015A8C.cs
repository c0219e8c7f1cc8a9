/*
 * Five routines from the spyro overlay act on a shared register context and emulated memory, and
 * mirror each register and memory step into the Pgxp tracker whenever CpuTracking is on. Two of
 * them tear down a 128-byte stack frame, and one of those first stores V0 to a global word.
 * func_800159A4 checks two global words and may then reset the drive, install 0x80015A8C as the
 * read callback, wait for CdSync_spyro to report 2 and start a CdRead_spyro. func_80015A8C takes a
 * status in A0 and either repeats that same read or clears the words func_800159A4 tests.
 * func_80015A50 fills a fixed file record through CdSearchFile and converts it with
 * CdPosToInt_spyro.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Stores V0 to a global word, then does the same frame teardown as func_8001597C: it
        /// reloads RA and S0–S5 from SP+96..SP+120 and releases 128 bytes. The caller must have
        /// saved those registers at exactly these offsets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015974(CpuContext c, IMemory m)
        { // recomp.overlay=spyro
            PSMemory mem = (PSMemory)m;
            // 0x80070000 - 1924 gives 0x8006F87C, the word that receives V0.
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) { Lui(At, c.At); }
            mem.WriteU32(c.At - 1924u, (c.V0));
            if (Pgxp.CpuTracking) { Sw(V0, c.At - 1924u, (c.V0)); }
            // t0 holds SP before the pop and is used only by the Pgxp Addi record; none of the
            // loads below change SP.
            uint t0 = (c.SP);
            c.RA = mem.ReadU32(c.SP + 120);
            if (Pgxp.CpuTracking) { Lw(RA, c.SP + 120, (c.RA)); }
            c.S5 = mem.ReadU32(c.SP + 116);
            if (Pgxp.CpuTracking) { Lw(S5, c.SP + 116, (c.S5)); }
            c.S4 = mem.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking) { Lw(S4, c.SP + 112, (c.S4)); }
            c.S3 = mem.ReadU32(c.SP + 108);
            if (Pgxp.CpuTracking) { Lw(S3, c.SP + 108, (c.S3)); }
            c.S2 = mem.ReadU32(c.SP + 104);
            if (Pgxp.CpuTracking) { Lw(S2, c.SP + 104, (c.S2)); }
            c.S1 = mem.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking) { Lw(S1, c.SP + 100, (c.S1)); }
            c.S0 = mem.ReadU32(c.SP + 96);
            if (Pgxp.CpuTracking) { Lw(S0, c.SP + 96, (c.S0)); }
            // The frame is released only after every load, because each load addresses the saved
            // registers relative to the old SP.
            c.SP = (c.SP + 128);
            if (Pgxp.CpuTracking) { Addi(SP, SP, 128, c.SP, t0); }
        }

        /// <summary>
        /// Performs the same teardown as func_80015974 without the V0 store: it reloads RA and
        /// S0–S5 from the 128-byte frame and moves SP past it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001597C(CpuContext c, IMemory m)
        { // recomp.overlay=spyro
            PSMemory mem = (PSMemory)m;
            c.RA = mem.ReadU32(c.SP + 120);
            if (Pgxp.CpuTracking) { Lw(RA, c.SP + 120, (c.RA)); }
            c.S5 = mem.ReadU32(c.SP + 116);
            if (Pgxp.CpuTracking) { Lw(S5, c.SP + 116, (c.S5)); }
            c.S4 = mem.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking) { Lw(S4, c.SP + 112, (c.S4)); }
            c.S3 = mem.ReadU32(c.SP + 108);
            if (Pgxp.CpuTracking) { Lw(S3, c.SP + 108, (c.S3)); }
            c.S2 = mem.ReadU32(c.SP + 104);
            if (Pgxp.CpuTracking) { Lw(S2, c.SP + 104, (c.S2)); }
            c.S1 = mem.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking) { Lw(S1, c.SP + 100, (c.S1)); }
            c.S0 = mem.ReadU32(c.SP + 96);
            if (Pgxp.CpuTracking) { Lw(S0, c.SP + 96, (c.S0)); }
            uint t0 = (c.SP);
            c.SP = (c.SP + 128);
            if (Pgxp.CpuTracking) { Addi(SP, SP, 128, c.SP, t0); }
        }

        /// <summary>
        /// Restarts a CD read only when the word at 0x80070000 - 2320 is nonzero and, as a signed
        /// value, below the word at 0x80070000 - 1884. It then blocks until CdSync_spyro returns 2,
        /// clears the second word and issues CdRead_spyro. It uses its own 24-byte frame, with RA
        /// at +20 and S0 at +16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800159A4(CpuContext c, IMemory m)
        { // recomp.overlay=spyro
            PSMemory mem = (PSMemory)m;
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) { Lui(V1, c.V1); }
            // 0x80070000 - 2320 is 0x8006F6F0. A zero here skips all CD work.
            c.V1 = mem.ReadU32(c.V1 - 2320u);
            if (Pgxp.CpuTracking) { Lw(V1, c.V1 - 2320u, (c.V1)); }
            uint t0 = (c.SP);
            c.SP = (c.SP - 24);
            if (Pgxp.CpuTracking) { Addi(SP, SP, (short)(-24), c.SP, t0); }
            mem.WriteU32(c.SP + 20, (c.RA));
            if (Pgxp.CpuTracking) { Sw(RA, c.SP + 20, (c.RA)); }
            // S0 is saved on both paths because the restart path uses it to hold the constant 2
            // that the wait loop compares against.
            if (c.V1 == 0u)
            {
                mem.WriteU32(c.SP + 16, (c.S0));
                if (Pgxp.CpuTracking) { Sw(S0, c.SP + 16, (c.S0)); }
            }
            else
            {
                mem.WriteU32(c.SP + 16, (c.S0));
                if (Pgxp.CpuTracking) { Sw(S0, c.SP + 16, (c.S0)); }
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) { Lui(V0, c.V0); }
                // 0x80070000 - 1884 is 0x8006F89C. This word is the limit for the compare, and the
                // restart path sets it to zero.
                c.V0 = mem.ReadU32(c.V0 - 1884u);
                if (Pgxp.CpuTracking) { Lw(V0, c.V0 - 1884u, (c.V0)); }
                uint v0n2 = c.V1; uint v0n3 = c.V0;
                // The compare is signed. For example, V1 = 3 and limit = 5 gives 1, so a restart
                // follows. After the restart zeroes the limit, the same V1 = 3 gives 3 < 0 = 0, so
                // the restart does not repeat.
                c.V0 = ((int)v0n2 < (int)v0n3) ? 1u : 0u;
                if (Pgxp.CpuTracking) { Slt(V0, V1, V0, c.V0, v0n2, v0n3); }
                if (c.V0 != 0u)
                {
                    c.S0 = 2u;
                    if (Pgxp.CpuTracking) { Const(S0, (c.S0)); }
                    // RA is loaded with the address that follows each call, so the callee sees the
                    // register state of a real call site.
                    c.RA = 0x800159DCu;
                    if (Pgxp.CpuTracking) { Const(RA, (c.RA)); }
                    CdInit_spyro(c, m);
                    c.A0 = 0x80010000u;
                    if (Pgxp.CpuTracking) { Lui(A0, c.A0); }
                    uint t1 = (c.A0);
                    // 0x80010000 + 0x5a8c = 0x80015A8C, the value matching func_80015A8C's name.
                    // It is passed to CdReadCallback_spyro.
                    c.A0 = c.A0 + 0x5a8c;
                    if (Pgxp.CpuTracking) { Addi(A0, A0, 23180, c.A0, t1); }
                    c.RA = 0x800159ECu;
                    if (Pgxp.CpuTracking) { Const(RA, (c.RA)); }
                    CdReadCallback_spyro(c, m);
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) { Const(V0, (c.V0)); }
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) { Lui(At, c.At); }
                    // Sets 64 at 0x8007371C and zeroes 0x8007392C and 0x80073930 before waiting on
                    // the drive.
                    mem.WriteU32(c.At + 0x371c, (c.V0));
                    if (Pgxp.CpuTracking) { Sw(V0, c.At + 0x371c, (c.V0)); }
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) { Lui(At, c.At); }
                    mem.WriteU32(c.At + 0x392c, 0u);
                    if (Pgxp.CpuTracking) { Sw(Zero, c.At + 0x392c, 0u); }
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) { Lui(At, c.At); }
                    mem.WriteU32(c.At + 0x3930, 0u);
                    if (Pgxp.CpuTracking) { Sw(Zero, c.At + 0x3930, 0u); }
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) { Const(A0, (c.A0)); }
                    // Busy-waits on CdSync_spyro(1, 0). Interrupts are polled on every pass
                    // because the loop never leaves this method; without the poll, pending
                    // interrupts would not run while it waits.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) { Move(A1, Zero, (c.A1)); }
                        c.RA = 0x80015A14u;
                        if (Pgxp.CpuTracking) { Const(RA, (c.RA)); }
                        CdSync_spyro(c, m);
                        // The loop exits only when CdSync_spyro returns exactly 2. Any other value
                        // sets A0 back to 1 and retries, with no upper bound.
                        if (c.V0 == c.S0) { break; }
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) { Const(A0, (c.A0)); }
                    }
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) { Const(A0, (c.A0)); }
                    c.A0 = 0x80070000u;
                    if (Pgxp.CpuTracking) { Lui(A0, c.A0); }
                    // The first two CdRead_spyro arguments are taken from the words at 0x80072E3C
                    // and 0x80072E44. func_80015A8C reads the same two words, so both routines
                    // issue an identical read.
                    c.A0 = mem.ReadU32(c.A0 + 0x2e3c);
                    if (Pgxp.CpuTracking) { Lw(A0, c.A0 + 0x2e3c, (c.A0)); }
                    c.A1 = 0x80070000u;
                    if (Pgxp.CpuTracking) { Lui(A1, c.A1); }
                    c.A1 = mem.ReadU32(c.A1 + 0x2e44);
                    if (Pgxp.CpuTracking) { Lw(A1, c.A1 + 0x2e44, (c.A1)); }
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) { Lui(At, c.At); }
                    // The limit is zeroed before the read starts, which blocks a second restart
                    // until the limit is set again.
                    mem.WriteU32(c.At - 1884u, 0u);
                    if (Pgxp.CpuTracking) { Sw(Zero, c.At - 1884u, 0u); }
                    c.A2 = 128u;
                    if (Pgxp.CpuTracking) { Const(A2, (c.A2)); }
                    c.RA = 0x80015A3Cu;
                    if (Pgxp.CpuTracking) { Const(RA, (c.RA)); }
                    CdRead_spyro(c, m);
                }
            }
            // S0 and RA are restored from this method's own frame on both paths, so callers get
            // them back unchanged.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { Lw(RA, c.SP + 20, (c.RA)); }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { Lw(S0, c.SP + 16, (c.S0)); }
            uint t2 = (c.SP);
            c.SP = (c.SP + 24);
            if (Pgxp.CpuTracking) { Addi(SP, SP, 24, c.SP, t2); }
        }

        /// <summary>
        /// Saves S0 and RA, then makes S0 point at the fixed record at 0x80072E48. It calls
        /// CdSearchFile with that record and the caller's A0, then CdPosToInt_spyro on the same
        /// record. V0 is left as CdPosToInt_spyro leaves it, which makes that value the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015A50(CpuContext c, IMemory m)
        { // recomp.overlay=spyro
            PSMemory mem = (PSMemory)m;
            uint t0 = (c.SP);
            c.SP = (c.SP - 24);
            if (Pgxp.CpuTracking) { Addi(SP, SP, (short)(-24), c.SP, t0); }
            // The caller's argument moves to A1 because A0 must carry the record address for
            // CdSearchFile.
            c.A1 = (c.A0);
            if (Pgxp.CpuTracking) { Move(A1, A0, (c.A1)); }
            mem.WriteU32(c.SP + 16, (c.S0));
            if (Pgxp.CpuTracking) { Sw(S0, c.SP + 16, (c.S0)); }
            c.S0 = 0x80070000u;
            if (Pgxp.CpuTracking) { Lui(S0, c.S0); }
            uint t1 = (c.S0);
            c.S0 = c.S0 + 0x2e48;
            if (Pgxp.CpuTracking) { Addi(S0, S0, 11848, c.S0, t1); }
            mem.WriteU32(c.SP + 20, (c.RA));
            if (Pgxp.CpuTracking) { Sw(RA, c.SP + 20, (c.RA)); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { Move(A0, S0, (c.A0)); }
            c.RA = 0x80015A70u;
            if (Pgxp.CpuTracking) { Const(RA, (c.RA)); }
            // The record address is kept in S0 so that it survives this call and can be reloaded
            // into A0 for the conversion.
            CdSearchFile(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { Move(A0, S0, (c.A0)); }
            c.RA = 0x80015A78u;
            if (Pgxp.CpuTracking) { Const(RA, (c.RA)); }
            CdPosToInt_spyro(c, m);
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { Lw(RA, c.SP + 20, (c.RA)); }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { Lw(S0, c.SP + 16, (c.S0)); }
            uint t2 = (c.SP);
            c.SP = (c.SP + 24);
            if (Pgxp.CpuTracking) { Addi(SP, SP, 24, c.SP, t2); }
        }

        /// <summary>
        /// Handles a status in the low byte of A0. Any value other than 2 sends CdControl_spyro(2,
        /// 0x80072E40, 0) and then repeats the read func_800159A4 issues. A status of 2 zeroes
        /// 0x80072E60 and the two words func_800159A4 tests, so its next call does no CD work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015A8C(CpuContext c, IMemory m)
        { // recomp.overlay=spyro
            PSMemory mem = (PSMemory)m;
            uint t0 = (c.SP);
            c.SP = (c.SP - 24);
            if (Pgxp.CpuTracking) { Addi(SP, SP, (short)(-24), c.SP, t0); }
            uint t1 = (c.A0);
            // Only the low 8 bits are compared. For example, A0 = 0x102 masks to 2 and takes the
            // completion path.
            c.A0 = c.A0 & 255u;
            if (Pgxp.CpuTracking) { Andi(A0, A0, 255, c.A0, t1); }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { Const(V0, (c.V0)); }
            if (c.A0 != c.V0)
            {
                mem.WriteU32(c.SP + 16, (c.RA));
                if (Pgxp.CpuTracking) { Sw(RA, c.SP + 16, (c.RA)); }
                c.A0 = 2u;
                if (Pgxp.CpuTracking) { Const(A0, (c.A0)); }
                c.A1 = 0x80070000u;
                if (Pgxp.CpuTracking) { Lui(A1, c.A1); }
                uint t2 = (c.A1);
                c.A1 = c.A1 + 0x2e40;
                if (Pgxp.CpuTracking) { Addi(A1, A1, 11840, c.A1, t2); }
                c.A2 = 0u;
                if (Pgxp.CpuTracking) { Move(A2, Zero, (c.A2)); }
                c.RA = 0x80015AD4u;
                if (Pgxp.CpuTracking) { Const(RA, (c.RA)); }
                // The command is sent before CdRead_spyro, using the parameter word at 0x80072E40
                // and a zero third argument.
                CdControl_spyro(c, m);
                c.A0 = 0x80070000u;
                if (Pgxp.CpuTracking) { Lui(A0, c.A0); }
                c.A0 = mem.ReadU32(c.A0 + 0x2e3c);
                if (Pgxp.CpuTracking) { Lw(A0, c.A0 + 0x2e3c, (c.A0)); }
                c.A1 = 0x80070000u;
                if (Pgxp.CpuTracking) { Lui(A1, c.A1); }
                c.A1 = mem.ReadU32(c.A1 + 0x2e44);
                if (Pgxp.CpuTracking) { Lw(A1, c.A1 + 0x2e44, (c.A1)); }
                c.A2 = 128u;
                if (Pgxp.CpuTracking) { Const(A2, (c.A2)); }
                c.RA = 0x80015AECu;
                if (Pgxp.CpuTracking) { Const(RA, (c.RA)); }
                // The arguments match those in func_800159A4 (the words at 0x80072E3C and
                // 0x80072E44, and 128), so the read is retried unchanged.
                CdRead_spyro(c, m);
            }
            else
            {
                mem.WriteU32(c.SP + 16, (c.RA));
                if (Pgxp.CpuTracking) { Sw(RA, c.SP + 16, (c.RA)); }
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) { Lui(At, c.At); }
                mem.WriteU32(c.At + 0x2e60, 0u);
                if (Pgxp.CpuTracking) { Sw(Zero, c.At + 0x2e60, 0u); }
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) { Lui(At, c.At); }
                // Zeroing 0x80070000 - 1884 and 0x80070000 - 2320 makes func_800159A4 see V1 = 0
                // and skip the restart until some other code sets these words again.
                mem.WriteU32(c.At - 1884u, 0u);
                if (Pgxp.CpuTracking) { Sw(Zero, c.At - 1884u, 0u); }
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) { Lui(At, c.At); }
                mem.WriteU32(c.At - 2320u, 0u);
                if (Pgxp.CpuTracking) { Sw(Zero, c.At - 2320u, 0u); }
            }
            // RA is saved at SP+16 on both branches, so this single restore serves either path.
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { Lw(RA, c.SP + 16, (c.RA)); }
            uint t3 = (c.SP);
            c.SP = (c.SP + 24);
            if (Pgxp.CpuTracking) { Addi(SP, SP, 24, c.SP, t3); }
        }
    }
}
