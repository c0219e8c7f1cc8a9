/*
 * Either calls a target function at once or records it in a 64-slot ring of 96-byte records that
 * starts at 0x80070000 + 0x5108, with the ring's head and tail words at 0x80070000 - 0x166C and -
 * 0x1668. func_8005D9C0 first waits for a free slot, using func_8005E264 and func_8005DCA0. It
 * then puts its work between two SetIntrMask_spyro calls: the first gets A0 = 0, and the second
 * gets the value the first returned. If the flag byte at -0x176F is clear, or MustDefer reports
 * nothing pending or busy, it waits on a status bit and calls the target through Dispatcher.
 * Otherwise it fills the head record, advances head and calls func_8005DCA0. Each exit goes
 * through RestoreFrame, which undoes the prologue and leaves the result in V0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Inputs: A0 is the address called through Dispatcher (kept in S3), A1 is a value or source
    /// pointer (S0), A2 is a byte count for copying from A1 (S1), and A3 is a further argument
    /// (S2). Returns -1 if func_8005E264 reports nonzero while the ring is full, 0 after an
    /// immediate call, and otherwise the number of records pending after the enqueue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D9C0(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException when the memory object is not a PSMemory.
        var ram = (PSMemory)m;
        var origSP = c.SP;
        // Opens a 40-byte frame; S0–S3 and RA go to offsets 0x10–0x20, the same slots RestoreFrame
        // reads back.
        c.SP -= 0x28u;
        // Each guarded PgxpCpu call replays the step before it into PGXP tracking, using MIPS
        // register numbers (29 SP, 31 RA, 16–19 S0–S3, 2–7 V0–A3). Any new step should get a
        // matching mirror call.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, origSP);
        ram.WriteU32(c.SP + 0x1Cu, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        // The arguments are moved into callee-saved registers so they survive the nested calls
        // below.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        ram.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        ram.WriteU32(c.SP + 0x14u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        ram.WriteU32(c.SP + 0x18u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        ram.WriteU32(c.SP + 0x20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        c.S2 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        // Before each direct call, RA is set to the address just after the matching hardware call
        // site, so callees see the return address they would see on hardware.
        c.RA = 0x8005D9ECu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8005E230(c, m);

        // The ring is full when (head + 1) & 63 equals tail. For example, head 63 and tail 0 gives
        // 64 & 63 = 0, which is full, so at most 63 records can be pending.
        while (true)
        {
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ram.ReadU32(c.V0 - 0x166Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5740u, c.V0);
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ram.ReadU32(c.V1 - 0x1668u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5736u, c.V1);
            origSP = c.V0;
            c.V0 += 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, origSP);
            origSP = c.V0;
            c.V0 &= 0x3Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, origSP);
            if (c.V0 != c.V1)
            {
                break;
            }
            // Lets the runtime deliver interrupts inside this wait, as every wait loop in this
            // method does.
            Interrupts.Poll(c, m);
            c.RA = 0x8005D9FCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005E264(c, m);
            // A nonzero result gives up and returns -1 with nothing queued and no interrupt-mask
            // change.
            if (c.V0 != 0u)
            {
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                RestoreFrame();
                return;
            }
            // V0 is preset to -1 before func_8005DCA0; after it returns, the loop rereads head and
            // tail and tests again.
            c.V0 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.RA = 0x8005DA0Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005DCA0(c, m);
        }

        // The V0 returned by this SetIntrMask_spyro call is stored at -0x1664 and later reloaded
        // as A0 for the second call on both success paths. All the ring and record updates happen
        // between the two calls.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x8005DA34u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetIntrMask_spyro(c, m);
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // This flag byte is only tested at the branch below, after the two stores.
        c.V1 = ram.ReadU8(c.V1 - 0x176Fu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ram.WriteU32(c.At - 0x1664u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5732u, c.V0);
        c.V0 = 0x00000001u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The word at -0x1768 is set to 1 on both the immediate and the deferred path.
        ram.WriteU32(c.At - 0x1768u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5992u, c.V0);

        // The || short-circuits, so a zero flag byte always takes the immediate path, even while
        // records are pending; MustDefer runs only when the byte is nonzero.
        if (c.V1 == 0u || !MustDefer())
        {
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // V1 holds a pointer to a status word, and the loop spins until bit 26 (0x04000000) of
            // that word is set. If the bit never sets, this method never returns.
            c.V1 = ram.ReadU32(c.V1 - 0x169Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5788u, c.V1);
            c.A0 = 0x04000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.V1 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                uint _bitwise2 = c.V0;
                uint _bitwise3 = c.A0;
                c.V0 = _bitwise2 & _bitwise3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, _bitwise2, _bitwise3);
            } while (c.V0 == 0u);
            // The target gets the original A1 as A0 and the original A3 as A1; the byte count in
            // S1 is not passed on.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.RA = 0x8005DAD4u;
            // Dispatcher.Call transfers control to the address in S3, with RA set to the point
            // where execution resumes.
            Dispatcher.Call(c, m, c.S3);
            c.A0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The saved mask value is reloaded before the stores, so a changed A0 from the target
            // does not reach SetIntrMask_spyro.
            c.A0 = ram.ReadU32(c.A0 - 0x1664u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 5732u, c.A0);
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            origSP = c.V0;
            c.V0 -= 0x167Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -5756, c.V0, origSP);
            // The function and its two arguments from the last immediate call are kept in three
            // words (-0x167C, -0x1678, -0x1674), apart from the ring.
            ram.WriteU32(c.V0 + 0u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.V0, c.S3);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At - 0x1678u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At - 5752u, c.S0);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At - 0x1674u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At - 5748u, c.S2);
            c.RA = 0x8005DB00u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetIntrMask_spyro(c, m);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            RestoreFrame();
            return;
        }

        // 0x80060000 - 0x2360 = 0x8005DCA0, the entry address of func_8005DCA0, so
        // DMACallback_spyro gets A0 = 2 and that function's address.
        c.A1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        origSP = c.A1;
        c.A1 -= 0x2360u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -9056, c.A1, origSP);
        c.A0 = 0x00000002u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x8005DB18u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DMACallback_spyro(c, m);
        // With a zero byte count, S0 is stored as the record's argument word as it is; otherwise
        // S0 is read as a source for copying.
        if (c.S1 == 0u)
        {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The record address is 0x80070000 + head*96 + 0x5108: (head<<1)+head = head*3, then
            // <<5 gives head*96. For head 2, the argument word is at 0x80070000 + 0xC0 + 0x510C =
            // 0x800751CC.
            c.V1 = ram.ReadU32(c.V1 - 0x166Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5740u, c.V1);
            uint _bitwise25 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _bitwise25);
            uint _bitwise26 = c.V0;
            uint _bitwise27 = c.V1;
            c.V0 = _bitwise26 + _bitwise27;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _bitwise26, _bitwise27);
            uint _bitwise28 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _bitwise28);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint _bitwise29 = c.At;
            uint _bitwise30 = c.V0;
            c.At = _bitwise29 + _bitwise30;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _bitwise29, _bitwise30);
            // Record layout: +0 (20744) is the function, +4 (20748) the first argument, +8 (20752)
            // the second argument, and +12 (20756) onward the copy buffer.
            ram.WriteU32(c.At + 20748u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At + 20748u, c.S0);
        }
        else
        {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // T0 points at the copy buffer of record 0; A3 walks the source words starting at S0.
            c.T0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            origSP = c.T0;
            c.T0 += 0x5114u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 20756, c.T0, origSP);
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            // On each pass the limit S1/4 is recomputed, because V0 is reused for address
            // arithmetic.
            while (true)
            {
                Interrupts.Poll(c, m);
                // Adding 3 before the arithmetic shift makes the divide by 4 round toward zero. S1
                // = 10 copies 2 words, so bytes 8–9 are dropped; S1 = -5 gives (-5+3)>>2 = -1, so
                // nothing is copied.
                if ((int)c.V0 < 0)
                {
                    origSP = c.V0;
                    c.V0 += 0x3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, origSP);
                }
                origSP = c.V0;
                c.V0 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, origSP);
                uint _less0 = c.A2;
                uint _less1 = c.V0;
                c.V0 = ((int)_less0 < (int)_less1) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, _less0, _less1);
                if (c.V0 == 0u)
                {
                    origSP = c.A2;
                    c.A0 = c.A2 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 2, c.A0, origSP);
                    break;
                }
                origSP = c.A2;
                c.A0 = c.A2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 2, c.A0, origSP);
                // A0 holds the old index times 4 before A2 is incremented. The destination is
                // therefore T0 + head*96 + index*4, and head is reread on every pass.
                c.A1 = ram.ReadU32(c.A3 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3, c.A1);
                origSP = c.A3;
                c.A3 += 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, origSP);
                c.V1 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU32(c.V1 - 0x166Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5740u, c.V1);
                origSP = c.A2;
                c.A2 += 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, origSP);
                uint _bitwise5 = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _bitwise5);
                uint _bitwise6 = c.V0;
                uint _bitwise7 = c.V1;
                c.V0 = _bitwise6 + _bitwise7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _bitwise6, _bitwise7);
                uint _bitwise8 = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _bitwise8);
                uint _bitwise9 = c.V0;
                uint _bitwise10 = c.T0;
                c.V0 = _bitwise9 + _bitwise10;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, _bitwise9, _bitwise10);
                uint _bitwise11 = c.A0;
                uint _bitwise12 = c.V0;
                c.A0 = _bitwise11 + _bitwise12;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _bitwise11, _bitwise12);
                ram.WriteU32(c.A0 + 0u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
                // V0 is reset to the byte count for the next limit test.
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            }
            // After the copy, the record's argument word is set to the address of its own buffer
            // (+12), so the queued call receives a pointer to the copy and not to S0.
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ram.ReadU32(c.V0 - 0x166Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5740u, c.V0);
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ram.ReadU32(c.V1 - 0x166Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5740u, c.V1);
            uint _bitwise13 = c.V0;
            c.A0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, _bitwise13);
            uint _bitwise14 = c.A0;
            uint _bitwise15 = c.V0;
            c.A0 = _bitwise14 + _bitwise15;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _bitwise14, _bitwise15);
            uint _bitwise16 = c.A0;
            c.A0 = c.A0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, _bitwise16);
            uint _bitwise17 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _bitwise17);
            uint _bitwise18 = c.V0;
            uint _bitwise19 = c.V1;
            c.V0 = _bitwise18 + _bitwise19;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _bitwise18, _bitwise19);
            uint _bitwise20 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _bitwise20);
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            origSP = c.V1;
            c.V1 += 0x5114u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 20756, c.V1, origSP);
            uint _bitwise21 = c.V0;
            uint _bitwise22 = c.V1;
            c.V0 = _bitwise21 + _bitwise22;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _bitwise21, _bitwise22);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint _bitwise23 = c.At;
            uint _bitwise24 = c.A0;
            c.At = _bitwise23 + _bitwise24;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, _bitwise23, _bitwise24);
            ram.WriteU32(c.At + 20748u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20748u, c.V0);
        }

        // Both branches join here, and the second argument (+8) and the function address (+0) of
        // the head record are filled in.
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ram.ReadU32(c.V1 - 0x166Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5740u, c.V1);
        uint _bitwise31 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _bitwise31);
        uint _bitwise32 = c.V0;
        uint _bitwise33 = c.V1;
        c.V0 = _bitwise32 + _bitwise33;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _bitwise32, _bitwise33);
        uint _bitwise34 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _bitwise34);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint _bitwise35 = c.At;
        uint _bitwise36 = c.V0;
        c.At = _bitwise35 + _bitwise36;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _bitwise35, _bitwise36);
        ram.WriteU32(c.At + 20752u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At + 20752u, c.S2);
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ram.ReadU32(c.V1 - 0x166Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5740u, c.V1);
        uint _bitwise37 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _bitwise37);
        uint _bitwise38 = c.V0;
        uint _bitwise39 = c.V1;
        c.V0 = _bitwise38 + _bitwise39;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _bitwise38, _bitwise39);
        uint _bitwise40 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _bitwise40);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint _bitwise41 = c.At;
        uint _bitwise42 = c.V0;
        c.At = _bitwise41 + _bitwise42;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _bitwise41, _bitwise42);
        ram.WriteU32(c.At + 20744u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At + 20744u, c.S3);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ram.ReadU32(c.V0 - 0x166Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5740u, c.V0);
        c.A0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = ram.ReadU32(c.A0 - 0x1664u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 5732u, c.A0);
        // Head advances only after the record is complete; (63 + 1) & 63 wraps it to 0.
        origSP = c.V0;
        c.V0 += 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, origSP);
        origSP = c.V0;
        c.V0 &= 0x3Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, origSP);
        c.At = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ram.WriteU32(c.At - 0x166Cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5740u, c.V0);
        c.RA = 0x8005DC5Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Calls SetIntrMask_spyro with the value saved from the first call.
        SetIntrMask_spyro(c, m);
        c.RA = 0x8005DC64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The same routine whose address was passed to DMACallback_spyro is called once directly
        // after the new record is published.
        func_8005DCA0(c, m);
        c.V0 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ram.ReadU32(c.V0 - 0x166Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5740u, c.V0);
        c.V1 = 0x80070000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ram.ReadU32(c.V1 - 0x1668u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5736u, c.V1);
        uint _bitwise43 = c.V0;
        uint _bitwise44 = c.V1;
        // The return value is (head - tail) & 63, the number of pending records. For head 1 and
        // tail 62: 1 - 62 = -61, and -61 & 63 = 3.
        c.V0 = _bitwise43 - _bitwise44;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _bitwise43, _bitwise44);
        uint _bitwise45 = c.V0;
        c.V0 &= 0x3Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, _bitwise45);
        // RestoreFrame leaves V0 untouched, so the count is returned.
        RestoreFrame();

        // Returns true if the ring holds records, if bit 24 is set in the word whose address is
        // stored at -0x1690, or if the word at -0x1764 is nonzero; it returns false only when all
        // three are clear. It overwrites V0 and V1.
        bool MustDefer()
        {
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ram.ReadU32(c.V1 - 0x166Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5740u, c.V1);
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ram.ReadU32(c.V0 - 0x1668u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5736u, c.V0);
            // Because a non-empty ring forces the deferred path, a new call is appended behind the
            // records already waiting.
            if (c.V1 != c.V0)
            {
                return true;
            }
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ram.ReadU32(c.V0 - 0x1690u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5776u, c.V0);
            c.V0 = ram.ReadU32(c.V0 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = 0x01000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint _bitwise0 = c.V0;
            uint _bitwise1 = c.V1;
            c.V0 = _bitwise0 & _bitwise1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _bitwise0, _bitwise1);
            if (c.V0 != 0u)
            {
                return true;
            }
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ram.ReadU32(c.V0 - 0x1764u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5988u, c.V0);
            return c.V0 != 0u;
        }

        // Reloads RA and S0–S3 from the prologue slots and pops the 40-byte frame; V0 is not
        // touched.
        void RestoreFrame()
        {
            c.RA = ram.ReadU32(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S3 = ram.ReadU32(c.SP + 0x1Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = ram.ReadU32(c.SP + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = ram.ReadU32(c.SP + 0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ram.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            var oldSP = c.SP;
            c.SP += 0x28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, oldSP);
        }
    }
}
