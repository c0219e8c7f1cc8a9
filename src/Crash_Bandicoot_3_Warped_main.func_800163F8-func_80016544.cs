/*
 * Sets up and tears down a table of fixed-size entries, working only through CPU registers in the
 * CpuContext and 32-bit reads and writes to PSMemory. The table starts at 0x80061A78: its first
 * word is a signed entry count, the words at +8 and +12 are pointers, and the entries begin at +16
 * with a stride of 8352 bytes. func_800163F8 allocates one shared 6720-byte block and one buffer
 * per entry. The size of each entry buffer depends on the mode word at 0x80060ABC. func_80016544
 * frees the shared block and every entry buffer, so it belongs after func_800163F8. Each register
 * or memory step is mirrored to PgxpCpu only while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Clears two areas, allocates a shared block, then gives each table entry that block's pointer
    /// plus its own buffer sized by the current mode, and hands every entry to func_8001660C. It
    /// returns -255 in V0 on its normal path.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800163F8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is any other IMemory type.
        RecompOne.Runtime.Memory.PSMemory ps = (RecompOne.Runtime.Memory.PSMemory)m;
        uint _pgxp_srcS0 = c.SP;
        // A 48-byte frame holds the saved S0–S5 at offsets 16–36 and RA at 40, all restored before
        // the normal return.
        c.SP = c.SP - 48u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, _pgxp_srcS0);
        c.A1 = 2048u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        ps.WriteU32((uint)(c.SP + 16u), c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), c.S0);
        // S0 keeps 0x80060000 as a base, and S2 becomes 0x80061A78, the table header.
        c.S0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        ps.WriteU32((uint)(c.SP + 24u), c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 24u), c.S2);
        uint _pgxp_srcS00 = c.S0;
        c.S2 = c.S0 + 6776u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, 6776, c.S2, _pgxp_srcS00);
        ps.WriteU32((uint)(c.SP + 40u), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 40u), c.RA);
        ps.WriteU32((uint)(c.SP + 36u), c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 36u), c.S5);
        ps.WriteU32((uint)(c.SP + 32u), c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 32u), c.S4);
        ps.WriteU32((uint)(c.SP + 28u), c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 28u), c.S3);
        ps.WriteU32((uint)(c.SP + 20u), c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20u), c.S1);
        // The first func_8003AC44 call gets the pointer at header+12 plus 32 in A0 and 2048 in A1.
        // The second call uses the pointer at header+8 instead.
        c.A0 = ps.ReadU32((uint)(c.S2 + 12u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S2 + 12u), c.A0);
        c.S1 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        uint _pgxp_srcA0 = c.A0;
        c.A0 = c.A0 + 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32, c.A0, _pgxp_srcA0);
        // RA is loaded with a constant before each call, following the register convention. The
        // incoming RA was saved at SP+40.
        c.RA = 2147574836u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            func_8003AC44(c, m);
        }
        c.A0 = ps.ReadU32((uint)(c.S2 + 8u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S2 + 8u), c.A0);
        // A1 is reloaded because argument registers are not preserved across a call under this
        // convention.
        c.A1 = 2048u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        uint _pgxp_srcA00 = c.A0;
        c.A0 = c.A0 + 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32, c.A0, _pgxp_srcA00);
        c.RA = 2147574852u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            func_8003AC44(c, m);
        }
        // malloc(6720) returns the block pointer in V0. S4 keeps it for the whole loop, so every
        // entry receives the same pointer.
        c.A0 = 6720u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147574860u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            malloc(c, m);
        }
        c.V1 = ps.ReadU32((uint)(c.S0 + 6776u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 6776u), c.V1);
        c.S4 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
        // The count is compared as signed. With zero or a negative count no entry is touched, but
        // the shared block has already been allocated.
        if ((int)c.V1 > 0)
        {
            c.V0 = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _pgxp_srcV0 = c.V0;
            // S3 becomes 0x80068E98, the word whose bit is cleared in mode 40. S5 becomes
            // 0x80010270, the base of the mode lookup table.
            c.S3 = c.V0 - 29032u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -29032, c.S3, _pgxp_srcV0);
            c.V0 = 2147549184u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _pgxp_srcV00 = c.V0;
            c.S5 = c.V0 + 624u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, 624, c.S5, _pgxp_srcV00);
            uint _pgxp_srcS01 = c.S2;
            // S0 now walks the entries, starting with entry 0 at header+16.
            c.S0 = c.S2 + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, 16, c.S0, _pgxp_srcS01);
            while (true)
            {
                // Interrupts are polled once per entry, so long loops still service them.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V1 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ps.ReadU32((uint)(c.V1 + 2748u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + 2748u), c.V1);
                c.V0 = 40u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The shared pointer goes to entry+8340. func_80016544 later reads it only from
                // entry 0, at header+8356 (16+8340).
                ps.WriteU32((uint)(c.S0 + 8340u), c.S4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.S0 + 8340u), c.S4);
                // In mode 40 only, AND with 0xFFFFFFFD clears bit 1 of the word at S3+112; for
                // example, 7 becomes 5.
                if (c.V1 == c.V0)
                {
                    c.V0 = ps.ReadU32((uint)(c.S3 + 112u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S3 + 112u), c.V0);
                    c.V1 = 4294967293u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    uint _pgxp_srcV01 = c.V0;
                    uint _pgxp_srcV1 = c.V1;
                    c.V0 = _pgxp_srcV01 & _pgxp_srcV1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, _pgxp_srcV01, _pgxp_srcV1);
                    ps.WriteU32((uint)(c.S3 + 112u), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S3 + 112u), c.V0);
                }
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32((uint)(c.V0 + 2748u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 2748u), c.V0);
                uint _pgxp_srcV02 = c.V0;
                // Subtracting 2 and comparing unsigned against 41 accepts only modes 2 through 42.
                // Mode 0 gives 0xFFFFFFFE, which fails the check and keeps the default size term
                // 25600.
                c.V1 = c.V0 - 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -2, c.V1, _pgxp_srcV02);
                uint _pgxp_srcV1_1 = c.V1;
                c.V0 = c.V1 < 41 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 41, c.V0, _pgxp_srcV1_1);
                bool inJumpTable = c.V0 != 0u;
                uint _pgxp_srcV1_2 = c.V1;
                c.V0 = c.V1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _pgxp_srcV1_2);
                uint orValue = 25600u;
                if (inJumpTable)
                {
                    uint _pgxp_srcV04 = c.V0;
                    uint _pgxp_srcS5 = c.S5;
                    c.V0 = _pgxp_srcV04 + _pgxp_srcS5;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 21, c.V0, _pgxp_srcV04, _pgxp_srcS5);
                    c.V0 = ps.ReadU32((uint)(c.V0 + 0u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 0u), c.V0);
                    // The word at S5 + 4*(mode-2) is an address, and it picks the size term. For
                    // example, mode 2 reads the word at S5+0. The third known address keeps 25600.
                    switch (c.V0)
                    {
                        case 0x800164C4u: orValue = 58368u; break;
                        case 0x800164D0u: orValue = 32768u; break;
                        case 0x800164DCu: break;
                        // Any other address in the table hands control to the dispatcher, and this
                        // method returns at once. That skips the remaining entries and the
                        // register restore below.
                        default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
                    }
                }
                c.A0 = 65536u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _pgxp_srcA0_2 = c.A0;
                // The allocation size is 0x10000 ORed with the chosen term: 124928 for 58368,
                // 98304 for 32768, and 91136 for 25600.
                c.A0 = c.A0 | orValue;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)orValue, c.A0, _pgxp_srcA0_2);
                c.RA = 2147575020u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                {
                    malloc(c, m);
                }
                // The result is stored at entry+4 before it is tested, so a zero result is stored
                // too.
                ps.WriteU32((uint)(c.S0 + 4u), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 4u), c.V0);
                // On a zero result, func_80048040 is called with -15 (0xFFFFFFF1). Execution then
                // carries on to func_8001660C for the same entry.
                if (c.V0 == 0u)
                {
                    c.A0 = 4294967281u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147575036u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    {
                        func_80048040(c, m);
                    }
                }
                // func_8001660C receives the entry's own address.
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147575044u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                {
                    func_8001660C(c, m);
                }
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The count is read from memory again on every pass and compared as signed. A
                // change made by a callee therefore moves the loop's end.
                c.V0 = ps.ReadU32((uint)(c.V0 + 6776u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 6776u), c.V0);
                uint _pgxp_srcS1 = c.S1;
                c.S1 = c.S1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, _pgxp_srcS1);
                uint _pgxp_srcS11 = c.S1;
                uint _pgxp_srcV2 = c.V0;
                c.V0 = (int)_pgxp_srcS11 < (int)_pgxp_srcV2 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, _pgxp_srcS11, _pgxp_srcV2);
                if(c.V0 == 0)
                {
                    break;
                }
                uint _pgxp_srcS02 = c.S0;
                // Advancing by the 8352-byte stride puts entry 2, for example, at header+16+16704.
                c.S0 = c.S0 + 8352u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8352, c.S0, _pgxp_srcS02);
            }
            uint _pgxp_srcS03 = c.S0;
            c.S0 = c.S0 + 8352u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8352, c.S0, _pgxp_srcS03);
        }
        // The saved registers are restored from the same slots they were written to. V0 is then
        // set to -255 (0xFFFFFF01) as the result.
        c.RA = ps.ReadU32((uint)(c.SP + 40u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 40u), c.RA);
        c.S5 = ps.ReadU32((uint)(c.SP + 36u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 36u), c.S5);
        c.S4 = ps.ReadU32((uint)(c.SP + 32u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 32u), c.S4);
        c.S3 = ps.ReadU32((uint)(c.SP + 28u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 28u), c.S3);
        c.S2 = ps.ReadU32((uint)(c.SP + 24u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 24u), c.S2);
        c.S1 = ps.ReadU32((uint)(c.SP + 20u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20u), c.S1);
        c.S0 = ps.ReadU32((uint)(c.SP + 16u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16u), c.S0);
        c.V0 = 4294967041u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint _pgxp_srcSP4 = c.SP;
        c.SP = c.SP + 48u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, _pgxp_srcSP4);
        return;
    }

    /// <summary>
    /// Undoes what func_800163F8 set up: it calls func_800165F8, waits on DrawSync(0), then frees
    /// the shared block and each entry buffer. It may also call a mode-specific routine, and
    /// returns -255 in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016544(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        RecompOne.Runtime.Memory.PSMemory ps = (RecompOne.Runtime.Memory.PSMemory)m;
        uint _pgxp_srcS00 = c.SP;
        c.SP = c.SP - 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _pgxp_srcS00);
        ps.WriteU32((uint)(c.SP + 16u), c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), c.S0);
        c.S0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        ps.WriteU32((uint)(c.SP + 20u), c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20u), c.S1);
        uint _pgxp_srcS0 = c.S0;
        c.S1 = c.S0 + 6776u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, 6776, c.S1, _pgxp_srcS0);
        ps.WriteU32((uint)(c.SP + 28u), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 28u), c.RA);
        ps.WriteU32((uint)(c.SP + 24u), c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 24u), c.S2);
        // S1 holds the header 0x80061A78, and the pointer at header+12 is passed to func_800165F8.
        // This method saves only S0–S2 and RA, in a 32-byte frame.
        c.A0 = ps.ReadU32((uint)(c.S1 + 12u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S1 + 12u), c.A0);
        c.RA = 2147575148u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            func_800165F8(c, m);
        }
        c.A0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147575156u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            // DrawSync(0) runs before any free, so the buffers are released only after that call
            // returns.
            DrawSync_main(c, m);
        }
        // header+8356 is entry 0's +8340 field, the shared block. It is freed once here, not once
        // per entry.
        c.A0 = ps.ReadU32((uint)(c.S1 + 8356u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S1 + 8356u), c.A0);
        c.RA = 2147575168u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            free(c, m);
        }
        // S0 is reset to zero and counts entries. The loop runs only for a signed count above
        // zero.
        c.V0 = ps.ReadU32((uint)(c.S0 + 6776u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 6776u), c.V0);
        c.S0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        if ((int)c.V0 > 0)
        {
            uint _pgxp_srcS1 = c.S1;
            // S2 stays fixed at entry 0 so that S2-16 always addresses the header count. S1 walks
            // the entries.
            c.S2 = c.S1 + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(18, 17, 16, c.S2, _pgxp_srcS1);
            c.S1 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The entry's buffer pointer is read before S1 moves on by 8352, so free receives
                // the current entry's buffer.
                c.A0 = ps.ReadU32((uint)(c.S1 + 4u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S1 + 4u), c.A0);
                uint _pgxp_srcS10 = c.S1;
                c.S1 = c.S1 + 8352u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8352, c.S1, _pgxp_srcS10);
                c.RA = 2147575204u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                {
                    free(c, m);
                }
                // The count is read again after each free, and the do-while continues while the
                // incremented index is below it.
                c.V0 = ps.ReadU32((uint)(c.S2 - 16u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 - 16u), c.V0);
                uint _pgxp_srcS0_1 = c.S0;
                c.S0 = c.S0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, _pgxp_srcS0_1);
                uint _pgxp_srcS0_2 = c.S0;
                uint _pgxp_srcV0 = c.V0;
                c.V0 = (int)_pgxp_srcS0_2 < (int)_pgxp_srcV0 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _pgxp_srcS0_2, _pgxp_srcV0);
            } while (c.V0 != 0u);
        }
        // The mode word is checked after all frees. Only modes 2 and 60 call func_8007170C in the
        // warpscus class.
        c.V1 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = ps.ReadU32((uint)(c.V1 + 2748u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + 2748u), c.V1);
        c.V0 = 2u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        bool isFirstMode = c.V1 == c.V0;
        c.V0 = 60u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (isFirstMode || c.V1 == c.V0)
        {
            c.RA = 2147575260u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            {
                Crash_Bandicoot_3_Warped_warpscus.func_8007170C(c, m);
            }
        }
        c.RA = ps.ReadU32((uint)(c.SP + 28u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 28u), c.RA);
        c.S2 = ps.ReadU32((uint)(c.SP + 24u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 24u), c.S2);
        c.S1 = ps.ReadU32((uint)(c.SP + 20u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20u), c.S1);
        c.S0 = ps.ReadU32((uint)(c.SP + 16u));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16u), c.S0);
        // Whichever path was taken, the result in V0 is the constant -255.
        c.V0 = 4294967041u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint _pgxp_srcSP4 = c.SP;
        c.SP = c.SP + 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _pgxp_srcSP4);
        return;
    }
}
