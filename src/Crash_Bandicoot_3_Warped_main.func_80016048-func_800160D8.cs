/*
 * Two MIPS routines, run on the shared CpuContext registers and emulated memory, that bring up the
 * graphics state through the libgpu calls they make. func_800160D8 resets the GPU and calls
 * func_80016048 to fill a video-memory area with black. It then builds one display environment and
 * one drawing environment per buffer, in records 8352 bytes apart. Each routine carves a frame out
 * of SP, spills the saved registers it uses there and restores them before returning. Arguments go
 * in A0-A3 with a fifth one at SP+16, and RA is loaded with the emulated return address before
 * each call.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

using System.Runtime.CompilerServices;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Clears video memory. It sets up a drawing environment covering 1024 by 512 from 0,0 in a
    /// stack buffer at SP+24, applies it, then builds a fill primitive at SP+120 and submits it. It
    /// uses a 144-byte frame and saves only RA and S0, because S0 must keep the primitive's address
    /// across TermPrim.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016048(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint spBeforeAlloc = c.SP;
        c.SP = c.SP - 144;
        // Each Pgxp call repeats the preceding step in the tracking state, passing register
        // numbers (29 is SP) and the pre-update value. These calls run only while CpuTracking is
        // set; dropping one would leave the tracked value stale.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-144), c.SP, spBeforeAlloc);
        uint spForDrawEnv = c.SP;
        // A0-A3 are the buffer, x 0, y 0 and width 1024. The height, 512, is the fifth argument
        // and goes in the outgoing-argument slot at SP+16.
        c.A0 = (c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, spForDrawEnv);
        c.V0 = 512;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        c.A3 = 1024;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        ms.WriteU32((c.SP + 140), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 140, c.RA);
        ms.WriteU32((c.SP + 136), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 136, c.S0);
        ms.WriteU32((c.SP + 16), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        // RA gets the emulated address after the call, 0x80016070. Callees save and restore it, so
        // it must be set before each call.
        c.RA = 2147573872;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetDefDrawEnv_main(c, m);
        uint spForPutDrawEnv = c.SP;
        c.A0 = (c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, spForPutDrawEnv);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // SP+47 is byte 23 of the environment at SP+24. It is set to 1 after SetDefDrawEnv has
        // filled in the defaults and before PutDrawEnv applies them.
        ms.WriteU8((c.SP + 47), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 47, c.V0);
        c.RA = 2147573888;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PutDrawEnv_main(c, m);
        uint spForPrim = c.SP;
        // S0 is used because it survives TermPrim. The primitive occupies SP+120 to SP+135.
        c.S0 = (c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)120), c.S0, spForPrim);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147573900;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TermPrim_main(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // Header byte 3 (SP+123) gets length 3 and byte 7 (SP+127) gets command 2. Bytes 4-6 are
        // the black color, the halfwords at SP+128/130 are x 0 and y 0, and those at SP+132/134
        // are width 1023 and height 511.
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU8((c.SP + 123), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 123, c.V0);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU8((c.SP + 127), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 127, c.V0);
        c.V0 = 1023;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU16((c.SP + 132), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 132, c.V0);
        c.V0 = 511;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU16((c.SP + 134), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 134, c.V0);
        ms.WriteU8((c.SP + 124), 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 124, 0);
        ms.WriteU8((c.SP + 125), 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 125, 0);
        ms.WriteU8((c.SP + 126), 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 126, 0);
        ms.WriteU16((c.SP + 128), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 128, 0);
        ms.WriteU16((c.SP + 130), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 130, 0);
        c.RA = 2147573960;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawPrim_main(c, m);
        // RA and S0 are restored before the frame is popped, so the caller sees its values
        // unchanged.
        c.RA = ms.ReadU32((c.SP + 140));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 140, c.RA);
        c.S0 = ms.ReadU32((c.SP + 136));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 136, c.S0);
        uint spBeforeFree = c.SP;
        c.SP = c.SP + 144;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)144), c.SP, spBeforeFree);
    }

    /// <summary>
    /// Resets the GPU, clears video memory and sets the word at 0x80061A78 to 2, the buffer count
    /// at the head of a buffer table. It fills one record per buffer starting at 0x80061A88, 8352
    /// bytes per index. Finally it applies buffer 0's display environment and buffer 1's drawing
    /// environment and enables the display. RA and S0-S5 are saved in a 56-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800160D8(CpuContext c, IMemory m)
    {
        var ms = (PSMemory)m;
        uint spBeforeAlloc = c.SP;
        c.SP = c.SP - 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, spBeforeAlloc);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // Lui gives 0x80070000, so the store below writes zero to 0x80069034 before ResetGraph
        // runs.
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ms.WriteU32((c.SP + 48), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
        ms.WriteU32((c.SP + 44), c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);
        ms.WriteU32((c.SP + 40), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
        ms.WriteU32((c.SP + 36), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
        ms.WriteU32((c.SP + 32), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        ms.WriteU32((c.SP + 28), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        ms.WriteU32((c.SP + 24), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        ms.WriteU32((c.V0 - 28620), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 28620, 0);
        c.RA = 2147574024;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ResetGraph_main(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147574032;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetGraphDebug_main(c, m);
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.RA = 2147574040;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Video memory is cleared before any environment is built.
        func_80016048(c, m);
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v0ForS5 = c.V0;
        // S5 = 0x80068E98. Its word at +460 is zeroed on every pass.
        c.S5 = (c.V0 - 29032);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, unchecked((short)-29032), c.S5, v0ForS5);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v0ForS4 = c.V0;
        // S4 = 0x80061A88 is the first record, and S3 = S4 - 16 = 0x80061A78 is the table head.
        // That is the same address that receives 2 below, so reading S4-16 yields the count. S1
        // walks the records.
        c.S4 = (c.V0 + 6792);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)6792), c.S4, v0ForS4);
        uint s4ForS3 = c.S4;
        c.S3 = (c.S4 - 16);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 20, unchecked((short)-16), c.S3, s4ForS3);
        c.S1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 20, c.S1);
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU32((c.V1 + 6776), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 6776, c.V0);
        while (true)
        {
            // Polls pending interrupts once per pass, so the runtime can service them inside this
            // loop.
            Interrupts.Poll(c, m);
            uint s1ForDispEnv = c.S1;
            // The display environment sits at record+8224. Its x is index*512 (S0 = S2<<9, e.g.
            // 512 for index 1), with y 0, width 512, and height 240 passed via SP+16. Record word
            // 0 gets the index, and word +16 is cleared first.
            c.A0 = (c.S1 + 8224);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)8224), c.A0, s1ForDispEnv);
            uint s2ForShift = c.S2;
            c.S0 = (c.S2 << 9);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 9, c.S0, s2ForShift);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.V0 = 240;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU32(c.S1, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1, c.S2);
            ms.WriteU32((c.S1 + 16), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 16, 0);
            ms.WriteU32((c.SP + 16), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.RA = 2147574116;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDefDispEnv_main(c, m);
            uint s1ForDrawEnv = c.S1;
            // The drawing environment sits at record+8244. It uses the same x, with y 12, width
            // 512 and height 216.
            c.A0 = (c.S1 + 8244);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)8244), c.A0, s1ForDrawEnv);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.V0 = 216;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU32((c.S5 + 460), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S5 + 460, 0);
            // The halfword at record+8232, byte 8 of the display environment, is zeroed after
            // SetDefDispEnv has already filled that environment.
            ms.WriteU16((c.S1 + 8232), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 8232, 0);
            ms.WriteU32((c.SP + 16), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.RA = 2147574152;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDefDrawEnv_main(c, m);
            c.V0 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // After SetDefDrawEnv, the halfwords at +10 and +8 of the drawing environment become
            // 12 and index*512, matching its area's top-left corner. Byte 22 becomes 1 and byte 23
            // becomes 0.
            ms.WriteU16((c.S1 + 8254), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 8254, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU16((c.S1 + 8252), (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S1 + 8252, c.S0);
            ms.WriteU8((c.S1 + 8266), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 8266, c.V0);
            // Both branches clear byte 23. Only index 0 is also stored at table+12 and table+4,
            // and index 1 is stored at table+8 next. With a count of 2, table+4 and table+12 end
            // up pointing at buffer 0 and table+8 at buffer 1.
            if (c.S2 != 0)
            {
                ms.WriteU8((c.S1 + 8267), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 8267, 0);
            }
            else
            {
                ms.WriteU8((c.S1 + 8267), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 8267, 0);
                ms.WriteU32((c.S3 + 12), c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S3 + 12, c.S1);
                ms.WriteU32((c.S3 + 4), c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S3 + 4, c.S1);
            }

            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S2 == c.V0)
            {
                ms.WriteU32((c.S3 + 8), c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S3 + 8, c.S1);
            }

            uint s2BeforeIncrement = c.S2;
            c.S2 = (c.S2 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, s2BeforeIncrement);
            c.V0 = 2147745792;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80040000 - 20852 = 0x8003AE8C. Its word is copied to record+16, replacing the zero
            // stored earlier, and record+24 gets 34.
            c.V0 = ms.ReadU32((c.V0 - 20852));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 20852, c.V0);
            c.V1 = 34;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ms.WriteU32((c.S1 + 24), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 24, c.V1);
            ms.WriteU32((c.S1 + 16), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 16, c.V0);
            // The count is reread from the table head on each pass and compared, signed, against
            // the already incremented index. The body always runs once before this test. With a
            // count of 2 it runs for indices 0 and 1, then breaks before the in-loop advance.
            c.V0 = ms.ReadU32((c.S4 - 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 - 16, c.V0);
            uint index = c.S2;
            uint count = c.V0;
            c.V0 = ((int)index < (int)count ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, index, count);
            if (c.V0 == 0) break;
            uint s1BeforeAdvance = c.S1;
            c.S1 = (c.S1 + 8352);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)8352), c.S1, s1BeforeAdvance);
        }

        // S1 advances one more record; it is restored from the stack before return.
        uint s1BeforeFinalAdvance = c.S1;
        c.S1 = (c.S1 + 8352);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)8352), c.S1, s1BeforeFinalAdvance);
        c.S0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint s0ForBufferTable = c.S0;
        // S0 = 0x80061A78, the same table head that S3 holds.
        c.S0 = (c.S0 + 6776);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)6776), c.S0, s0ForBufferTable);
        // Applies the display environment of the record at table+4 (buffer 0, x 0) and then the
        // drawing environment of the record at table+8 (buffer 1, x 512).
        c.A0 = ms.ReadU32((c.S0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
        uint a0ForDispEnv = c.A0;
        c.A0 = (c.A0 + 8224);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)8224), c.A0, a0ForDispEnv);
        c.RA = 2147574268;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PutDispEnv_main(c, m);
        c.A0 = ms.ReadU32((c.S0 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8, c.A0);
        uint a0ForDrawEnv = c.A0;
        c.A0 = (c.A0 + 8244);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)8244), c.A0, a0ForDrawEnv);
        c.RA = 2147574280;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PutDrawEnv_main(c, m);
        // SetDispMask(1) is called only after both environments have been applied.
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147574288;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetDispMask_main(c, m);
        // All six saved registers and RA are restored before the 56-byte frame is popped.
        c.RA = ms.ReadU32((c.SP + 48));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
        c.S5 = ms.ReadU32((c.SP + 44));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
        c.S4 = ms.ReadU32((c.SP + 40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
        c.S3 = ms.ReadU32((c.SP + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = ms.ReadU32((c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = ms.ReadU32((c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = ms.ReadU32((c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint spBeforeFree = c.SP;
        c.SP = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, spBeforeFree);
    }
}
