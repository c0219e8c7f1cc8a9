/*
 * Moves a pixel rectangle between a memory buffer and image memory through LoadImage_main or
 * StoreImage_main, chosen by the first argument: 1 loads, and any other value stores. The second
 * argument points at a rectangle whose signed halfwords at offsets 4 and 6 give its size. The
 * fourth argument is the caller's buffer and the third is a spare buffer. When the caller's buffer
 * address is not a multiple of 16, the data passes through the spare buffer with a byte copy of
 * width times height times two bytes. A fifth argument read from the stack decides whether an
 * aligned transfer then waits in DrawSync_main; unaligned loads always wait, and unaligned stores
 * wait before their copy.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800186D8(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        uint spOld;
        bool drawSync;
        // Opens a 40-byte frame: S0 to S3 are saved at offsets 16 to 28 and RA at 32, and all five
        // are reloaded from there before returning.
        spOld = c.SP; c.SP = unchecked(c.SP + (uint)-40);
        // Each CpuTracking call mirrors the step before it for PGXP, using MIPS register numbers
        // (29 is SP, 16 to 19 are S0 to S3).
        if (CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, spOld);
        ps.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A1;
        if (CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        ps.WriteU32(c.SP + 24, c.S2);
        if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        c.S2 = c.A2;
        if (CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        ps.WriteU32(c.SP + 20, c.S1);
        if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A3;
        if (CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        ps.WriteU32(c.SP + 28, c.S3);
        if (CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        // SP+56 is the caller's SP+16, the fifth argument slot under the MIPS o32 convention; S3
        // keeps it until the final wait decision.
        c.S3 = ps.ReadU32(c.SP + 56);
        if (CpuTracking) PgxpCpu.Lw(19, c.SP + 56, c.S3);
        c.V0 = unchecked((uint)((int)0 + 1));
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        // A0 equal to 1 selects the load path in the else branch; every other value, zero
        // included, takes the store path.
        if (c.A0 != c.V0) {
            ps.WriteU32(c.SP + 32, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            // These are the low four bits of the caller's buffer address. Zero means the address
            // is a multiple of 16, so the buffer is passed straight to StoreImage_main.
            c.V0 = unchecked(c.S1 & (uint)((ushort)15));
            if (CpuTracking) PgxpCpu.Andi(2, 17, 15, c.V0, c.S1);
            if (c.V0 == 0) {
                c.A0 = c.S0;
                if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.S1;
                if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                // Before each call, RA is set to the return address that call site would use.
                c.RA = 0x800187F4u;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                StoreImage_main(c, m);
                // Aligned store: the wait at the end happens only when the fifth argument is zero.
                drawSync = c.S3 == 0;
            } else {
                c.A0 = c.S0;
                if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // Unaligned store: the image goes into the spare buffer first and is then copied
                // to the caller's buffer.
                c.A1 = c.S2;
                if (CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 0x80018794u;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                StoreImage_main(c, m);
                c.A0 = 0;
                if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8001879Cu;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                // The wait runs before the copy, so the copy reads the spare buffer only after
                // DrawSync_main returns; drawSync is therefore left false for this path.
                DrawSync_main(c, m);
                c.V1 = (uint)(int)(short)ps.ReadU16(c.S0 + 4);
                if (CpuTracking) PgxpCpu.Lh(3, c.S0 + 4, c.V1);
                c.V0 = (uint)(int)(short)ps.ReadU16(c.S0 + 6);
                if (CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
                {
                    // Forms the signed product of the halfwords at offsets 4 and 6 as 64 bits in
                    // HI:LO; only LO is used afterwards.
                    var __s1 = (long)(int)c.V1; var __s2 = (long)(int)c.V0; var __s3 = __s1 * __s2; c.LO = (uint)__s3; c.HI = (uint)(__s3 >> 32);
                    if (CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                }
                c.A2 = c.S2;
                if (CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                c.A1 = c.S1;
                if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.T0 = c.LO;
                if (CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                // Doubles the product into a byte count at two bytes per pixel: 16 by 8 gives 128,
                // so 256 bytes are copied.
                uint _t0b = c.T0; c.A0 = unchecked(c.T0 << 1);
                if (CpuTracking) PgxpCpu.Sll(4, 8, 1, c.A0, _t0b);
                c.V0 = c.A0;
                if (CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                // A0 counts down from count minus one, and the loop stops after a write whose old
                // counter was 0. Exactly count bytes move: with count 4, the old values are 3, 2,
                // 1 and 0.
                uint __a43 = c.A0; c.A0 = unchecked(c.A0 + (uint)-1);
                if (CpuTracking) PgxpCpu.Addi(4, 4, (short)-1, c.A0, __a43);
                // A zero byte count skips the copy entirely.
                if (c.V0 != 0) {
                    do {
                        // Interrupts are polled once per byte, so they are still serviced during a
                        // long copy.
                        Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU8(c.A2);
                        if (CpuTracking) PgxpCpu.Invalidate(2);
                        uint __a22 = c.A2; c.A2 = unchecked(c.A2 + (uint)1);
                        if (CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, __a22);
                        c.V1 = c.A0;
                        if (CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                        uint __a44 = c.A0; c.A0 = unchecked(c.A0 + (uint)-1);
                        if (CpuTracking) PgxpCpu.Addi(4, 4, (short)-1, c.A0, __a44);
                        ps.WriteU8(c.A1, unchecked((byte)c.V0));
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
                        if (c.V1 == 0) break;
                        uint __a14 = c.A1; c.A1 = unchecked(c.A1 + (uint)1);
                        if (CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, __a14);
                    } while (true);
                    uint __a15 = c.A1; c.A1 = unchecked(c.A1 + (uint)1);
                    if (CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, __a15);
                }
                drawSync = false;
            }
        } else {
            ps.WriteU32(c.SP + 32, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            c.V0 = unchecked(c.S1 & (uint)((ushort)15));
            if (CpuTracking) PgxpCpu.Andi(2, 17, 15, c.V0, c.S1);
            // The copy source is the caller's buffer. It is set before the alignment test so that
            // the unaligned branch can use it.
            c.A2 = c.S1;
            if (CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            if (c.V0 == 0) {
                c.A0 = c.S0;
                if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.S1;
                if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 0x80018778u;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                LoadImage_main(c, m);
                // Aligned load: the same fifth-argument rule applies as for the aligned store.
                drawSync = c.S3 == 0;
            } else {
                c.V1 = (uint)(int)(short)ps.ReadU16(c.S0 + 4);
                if (CpuTracking) PgxpCpu.Lh(3, c.S0 + 4, c.V1);
                c.V0 = (uint)(int)(short)ps.ReadU16(c.S0 + 6);
                if (CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
                {
                    var __s1 = (long)(int)c.V1; var __s2 = (long)(int)c.V0; var __s3 = __s1 * __s2; c.LO = (uint)__s3; c.HI = (uint)(__s3 >> 32);
                    if (CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                }
                // Unaligned load: copies the caller's buffer into the spare buffer, then hands the
                // spare buffer to LoadImage_main.
                c.A1 = c.S2;
                if (CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.T0 = c.LO;
                if (CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                uint _t0 = c.T0; c.A0 = unchecked(c.T0 << 1);
                if (CpuTracking) PgxpCpu.Sll(4, 8, 1, c.A0, _t0);
                c.V0 = c.A0;
                if (CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                uint __a41 = c.A0; c.A0 = unchecked(c.A0 + (uint)-1);
                if (CpuTracking) PgxpCpu.Addi(4, 4, (short)-1, c.A0, __a41);
                if (c.V0 != 0) {
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU8(c.A2);
                        if (CpuTracking) PgxpCpu.Invalidate(2);
                        uint __a21 = c.A2; c.A2 = unchecked(c.A2 + (uint)1);
                        if (CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, __a21);
                        c.V1 = c.A0;
                        if (CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                        uint __a42 = c.A0; c.A0 = unchecked(c.A0 + (uint)-1);
                        if (CpuTracking) PgxpCpu.Addi(4, 4, (short)-1, c.A0, __a42);
                        ps.WriteU8(c.A1, unchecked((byte)c.V0));
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
                        if (c.V1 == 0) break;
                        uint __a11 = c.A1; c.A1 = unchecked(c.A1 + (uint)1);
                        if (CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, __a11);
                    } while (true);
                    uint __a12 = c.A1; c.A1 = unchecked(c.A1 + (uint)1);
                    if (CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, __a12);
                }
                c.A0 = c.S0;
                if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.S2;
                if (CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 0x80018764u;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                LoadImage_main(c, m);
                // This path always waits at the end, whatever the fifth argument is.
                drawSync = true;
            }
        }
        // One shared wait serves every branch that set drawSync.
        if (drawSync) {
            c.A0 = 0;
            if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x80018804u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawSync_main(c, m);
        }
        // Reloads RA and S0 to S3 from the frame and pops its 40 bytes, so the caller gets back
        // the register values it had.
        c.RA = ps.ReadU32(c.SP + 32);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = ps.ReadU32(c.SP + 28);
        if (CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = ps.ReadU32(c.SP + 24);
        if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = ps.ReadU32(c.SP + 20);
        if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint __a13 = c.SP; c.SP = unchecked(c.SP + (uint)40);
        if (CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, __a13);
        return;
    }
}
