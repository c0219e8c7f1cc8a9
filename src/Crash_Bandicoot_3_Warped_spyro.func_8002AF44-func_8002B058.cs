/*
 * Two guest routines run on a shared CpuContext and PSMemory, and both write the same global
 * state. The word at 0x8006F7EC is set to 2 by func_8002AF44 and cleared by func_8002B058. The ten
 * bytes at 0x80074210–0x80074219 are filled with 1 and 12 by the first routine and with 3 and 13
 * by the second. Each routine takes one argument in A0 and copies it to S0. The
 * nonzero-versus-zero test on S0 then picks which extra calls and stores run. Every register and
 * memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers (4 =
 * A0, 16 = S0, 29 = SP, 31 = RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Takes a flag in A0. It calls func_80052C84, sets 0x8006F7EC to 2 and clears three more
    /// words. Then it branches on the word read from 0x8006F6A0 right after func_80052C84 returns,
    /// and on whether the flag was nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002AF44(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory, so only PSMemory-backed
        // memory works here.
        PSMemory ps = (PSMemory)m;
        uint t_0 = c.SP;
        {
            // Reserves a 24-byte guest stack frame. S0 is saved at +16 and RA at +20, and both are
            // reloaded from those slots before SP is restored at the end.
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t_0);
            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 holds the caller's A0 across the calls below, so the later flag tests still see
            // the original argument.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is stored on both paths before any call overwrites it. When A0 is nonzero,
            // func_80053D34 also runs first, with A0 = 0.
            if (c.S0 == 0u) {
                ps.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            } else {
                ps.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                // Each call is preceded by loading RA with the guest return address. A callee that
                // saves and restores RA therefore sees the value a real jump-and-link would leave.
                c.RA = 0x8002AF60;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80053D34(c, m);
            }
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V0 becomes the pointer stored at 0x8007247C. The byte at offset 44 of that structure
            // is then passed as A0, with A1 = 0, A2 = 16 and A3 = 0.
            c.V0 = ps.ReadU32(c.V0 + 0x247Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x247Cu, c.V0);
            c.A2 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A0 = ps.ReadU8(c.V0 + 44u);
            // ReadU8 zero-extends into A0, and PGXP marks A0 untracked after the byte load.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 0x8002AF7C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80052C84(c, m);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // 0x80070000 - 0x960 = 0x8006F6A0. This word is read once here and tested only after
            // the four stores below, none of which touch this address.
            c.V1 = ps.ReadU32(c.V1 - 0x960u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x960u, c.V1);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // 0x80070000 - 0x814 = 0x8006F7EC receives 2. The next stores clear 0x8006F730,
            // 0x8006F7DC and 0x8006F69C.
            ps.WriteU32(c.At - 0x814u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x814u, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 0x8d0u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x8d0u, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 0x824u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x824u, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU32(c.At - 0x964u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x964u, 0);
            // The zero case calls func_8005180C with A0 = 0 and then func_80051B94. The nonzero
            // case makes no calls and only clears 0x8006F8D0 when the flag was nonzero.
            if (c.V1 == 0u) {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8002AFD0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005180C(c, m);
                // With a zero flag, bytes 0x80074210–0x80074214 get 1 and 0x80074215–0x80074219
                // get 12. A nonzero flag instead clears the word at 0x8006F8D0.
                if (c.S0 == 0u) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU8(c.At + 0x4210u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4210u, c.V0);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU8(c.At + 0x4211u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4211u, c.V0);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU8(c.At + 0x4212u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4212u, c.V0);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU8(c.At + 0x4213u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4213u, c.V0);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU8(c.At + 0x4214u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4214u, c.V0);
                    // Only the low byte is stored, so 12 is written as 0x0C to each of the last
                    // five bytes.
                    c.V0 = 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU8(c.At + 0x4215u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4215u, c.V0);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU8(c.At + 0x4216u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4216u, c.V0);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU8(c.At + 0x4217u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4217u, c.V0);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU8(c.At + 0x4218u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4218u, c.V0);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU8(c.At + 0x4219u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4219u, c.V0);
                } else {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // 0x80070000 - 0x730 = 0x8006F8D0. The same store also appears in the other
                    // outer branch, so a nonzero flag clears this word whatever 0x8006F6A0 held.
                    ps.WriteU32(c.At - 0x730u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x730u, 0);
                }
                c.RA = 0x8002B044;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // On entry V0 is 12 after the zero-flag path and 1 after the nonzero one.
                func_80051B94(c, m);
            } else {
                if (c.S0 != 0u) {
                    c.At = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU32(c.At - 0x730u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x730u, 0);
                }
            }
            // RA and S0 come back from the frame before SP is raised by 24, so the caller sees its
            // own S0 and return address.
            c.RA = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint t_1 = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t_1);
        }
    }

    /// <summary>
    /// Takes a flag in A0. It builds a four-halfword record on its stack and passes it to the
    /// routine at 0x8005BBC8 with a pointer derived from 0x80074858. It then waits in
    /// DrawSync_spyro, clears 0x8006F7EC, calls func_80055E88 and fills the shared bytes with 3 and
    /// 13. If the flag is nonzero, it finishes by calling func_80053A00.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B058(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint t_0 = c.SP;
        {
            // A 32-byte frame holds the record at +16..+23, S0 at +24 and RA at +28.
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t_0);
            ps.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // V1 = 0xFFFE0000 | 0x3E00 = 0xFFFE3E00, which as a 32-bit addend is -0x1C200
            // (-115200).
            c.V1 = 0xFFFE0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint t_1 = c.V1;
            c.V1 |= 0x3E00;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x3E00, c.V1, t_1);
            uint t_2;
            // A0 points at the stack record, and the halfword stores below fill it before the
            // call. The values are 512 at +16, 0 at +18, 256 at +20 and 225 at +22.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t_2 = c.SP);
            c.A1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // A1 starts as the word at 0x80074858 and is lowered by 0x1C200 further down. For
            // example, 0x80100000 becomes 0x800E3E00. The amount 115200 equals 512 × 225, the
            // halfwords at +16 and +22.
            c.A1 = ps.ReadU32(c.A1 + 0x4858u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x4858u, c.A1);
            c.V0 = 512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.SP + 16u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);
            c.V0 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            c.V0 = 225;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // RA is saved between the record stores; only its slot at +28 must be written before
            // the first call.
            ps.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            ps.WriteU16(c.SP + 18u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 18u, 0u);
            ps.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            uint t_3 = c.A1;
            uint t_4 = c.V1;
            // The add wraps in uint arithmetic, which is what makes adding 0xFFFE3E00 act as a
            // subtraction.
            c.A1 = t_3 + t_4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, t_3, t_4);
            c.RA = 0x8002B0A0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The target is reached through Dispatcher.Call by guest address instead of a direct
            // C# method call, with A0 and A1 set above.
            Dispatcher.Call(c, m, 0x8005BBC8);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8002B0A8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // DrawSync_spyro runs with A0 = 0 after the dispatched call and before the global
            // writes that follow.
            DrawSync_spyro(c, m);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Clears the word at 0x8006F7EC, which func_8002AF44 sets to 2.
            ps.WriteU32(c.At - 0x814u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x814u, 0);
            c.RA = 0x8002B0B8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80055E88(c, m);
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Bytes 0x80074210–0x80074214 get 3, and 0x80074215–0x80074219 get 13 below. The same
            // ten bytes func_8002AF44 fills with 1 and 12 are overwritten here unconditionally.
            ps.WriteU8(c.At + 0x4210u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4210u, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU8(c.At + 0x4211u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4211u, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU8(c.At + 0x4212u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4212u, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU8(c.At + 0x4213u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4213u, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU8(c.At + 0x4214u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4214u, c.V0);
            c.V0 = 13;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU8(c.At + 0x4215u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4215u, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU8(c.At + 0x4216u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4216u, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU8(c.At + 0x4217u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4217u, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU8(c.At + 0x4218u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4218u, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ps.WriteU8(c.At + 0x4219u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x4219u, c.V0);
            // Only a nonzero flag reaches func_80053A00. It receives A0 = the word at 0x80073718
            // and A1 = 8.
            if (c.S0 != 0u) {
                c.A0 = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = ps.ReadU32(c.A0 + 0x3718u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x3718u, c.A0);
                c.A1 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x8002B128;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80053A00(c, m);
            }
            // RA and S0 are reloaded from +28 and +24 before the 32-byte frame is released.
            c.RA = ps.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S0 = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            uint t_5 = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t_5);
        }
    }
}
