/*
 * Sets up a record in guest memory whose address comes in A0. It works on the emulated MIPS
 * registers and memory through CpuContext and PSMemory, and when Pgxp.CpuTracking is on, every
 * step is repeated to PgxpCpu. A 56-byte stack frame holds S0–S3, which keep A0–A3 across the
 * calls, and the fifth and sixth arguments are read from the caller's stack. The sixth argument
 * chooses between calling func_80032DF8 and clearing a few fields; then many fields are reset, and
 * a 36-byte block is either copied from the record pointed to at offset 68 or reset to defaults.
 * When the word at offset 4 equals 3, a table entry chosen by S1 goes to func_800142B4, and a
 * qualifying result leads to more set-up and a call to func_8001D2D4; V0 ends as -14, -27 or -255.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Inputs: the record address in A0, an index in A1 that picks table entries and controls
    /// clearing, A2 whose low 16 bits join A1 in a packed id, A3 which is passed on to
    /// func_8001D2D4, and two stack arguments. The status is returned in V0.
    /// </summary>
    [ MethodImpl(MethodImplOptions.NoInlining) ]
    public static void func_8001A5C8(CpuContext c, IMemory m)
    {
        // The cast requires the memory object to be a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        PSMemory @as = (PSMemory)m;
        uint spBefore = c.SP;
        // The 56-byte frame holds the outgoing stack arguments at SP+16..24, the saved S0–S3 at
        // SP+32..44 and RA at SP+48.
        c.SP = c.SP - 56u;
        // Each PgxpCpu call repeats the step just before it for the tracker, using MIPS register
        // numbers (29 = SP, 2 = V0, 4–7 = A0–A3, 16–19 = S0–S3, 31 = RA) along with the values
        // before and after the step.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, spBefore); }
        // SP+76 is the caller's SP+20, the sixth argument under the MIPS calling convention (the
        // first four arrive in A0–A3, the rest on the stack from caller SP+16); SP+72, read later,
        // is the fifth.
        c.V0 = @as.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 76u, c.V0); }
        // Each callee-saved register is stored before it takes the matching argument, so S0–S3
        // hold A0–A3 across the calls below, and the epilogue reloads them from these slots.
        @as.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        @as.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36u, c.S1); }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        @as.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40u, c.S2); }
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
        @as.WriteU32(c.SP + 44u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 44u, c.S3); }
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 7, c.S3); }
        // On the nonzero path the word at offset 240 is kept and becomes the call's first
        // argument; on the zero path it is cleared together with offsets 184, 248 and 288.
        if (c.V0 != 0u)
        {
            // RA is saved in both branches, even though only one of them calls out, because the
            // shared epilogue always reloads it from SP+48.
            @as.WriteU32(c.SP + 48u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 48u, c.RA); }
            c.A1 = 71u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // These three words (0, 2, 0) are the fifth to seventh arguments of func_80032DF8,
            // placed at SP+16..24 where a callee finds its stack arguments.
            @as.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
            @as.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
            @as.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
            c.A0 = @as.ReadU32(c.S0 + 240u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 240u, c.A0); }
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
            // RA is loaded with the fixed guest address that follows the call site, just as the
            // guest's jump-and-link would set it.
            c.RA = 2147591728u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80032DF8(c, m);
            // The callee's V0 is kept at offset 288; the zero path writes 0 there instead.
            @as.WriteU32(c.S0 + 288u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 288u, c.V0); }
        }
        else
        {
            @as.WriteU32(c.SP + 48u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 48u, c.RA); }
            @as.WriteU32(c.S0 + 184u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 184u, 0u); }
            @as.WriteU32(c.S0 + 240u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 240u, 0u); }
            @as.WriteU32(c.S0 + 248u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 248u, 0u); }
            @as.WriteU32(c.S0 + 288u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 288u, 0u); }
        }
        // From here both paths reset the record: offset 300 gets -2 (0xFFFFFFFE), offset 0 gets 1,
        // offset 312 gets 65535, and the words at 132..176, 216, 236, 244, 260, 264, 272, 280 and
        // 296 become 0.
        c.V0 = 4294967294u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // The field at offset 68 must already hold a readable guest address, because its first
        // word is read below to pick the copy or reset path.
        c.A2 = @as.ReadU32(c.S0 + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 68u, c.A2); }
        c.V1 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        @as.WriteU32(c.S0 + 300u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 300u, c.V0); }
        uint zeroReg = 0u;
        c.V0 = 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 65535, c.V0, zeroReg); }
        @as.WriteU32(c.S0 + 244u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 244u, 0u); }
        @as.WriteU32(c.S0, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0, c.V1); }
        @as.WriteU32(c.S0 + 132u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 132u, 0u); }
        @as.WriteU32(c.S0 + 136u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 136u, 0u); }
        @as.WriteU32(c.S0 + 140u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 140u, 0u); }
        @as.WriteU32(c.S0 + 144u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 144u, 0u); }
        @as.WriteU32(c.S0 + 148u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 148u, 0u); }
        @as.WriteU32(c.S0 + 152u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 152u, 0u); }
        @as.WriteU32(c.S0 + 156u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 156u, 0u); }
        @as.WriteU32(c.S0 + 160u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 160u, 0u); }
        @as.WriteU32(c.S0 + 164u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 164u, 0u); }
        @as.WriteU32(c.S0 + 260u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 260u, 0u); }
        @as.WriteU32(c.S0 + 236u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 236u, 0u); }
        @as.WriteU32(c.S0 + 216u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 216u, 0u); }
        @as.WriteU32(c.S0 + 148u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 148u, 0u); }
        @as.WriteU32(c.S0 + 168u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 168u, 0u); }
        @as.WriteU32(c.S0 + 176u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 176u, 0u); }
        @as.WriteU32(c.S0 + 172u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 172u, 0u); }
        @as.WriteU32(c.S0 + 264u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 264u, 0u); }
        @as.WriteU32(c.S0 + 280u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 280u, 0u); }
        @as.WriteU32(c.S0 + 272u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 272u, 0u); }
        @as.WriteU32(c.S0 + 296u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 296u, 0u); }
        @as.WriteU32(c.S0 + 312u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 312u, c.V0); }
        c.V0 = @as.ReadU32(c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
        // Only a source whose first word equals 1 is copied from. Any other value resets the block
        // to defaults: offsets 24, 108, 112 and 116 become 0, and 120, 124 and 128 become 4096.
        // Offsets 96..104 are left as they were on that path.
        if (c.V0 != c.V1)
        {
            c.V0 = 4096u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            @as.WriteU32(c.S0 + 24u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 24u, 0u); }
            @as.WriteU32(c.S0 + 108u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 108u, 0u); }
            @as.WriteU32(c.S0 + 112u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 112u, 0u); }
            @as.WriteU32(c.S0 + 116u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 116u, 0u); }
            @as.WriteU32(c.S0 + 120u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 120u, c.V0); }
            @as.WriteU32(c.S0 + 124u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 124u, c.V0); }
            @as.WriteU32(c.S0 + 128u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 128u, c.V0); }
        }
        else
        {
            c.V0 = 4096u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 6, c.V1); }
            // Sets up the copy: A0 walks the source from offset 96, A1 walks this record from
            // offset 96, and V1 = source + 128 is the stop address.
            uint s0Value = c.S0;
            c.A1 = c.S0 + 96u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, 96, c.A1, s0Value); }
            uint v1Value = c.V1;
            c.A0 = c.V1 + 96u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, 96, c.A0, v1Value); }
            // Offset 24 is copied from the source, but the S1 checks further down may clear it
            // again.
            c.V0 = @as.ReadU32(c.A2 + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 24u, c.V0); }
            uint v1Start = c.V1;
            c.V1 = c.V1 + 128u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 128, c.V1, v1Start); }
            @as.WriteU32(c.S0 + 24u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 24u, c.V0); }
            // Each pass moves 16 bytes, but A1 advances only when the loop goes on. Trace: pass 1
            // copies source 96..111 and A0 becomes src+112; pass 2 copies 112..127, A0 reaches
            // src+128 and the loop exits with A1 still at dest+112.
            while (true)
            {
                // Interrupts.Poll is called at the head of every pass, before any of that pass's
                // copying.
                Interrupts.Poll(c, m);
                c.T0 = @as.ReadU32(c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.A0, c.T0); }
                c.T1 = @as.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.A0 + 4u, c.T1); }
                c.T2 = @as.ReadU32(c.A0 + 8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.A0 + 8u, c.T2); }
                c.T3 = @as.ReadU32(c.A0 + 12u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.A0 + 12u, c.T3); }
                @as.WriteU32(c.A1, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.A1, c.T0); }
                @as.WriteU32(c.A1 + 4u, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.A1 + 4u, c.T1); }
                @as.WriteU32(c.A1 + 8u, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.A1 + 8u, c.T2); }
                @as.WriteU32(c.A1 + 12u, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.A1 + 12u, c.T3); }
                uint a0Prev = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 16, c.A0, a0Prev); }
                if (c.A0 == c.V1)
                {
                    break;
                }
                uint a1Prev = c.A1;
                c.A1 = c.A1 + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 16, c.A1, a1Prev); }
            }
            // The tail steps A1 to dest+128 itself and copies the single word at source+128. In
            // total, offsets 96..131 (36 bytes) now match the source.
            uint a1Last = c.A1;
            c.A1 = c.A1 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 16, c.A1, a1Last); }
            c.T0 = @as.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.A0, c.T0); }
            @as.WriteU32(c.A1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.A1, c.T0); }
        }
        // Whether offset 24 is cleared depends on S1 compared as a signed int: S1 of 4 or 5, or
        // exactly 29, clears it, while values below 4 (negatives included) and other values of 6
        // or more leave it. Example: S1 = 5 gives slti<6 = 1 and clears; S1 = 30 gives 0, fails
        // the ==29 test and keeps it.
        uint s1Value = c.S1;
        c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 4, c.V0, s1Value); }
        if (c.V0 != 0u)
        {
            uint s1ForSix = c.S1;
            c.V0 = (uint)((int)c.S1 < 6 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 6, c.V0, s1ForSix); }
        }
        else
        {
            uint s1ForSix = c.S1;
            c.V0 = (uint)((int)c.S1 < 6 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 6, c.V0, s1ForSix); }
            bool clearField;
            if (c.V0 != 0u)
            {
                c.V0 = 29u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                clearField = true;
            }
            else
            {
                c.V0 = 29u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                clearField = c.S1 == c.V0;
            }
            if (clearField)
            {
                @as.WriteU32(c.S0 + 24u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 24u, 0u); }
            }
        }
        // Only a record whose word at offset 4 equals 3 goes on to the table lookup; any other
        // value returns -14 (0xFFFFFFF2).
        c.V1 = @as.ReadU32(c.S0 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 4u, c.V1); }
        c.V0 = 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0)
        {
            c.V0 = 4294967282u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        else
        {
            bool earlyExit = false;
            c.V0 = 4294967282u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // A0 and V1 are built as upper halves. The ORI below completes A0 into the constant
            // that the table entry is compared with.
            c.A0 = 1670774784u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // V1 = 0x80060000, so the load at +4164 reads the table base pointer held at
            // 0x80061044.
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint s1ForShift = c.S1;
            // The entry address is table base + 16 + S1*4; for example, S1 = 2 gives base + 24.
            // This load happens before the S1 < 128 test.
            c.V0 = c.S1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, s1ForShift); }
            c.V1 = @as.ReadU32(c.V1 + 4164u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 4164u, c.V1); }
            uint indexValue = c.V0;
            c.V0 = c.V0 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, indexValue); }
            uint tableBase = c.V1;
            uint tableOffset = c.V0;
            c.V1 = tableBase + tableOffset;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, tableBase, tableOffset); }
            c.V0 = @as.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            uint a0Upper = c.A0;
            c.A0 = c.A0 | 13439u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 13439, c.A0, a0Upper); }
            // An entry equal to the constant skips the call and ends with -14. So does S1 of 128
            // or more on the other branch.
            if (c.V0 == c.A0)
            {
                uint s1ForLimit = c.S1;
                c.V0 = (uint)((int)c.S1 < 128 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 128, c.V0, s1ForLimit); }
            }
            else
            {
                uint s1ForLimit = c.S1;
                c.V0 = (uint)((int)c.S1 < 128 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 128, c.V0, s1ForLimit); }
                if (c.V0 == 0u)
                {
                    c.A0 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                }
                else
                {
                    // func_800142B4 receives the entry address in A0, 1 in A1 and 0 in A2. Its V0
                    // is stored at offset 12 and, whichever way the test below goes, at offset 16.
                    c.A0 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                    c.A1 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    c.RA = 2147592076u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800142B4(c, m);
                    @as.WriteU32(c.S0 + 12u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 12u, c.V0); }
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                    uint resultValue = c.V1;
                    // Signed test on the result: values below -254 go on to set up the record,
                    // while -254 and above are stored and the function returns -14. Example:
                    // 0x80000000 read as an int is negative and goes on; -1 stops here.
                    c.V1 = (uint)((int)c.V1 < -254 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 3, -254, c.V1, resultValue); }
                    if (c.V1 == 0u)
                    {
                        @as.WriteU32(c.S0 + 16u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 16u, c.V0); }
                    }
                    else
                    {
                        @as.WriteU32(c.S0 + 16u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 16u, c.V0); }
                        // V1 = 0x80070000, so the load below reads the word at 0x80070000 - 29032
                        // = 0x80068E98, which is then stored at offset 84.
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        uint s1ForId = c.S1;
                        c.V0 = c.S1 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, s1ForId); }
                        // Offset 64 receives the record's own address, and offsets 80, 88 and 92
                        // are cleared.
                        @as.WriteU32(c.S0 + 64u, c.S0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S0 + 64u, c.S0); }
                        @as.WriteU32(c.S0 + 88u, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 88u, 0u); }
                        @as.WriteU32(c.S0 + 80u, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 80u, 0u); }
                        @as.WriteU32(c.S0 + 92u, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 92u, 0u); }
                        c.V1 = @as.ReadU32(c.V1 - 29032u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 29032u, c.V1); }
                        c.A0 = @as.ReadU32(c.S0 + 12u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 12u, c.A0); }
                        // Offset 180 packs S1 into the upper 16 bits and S2 into the lower, and
                        // any S2 bits above 15 are ORed into S1's half. Example: S1 = 3 and S2 = 5
                        // give 0x00030005.
                        uint idHigh = c.V0;
                        uint idLow = c.S2;
                        c.V0 = idHigh | idLow;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 18, c.V0, idHigh, idLow); }
                        @as.WriteU32(c.S0 + 180u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 180u, c.V0); }
                        @as.WriteU32(c.S0 + 232u, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 232u, 0u); }
                        @as.WriteU32(c.S0 + 208u, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 208u, 0u); }
                        @as.WriteU32(c.S0 + 84u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 84u, c.V1); }
                        c.V0 = @as.ReadU32(c.A0 + 16u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 16u, c.V0); }
                        // The halfword at offset 180 is the low half of that packed word, which on
                        // this little-endian memory is the low 16 bits of S2.
                        c.V1 = @as.ReadU16(c.S0 + 180u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 180u, c.V1); }
                        c.V0 = @as.ReadU32(c.V0 + 16u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 16u, c.V0); }
                        // The lookup index is the word at ((word at result+16) + 16) plus the low
                        // half of S2. It is doubled because entries are halfwords, then added to
                        // the table pointer at result+28. Example: a base index of 10 and an S2
                        // low half of 3 read the halfword at table + 26.
                        uint frameBase = c.V0;
                        uint frameIndex = c.V1;
                        c.V0 = frameBase + frameIndex;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, frameBase, frameIndex); }
                        c.V1 = @as.ReadU32(c.A0 + 28u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 28u, c.V1); }
                        uint entryIndex = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, entryIndex); }
                        uint entryOffset = c.V0;
                        uint entryTable = c.V1;
                        c.V0 = entryOffset + entryTable;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, entryOffset, entryTable); }
                        c.A1 = @as.ReadU16(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.V0, c.A1); }
                        c.V0 = 255u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // A halfword of 255 ends with -27 (0xFFFFFFE5) and makes no further call;
                        // any other value goes to func_8001D2D4 in A1.
                        if (c.A1 != c.V0)
                        {
                            // func_8001D2D4 gets the record in A0, the looked-up halfword in A1,
                            // the saved fourth argument (S3) in A2 and the fifth stack argument in
                            // A3.
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                            c.A3 = @as.ReadU32(c.SP + 72u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 72u, c.A3); }
                            c.A2 = c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 19, c.A2); }
                            c.RA = 2147592216u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_8001D2D4(c, m);
                            uint callResult = c.V0;
                            // A result below -254 returns -255 (0xFFFFFF01). Otherwise V0 is also
                            // set to -255 here, but it is replaced by -14 once earlyExit stays
                            // false.
                            c.V0 = (uint)((int)c.V0 < -254 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, -254, c.V0, callResult); }
                            if (c.V0 != 0u)
                            {
                                c.V0 = 4294967041u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                earlyExit = true;
                            }
                            else
                            {
                                c.V0 = 4294967041u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            }
                        }
                        else
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                            c.V0 = 4294967269u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            earlyExit = true;
                        }
                    }
                }
            }
            // earlyExit is set only by the -27 and -255 outcomes, so every other path through the
            // offset-4 == 3 branch leaves -14 in V0.
            if (!earlyExit)
            {
                c.V0 = 4294967282u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
        }
        // The epilogue reloads RA and S3–S0 from the prologue's slots and pops the 56-byte frame,
        // so the caller gets its saved registers back whichever path ran.
        c.RA = @as.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 48u, c.RA); }
        c.S3 = @as.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44u, c.S3); }
        c.S2 = @as.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40u, c.S2); }
        c.S1 = @as.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36u, c.S1); }
        c.S0 = @as.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
        uint spRestore = c.SP;
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, spRestore); }
    }
}
