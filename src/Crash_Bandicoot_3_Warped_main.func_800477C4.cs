/*
 * Handles one event from a CD data read, passed as a status in A0 and an argument in A1, using
 * state kept in globals at fixed offsets below 0x80060000. On status 1 with sectors left, it pulls
 * one sector into the current destination, advances the destination pointer, decrements the
 * remaining count and increments the expected sector number. When the sector size is 512 words, it
 * first checks the sector header against the expected number. It then checks for completion or a
 * 1200-tick VSync timeout. If either holds, it pauses the drive, restores the saved CD callbacks,
 * and calls the stored completion callback with status 2 or 5 and the saved argument.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Works on the MIPS register file in c and guest memory in m. It uses a 40-byte frame: a
    /// 12-byte header buffer at SP+16, saved S0 at SP+32 and saved RA at SP+36. Every call sets RA
    /// to the return address the original jal would have produced. Each Pgxp.CpuTracking line
    /// mirrors the operation before it into the PGXP tracker, so it must stay next to that
    /// operation.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800477C4(CpuContext c, IMemory m)
    {
        // The cast assumes the runtime always passes a PSMemory here.
        var mem = (PSMemory)m;
        {
            uint a8 = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, a8);
            mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            // S0 holds the caller's second argument for the whole function; it is passed to the
            // completion callback at the end.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            // Only the low byte of A0 is treated as the status, so 0x101 compares equal to 1.
            uint a9 = c.A0;
            c.A0 = c.A0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)255, c.A0, a9);

            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            mem.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The argument is also published to a global at base-7788, regardless of the status
            // value.
            mem.WriteU32(c.At - 7788u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At - 7788u, c.S0);
            // Any status other than 1 falls through to the store at the end of this block, writing
            // -1 into the remaining-sector counter at base-7820, which marks the read as failed.
            if (c.A0 != c.V0)
            {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Remaining-sector counter; zero or negative means there is nothing left to read,
                // so the transfer work is skipped.
                c.V0 = mem.ReadU32(c.V0 - 7820u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7820u, c.V0);
                if ((int)c.V0 <= 0) goto L_WaitSync;
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Sector size in words. At 512 words, which is 2048 bytes, the header position is
                // verified before the payload is read.
                c.V1 = mem.ReadU32(c.V1 - 7824u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7824u, c.V1);
                c.V0 = 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Bit 0 of the flags word at base-7792 selects the CdGetSector2 path, wrapped
                    // in data-callback changes, over the plain CdGetSector path.
                    c.V0 = mem.ReadU32(c.V0 - 7792u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7792u, c.V0);
                    uint a10 = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, a10);
                    if (c.V0 == 0u)
                    {
                        uint a11 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, a11);
                    }
                    else
                    {
                        uint a12 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, a12);
                        // The data callback is cleared while the 3 header words are fetched and
                        // synced. It is then set to the fixed routine at 0x80040000+31380.
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.RA = 2147776564u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CdDataCallback_main(c, m);
                        uint a13 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, a13);
                        c.A1 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 2147776576u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CdGetSector2_main(c, m);
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.RA = 2147776584u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CdDataSync_main(c, m);
                        c.A0 = 2147745792u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        uint a14 = c.A0;
                        c.A0 = c.A0 + 31380u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)31380, c.A0, a14);
                        c.RA = 2147776600u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CdDataCallback_main(c, m);
                        goto L_PosToInt;
                    }
                    // Plain path: copy 3 words of the sector into the stack buffer at SP+16.
                    c.A1 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2147776616u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CdGetSector_main(c, m);
L_PosToInt:
                    uint a15 = c.SP;
                    // CdPosToInt converts the position at the start of the header buffer to a
                    // sector number, which is compared with the expected sector at base-7808.
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, a15);
                    c.RA = 2147776624u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CdPosToInt_main(c, m);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint a16 = c.V1;
                    c.V1 = c.V1 - 7808u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-7808), c.V1, a16);
                    c.V1 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
                    if (c.V0 != c.V1)
                    {
                        // On a mismatch, func_80048058 is called with the address 0x80010000+2800,
                        // and the counter is set to -1. Execution still continues into the payload
                        // read below.
                        c.A0 = 2147549184u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        uint a17 = c.A0;
                        c.A0 = c.A0 + 2800u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2800, c.A0, a17);
                        c.RA = 2147776664u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80048058(c, m);
                        c.V0 = 4294967295u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        mem.WriteU32(c.At - 7820u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7820u, c.V0);
                    }
                }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint a26 = c.V0;
                c.V0 = c.V0 - 7792u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-7792), c.V0, a26);
                // The same flag bit picks how the payload is copied from the destination pointer
                // at base-7832, using the sector size at base-7824 as the word count.
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                uint a27 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, a27);
                if (c.V0 != 0u)
                {
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = mem.ReadU32(c.A0 - 7832u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7832u, c.A0);
                    c.A1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = mem.ReadU32(c.A1 - 7824u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 7824u, c.A1);
                    c.RA = 2147776728u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CdGetSector2_main(c, m);
                    // The CdGetSector2 path jumps straight to the timeout check, so the pointer,
                    // counter and expected sector are not updated for this event.
                    goto L_WaitSync;
                }
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 7832u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7832u, c.A0);
                c.A1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = mem.ReadU32(c.A1 - 7824u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 7824u, c.A1);
                c.RA = 2147776760u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdGetSector_main(c, m);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 7824u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7824u, c.V0);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 7832u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7832u, c.V1);
                // The pointer advances by size words times 4 bytes; for example, 512 words moves
                // it from 0x80100000 to 0x80100800.
                uint a28 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, a28);
                uint a29 = c.V1;
                uint a30 = c.V0;
                c.V1 = a29 + a30;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, a29, a30);
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 7832u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7832u, c.V1);
                // The counter is decremented, for example from 3 to 2. Reaching 0 is what later
                // reports success.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 7820u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7820u, c.V0);
                uint a31 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, a31);
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 7820u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7820u, c.V0);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 7820u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7820u, c.V0);
                // The expected sector is incremented so the next header check looks for the
                // following sector.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 7808u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7808u, c.V0);
                uint a32 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, a32);
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 7808u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7808u, c.V0);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 7808u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7808u, c.V0);
                goto L_WaitSync;
            }
            // Reached only for a status other than 1; V0 is -1 here.
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 7820u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7820u, c.V0);
// VSync(-1) returns the current vertical-blank count, which is stored at base-7816.
L_WaitSync:
            c.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147776880u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VSync_main(c, m);
            c.At = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 7816u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7816u, c.V0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 7820u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7820u, c.V0);
            // A negative counter, meaning failure or a header mismatch, triggers func_80047B90
            // with argument 1.
            if ((int)c.V0 < 0)
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147776916u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80047B90(c, m);
            }
            c.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147776924u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VSync_main(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Timeout test: the start count at base-7812 plus 1200 is compared signed with the
            // current count. For example, a start of 1000 times out once VSync exceeds 2200.
            c.V1 = mem.ReadU32(c.V1 - 7812u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7812u, c.V1);
            uint a18 = c.V1;
            c.V1 = c.V1 + 1200u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1200, c.V1, a18);
            uint a19 = c.V1;
            uint a20 = c.V0;
            c.V1 = (int)a19 < (int)a20 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, a19, a20);
            if (c.V1 == 0u)
            {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // On timeout the counter is forced to -1, so the completion status below becomes
                // 5.
                mem.WriteU32(c.At - 7820u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7820u, c.V0);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 7820u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7820u, c.V0);
            // A counter of 0 means the read finished, so it goes straight to teardown. Otherwise
            // the timeout is re-checked with a fresh VSync, and the function returns early if
            // there is still time left.
            if (c.V0 != 0u)
            {
                c.A0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147776988u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VSync_main(c, m);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 7812u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7812u, c.V1);
                uint a21 = c.V1;
                c.V1 = c.V1 + 1200u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1200, c.V1, a21);
                uint a22 = c.V1;
                uint a23 = c.V0;
                c.V1 = (int)a22 < (int)a23 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, a22, a23);
                if (c.V1 == 0u) goto L_Exit;
            }
            // Teardown restores the sync and ready callbacks from the values saved at base-7804
            // and base-7800.
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 7804u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7804u, c.A0);
            c.RA = 2147777032u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdSyncCallback_main(c, m);
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 7800u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7800u, c.A0);
            c.RA = 2147777048u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdReadyCallback_main(c, m);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 7792u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7792u, c.V0);
            uint a24 = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, a24);
            if (c.V0 == 0u)
            {
                c.A0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
                // When the flag bit is set, the data callback saved at base-7796 is restored as
                // well.
                c.A0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 7796u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7796u, c.A0);
                c.RA = 2147777088u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdDataCallback_main(c, m);
                c.A0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            // CdControlF is sent command 9 with no parameter block.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147777100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdControlF_main(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The completion callback pointer at base-7844 is optional; when it is zero, nothing
            // is notified.
            c.V1 = mem.ReadU32(c.V1 - 7844u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7844u, c.V1);
            if (c.V1 != 0u)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 7820u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7820u, c.V0);
                // The status passed is 2 when the counter reached exactly 0. Any other value,
                // including -1, gives 5.
                if (c.V0 != 0u)
                {
                    c.A0 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    c.A0 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2147777152u;
                // The call goes through the dispatcher because the target is a guest address held
                // in V1, not a known function.
                Dispatcher.Call(c, m, c.V1);
            }
L_Exit:
            c.RA = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            uint a25 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, a25);
        return;
        }
    }
}
