/*
 * Checks a rectangle against two limits held in a global block and, depending on a mode byte in
 * that block, reports it through a function pointer read from memory. ClearImage2_main runs that
 * check, then packs three byte arguments into one word for a second pointer call. Each routine
 * works on the shared CpuContext registers and an in-memory stack frame, saving callee-saved
 * registers and RA and restoring them before returning. Indirect calls set RA to a resume address
 * and pass a target read from memory to Dispatcher.Call. The other members forward straight to
 * LibGpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    
    /// <summary>
    /// Takes a label address in A0 and a rectangle pointer in A1 (signed halfwords: +0 and +4 on
    /// one axis, +2 and +6 on the other). The mode byte at 0x8005F40A (0x80060000 - 3062) picks the
    /// path: 1 reports only an out-of-bounds rectangle, 2 always reports, and any other value
    /// returns without a call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004C668(CpuContext c, IMemory m)
    {
        var ps_mem = (PSMemory)m;
        uint t9;
        // The 32-byte frame keeps S0 at +24 and RA at +28, and uses +16 as the slot for the fifth
        // argument of the second report call.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, c.SP + 32); }
        // The caller's A0 moves to T0 because A0 is reused for the global block address; T0
        // becomes A1 of the first report call.
        c.T0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
        ps_mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
        c.A0 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        t9 = c.A0;
        c.A0 = c.A0 - 3062;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(-3062)), c.A0, t9); }
        ps_mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
        // Only the low byte is read, so a value of 0x101 here would still count as mode 1.
        c.V1 = ps_mem.ReadU8(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        bool report = false;
        if (c.V1 == c.V0)
        {
            // S0 keeps the rectangle pointer across the report calls, which must not clobber it.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            // Reads are sign-extended, so a stored 0xFFFF becomes -1 and fails the non-negative
            // tests below.
            c.A1 = (uint)(short)ps_mem.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0 + 4, c.A1); }
            c.V1 = (uint)(short)ps_mem.ReadU16(c.A0 + 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 + 2, c.V1); }
            uint uva = c.V1;
            uint uvb = c.A1;
            // Fails straight away when the limit at block+2 is smaller than the +4 size alone.
            c.V0 = ((int)uva < (int)uvb) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 5, c.V0, uva, uvb); }
            bool inBounds = false;
            if (c.V0 == 0)
            {
                c.A3 = (uint)(short)ps_mem.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S0, c.A3); }
                uint uvc = c.A1;
                uint uvd = c.A3;
                // Example: with a limit of 1024, an offset of 1000 and a size of 32 give 1032, so
                // 1024 < 1032 fails the check.
                c.V0 = uvc + uvd;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 7, c.V0, uvc, uvd); }
                uint uve = c.V1;
                uint uvf = c.V0;
                c.V0 = ((int)uve < (int)uvf) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, uve, uvf); }
                if (c.V0 == 0)
                {
                    c.V1 = (uint)(short)ps_mem.ReadU16(c.S0 + 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 2, c.V1); }
                    c.A0 = (uint)(short)ps_mem.ReadU16(c.A0 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A0 + 4, c.A0); }
                    uint uvg = c.A0;
                    uint uvh = c.V1;
                    c.V0 = ((int)uvg < (int)uvh) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, uvg, uvh); }
                    if (c.V0 == 0)
                    {
                        c.A2 = (uint)(short)ps_mem.ReadU16(c.S0 + 6);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + 6, c.A2); }
                        uint uvi = c.V1;
                        uint uvj = c.A2;
                        c.V0 = uvi + uvj;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 6, c.V0, uvi, uvj); }
                        uint uvk = c.A0;
                        uint uvl = c.V0;
                        c.V0 = ((int)uvk < (int)uvl) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, uvk, uvl); }
                        // In bounds only if both end points are within their limits, both sizes
                        // are above zero and both offsets are zero or above.
                        inBounds = c.V0 == 0 && (int)c.A1 > 0 && (int)c.A3 >= 0 && (int)c.V1 >= 0 && (int)c.A2 > 0;
                    }
                }
            }
            if (!inBounds)
            {
                c.A0 = 0x80010000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint uvm = c.A0;
                c.A0 = c.A0 + 3524;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(3524)), c.A0, uvm); }
                report = true;
            }
        }
        else
        {
            // S0 is set here as well because the report path reads the rectangle through it.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            c.V0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0)
            {
                c.A0 = 0x80010000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint uvp = c.A0;
                c.A0 = c.A0 + 3556;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(3556)), c.A0, uvp); }
                report = true;
            }
        }
        // Both report calls use the pointer stored at 0x8005F404 (0x80060000 - 3068).
        if (report)
        {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = ps_mem.ReadU32(c.V0 - 3068);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3068, c.V0); }
            // A1 carries the label the caller passed in A0.
            c.A1 = c.T0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 8, c.A1); }
            c.RA = 0x8004C74C;
            Dispatcher.Call(c, m, c.V0);
            // The rectangle is reloaded after the call because A1–A3 and V1 are not kept across
            // it; S0 still points at the rectangle.
            c.A1 = (uint)(short)ps_mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0, c.A1); }
            c.A2 = (uint)(short)ps_mem.ReadU16(c.S0 + 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + 2, c.A2); }
            c.A3 = (uint)(short)ps_mem.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S0 + 4, c.A3); }
            c.V1 = (uint)(short)ps_mem.ReadU16(c.S0 + 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 6, c.V1); }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // V0 is read again because the first call may overwrite it.
            c.V0 = ps_mem.ReadU32(c.V0 - 3068);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3068, c.V0); }
            c.A0 = 0x80010000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint uvn = c.A0;
            c.A0 = c.A0 + 3536;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(3536)), c.A0, uvn); }
            // The fourth halfword goes on the stack at SP+16 as a fifth argument, since A0–A3 are
            // already in use.
            ps_mem.WriteU32(c.SP + 16, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16, c.V1); }
            c.RA = 0x8004C774;
            Dispatcher.Call(c, m, c.V0);
        }
        // Restores RA and S0 from the frame before the 32 bytes are released.
        c.RA = ps_mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
        c.S0 = ps_mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
        uint uvo = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, uvo); }
        return;
    }    
    /// <summary>
    /// Forwards the current registers and memory to LibGpu.ClearImage.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearImage_main(CpuContext c, IMemory m)
    {
        LibGpu.ClearImage(c, m);
    }    
    /// <summary>
    /// Takes a rectangle pointer in A0 and three byte values in A1, A2 and A3; runs the bounds
    /// check, then calls a table entry with the rectangle and a packed word. The check's result
    /// does not stop the final call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearImage2_main(CpuContext c, IMemory m)
    {
        var ps_mem = (PSMemory)m;
        uint t9;
        // The 40-byte frame saves S0–S3 and RA so the arguments can be held in them across both
        // calls.
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, c.SP + 40); }
        ps_mem.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        t9 = c.A0;
        c.A0 = c.A0 + 3572;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(3572)), c.A0, t9); }
        ps_mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
        // The check receives the fixed address 0x80010000 + 3572 as its label and the rectangle
        // pointer as A1.
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
        ps_mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
        ps_mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        ps_mem.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
        c.RA = 0x8004C84C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8004C668(c, m);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
        uint uvp = c.S1;
        // Example: A3 = 0x56, A2 = 0x34, A1 = 0x12 gives 0x80563412; masking first means 0x1FF
        // would only add 0xFF.
        c.S1 = c.S1 & 255;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(17, 17, unchecked((ushort)(255)), c.S1, uvp); }
        uint uvq = c.S1;
        c.S1 = c.S1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 17, 16, c.S1, uvq); }
        uint uvr = c.S0;
        c.S0 = c.S0 & 255;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(16, 16, unchecked((ushort)(255)), c.S0, uvr); }
        uint uvs = c.S0;
        c.S0 = c.S0 << 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 8, c.S0, uvs); }
        c.V0 = 0x80000000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint uvt = c.S0;
        uint uvu = c.V0;
        // Bit 31 is always set in the packed word.
        c.S0 = uvt | uvu;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(16, 16, 2, c.S0, uvt, uvu); }
        uint uvv = c.S1;
        uint uvw = c.S0;
        c.S1 = uvv | uvw;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 17, 16, c.S1, uvv, uvw); }
        uint uvx = c.S2;
        c.S2 = c.S2 & 255;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 18, unchecked((ushort)(255)), c.S2, uvx); }
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // The word at 0x80060000 - 3072 points to a table; its +8 entry is the call target and its
        // +12 entry becomes A0.
        c.V1 = ps_mem.ReadU32(c.V1 - 3072);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 3072, c.V1); }
        // A2 = 8 is passed unchanged to the called entry.
        c.A2 = 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.A0 = ps_mem.ReadU32(c.V1 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 12, c.A0); }
        c.V0 = ps_mem.ReadU32(c.V1 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 8, c.V0); }
        uint uvy = c.S1;
        uint uvz = c.S2;
        c.A3 = uvy | uvz;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(7, 17, 18, c.A3, uvy, uvz); }
        c.RA = 0x8004C890;
        Dispatcher.Call(c, m, c.V0);
        // Restores RA and S0–S3 in reverse order of saving, then releases the 40-byte frame.
        c.RA = ps_mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
        c.S3 = ps_mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S2 = ps_mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = ps_mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = ps_mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint uvab = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, uvab); }
        return;
    }    
    /// <summary>
    /// Forwards to LibGpu.LoadImage with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadImage_main(CpuContext c, IMemory m)
    {
        LibGpu.LoadImage(c, m);
    }    
    /// <summary>
    /// Forwards to LibGpu.StoreImage with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StoreImage_main(CpuContext c, IMemory m)
    {
        LibGpu.StoreImage(c, m);
    }    
    /// <summary>
    /// Forwards to LibGpu.MoveImage with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MoveImage_main(CpuContext c, IMemory m)
    {
        LibGpu.MoveImage(c, m);
    }
}
