/*
 * Two routines that drive VRAM transfers through the graphics library. The first converts a buffer
 * of 8-bit indices into 16-bit pixels through a halfword lookup table held in a structure passed
 * in A0. It uploads the result in bands with LoadImage and waits on DrawSync after each band, so
 * the single output buffer can be refilled. The second copies a VRAM rectangle 240 lines high with
 * MoveImage, but only when a global pointer is non-zero. Both keep the guest calling convention:
 * arguments go in A0 to A3, RA and callee-saved registers are spilled to a stack frame and
 * restored before return, and every register change is mirrored to PgxpCpu when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus {
    /// <summary>
    /// Reads a structure through A0 at fixed offsets: +4 is the loop limit, +24 and +28 are band
    /// width and height, +52 the source words, +56 the lookup table and +72 the output buffer.
    /// Bands come from stepping an offset by 256 from zero while it stays below the limit. A limit
    /// of 600 gives offsets 0, 256 and 512, so three uploads.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006EB2C(CpuContext c, IMemory m) {
        PSMemory @as = (PSMemory) m;
        uint by = c.SP;
        // The 56-byte frame holds the RECT at SP+16 to SP+23 and the six saved registers plus RA
        // from SP+24 upward.
        c.SP -= 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, by);
        @as.WriteU32(c.SP + 32, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        // S2 keeps the structure pointer across every call below, since A0 is reused for
        // arguments.
        c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        c.A0 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        @as.WriteU32(c.SP + 48, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
        @as.WriteU32(c.SP + 44, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);
        @as.WriteU32(c.SP + 40, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
        @as.WriteU32(c.SP + 36, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
        @as.WriteU32(c.SP + 28, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        @as.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        c.RA = 2147937116u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called four times with second argument 1 and first argument 8, 9, 12 and 13 in turn,
        // before any structure field is read.
        Crash_Bandicoot_3_Warped_main.func_80013B00(c, m);
        c.A0 = 9; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147937128u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_main.func_80013B00(c, m);
        c.A0 = 12; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147937140u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_main.func_80013B00(c, m);
        c.A0 = 13; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147937152u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Crash_Bandicoot_3_Warped_main.func_80013B00(c, m);
        c.V1 = @as.ReadU32(c.S2 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 24, c.V1);
        // The signed product of width and height is the pixel count of one band and stays in S5
        // for every band. For a 320 by 16 band the product is 5120, which gives 1280 source words
        // and 2560 output words, exactly 5120 halfword pixels.
        c.S3 = @as.ReadU32(c.S2 + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S2 + 28, c.S3);
        { uint _a = c.V1; uint _b = c.S3; long _p = (long)(int)_a * (long)(int)_b; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, _a, _b, true); }
        c.V0 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The RECT for LoadImage is four halfwords x, y, w, h: x is 0, y starts at 256, and w and
        // h are the low 16 bits of the two fields.
        @as.WriteU16(c.SP + 16, (ushort) 0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 16, 0);
        @as.WriteU16(c.SP + 18, (ushort) c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
        @as.WriteU16(c.SP + 20, (ushort) c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
        @as.WriteU16(c.SP + 22, (ushort) c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 22, c.S3);
        c.S4 = @as.ReadU32(c.S2 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.S2 + 4, c.S4);
        c.S0 = @as.ReadU32(c.S2 + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S2 + 56, c.S0);
        c.S5 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(21, c.S5, c.LO);
        // A limit of zero or below still clears S1, but the fill routine is never called and
        // nothing is uploaded.
        if ((int) c.S4 <= 0) {
            c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        } else {
            c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            do {
                Interrupts.Poll(c, m);
                c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2147937220u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Gets the structure and the current offset in S1 before the source buffer at +52
                // is read, so whatever it leaves there is what this band converts.
                func_8006ECF4(c, m);
                // The count is recomputed for each band because the inner loop uses up A2; each
                // source word carries four indices, hence the divide by 4.
                uint _save = c.S5; c.A2 = (uint)((int) c.S5 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 21, 2, c.A2, _save);
                c.A3 = @as.ReadU32(c.S2 + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2 + 52, c.A3);
                c.A1 = @as.ReadU32(c.S2 + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 72, c.A1);
                // A product below 4 gives a count of zero, and the band is uploaded without
                // converting anything.
                if ((int) c.A2 > 0) {
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = @as.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3, c.A0);
                        uint _save1 = c.A3; c.A3 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _save1);
                        uint _save2 = c.A2; c.A2 -= 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, _save2);
                        // Each source word yields two output words. Byte 1 fills the high half and
                        // byte 0 the low half of the first word, and bytes 3 and 2 fill the second
                        // the same way. The shifts by 7 and 15 with mask 510 pull out bytes 1 and
                        // 2 already doubled into halfword offsets. For source 0x04030201 the
                        // outputs are table[2]<<16|table[1], then table[4]<<16|table[3].
                        uint _save3 = c.A0; c.V1 = c.A0 >> 7; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 4, 7, c.V1, _save3);
                        uint _save4 = c.V1; c.V1 = c.V1 & 510; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 510, c.V1, _save4);
                        { uint _a = c.V1; uint _b = c.S0; c.V1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, _a, _b); }
                        // Byte 0 needs an explicit shift by one to become a halfword offset into
                        // the table.
                        uint _save5 = c.A0; c.V0 = c.A0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 255, c.V0, _save5);
                        uint _save6 = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _save6);
                        { uint _a = c.V0; uint _b = c.S0; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, _a, _b); }
                        c.V1 = @as.ReadU16(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1, c.V1);
                        c.V0 = @as.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                        uint _save7 = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, _save7);
                        uint _save8 = c.V1; uint _lhs = c.V0; c.V1 = _save8 | _lhs; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, _save8, _lhs);
                        @as.WriteU32(c.A1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                        uint _save9 = c.A1; c.A1 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, _save9);
                        // The shift by 24 leaves only eight bits, so byte 3 needs no mask before
                        // it is doubled.
                        uint _save10 = c.A0; c.V0 = c.A0 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 24, c.V0, _save10);
                        uint _save11 = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _save11);
                        { uint _a = c.V0; uint _b = c.S0; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, _a, _b); }
                        uint _save12 = c.A0; c.A0 = c.A0 >> 15; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 15, c.A0, _save12);
                        uint _save13 = c.A0; c.A0 = c.A0 & 510; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 510, c.A0, _save13);
                        { uint _a = c.A0; uint _b = c.S0; c.A0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, _a, _b); }
                        c.V0 = @as.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                        c.V1 = @as.ReadU16(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0, c.V1);
                        uint _save14 = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _save14);
                        uint _save15 = c.V0; uint _lhs1 = c.V1; c.V0 = _save15 | _lhs1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _save15, _lhs1);
                        @as.WriteU32(c.A1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                        // The exit test comes before the pointer step, so A1 rests on the last
                        // word written when the loop ends.
                        if ((int) c.A2 <= 0) break;
                        uint _save16 = c.A1; c.A1 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, _save16);
                    }
                    uint _save17 = c.A1; c.A1 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, _save17);
                    // LoadImage must read from the buffer start, so A1 is reloaded here. On the
                    // no-conversion path it already holds this address from the earlier load.
                    c.A1 = @as.ReadU32(c.S2 + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 72, c.A1);
                }
                uint _save18 = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _save18);
                c.RA = 2147937364u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Uploads one band described by the stack RECT from the buffer in A1.
                Crash_Bandicoot_3_Warped_main.LoadImage_main(c, m);
                c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2147937372u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // DrawSync(0) blocks until the transfer finishes; otherwise the next band's
                // conversion could overwrite the buffer while it is still being read.
                Crash_Bandicoot_3_Warped_main.DrawSync_main(c, m);
                // Moves the RECT down by the band height so bands stack from y 256: with height
                // 16, the second band lands at y 272. The sum is cut to 16 bits when stored.
                c.V0 = @as.ReadU16(c.SP + 18); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 18, c.V0);
                uint _save19 = c.S1; c.S1 += 256; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 256, c.S1, _save19);
                { uint _a = c.V0; uint _b = c.S3; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, _a, _b); }
                @as.WriteU16(c.SP + 18, (ushort) c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
                { uint _a = c.S1; uint _b = c.S4; c.V0 = (uint)((int) _a < (int) _b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 20, c.V0, _a, _b); }
            } while (c.V0 != 0);
        }
        // Restores RA and S0 to S5 from the frame so the caller sees them unchanged.
        c.RA = @as.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
        c.S5 = @as.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
        c.S4 = @as.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
        c.S3 = @as.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = @as.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = @as.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = @as.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint _save20 = c.SP; c.SP += 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, _save20);
    }

    /// <summary>
    /// Reads a pointer from 0x80070000+8724 and does nothing but set up and tear down its frame
    /// when it is zero. Otherwise the source RECT is x 0, y 264, height 240 and the width from that
    /// pointer's field +24. The destination is x from a halfword behind a second global pointer,
    /// and y 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006EC9C(CpuContext c, IMemory m) {
        PSMemory @as = (PSMemory) m;
        c.V0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = @as.ReadU32(c.V0 + 8724); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 8724, c.V1);
        uint by = c.SP;
        c.SP -= 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, by);
        if (c.V1 == 0) {
            // RA is saved on both paths because the shared epilogue restores it either way.
            @as.WriteU32(c.SP + 24, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        } else {
            @as.WriteU32(c.SP + 24, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.V0 = 264; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            @as.WriteU16(c.SP + 16, (ushort) 0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 16, 0);
            @as.WriteU16(c.SP + 18, (ushort) c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
            // The width is the only field taken from the pointed-to structure; the other three
            // RECT fields are constants.
            c.V1 = @as.ReadU16(c.V1 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 24, c.V1);
            c.V0 = 240; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            @as.WriteU16(c.SP + 22, (ushort) c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = @as.ReadU32(c.V0 + 6784); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6784, c.V0);
            uint _save = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _save);
            @as.WriteU16(c.SP + 20, (ushort) c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            // Loaded with sign extension, so a negative halfword reaches MoveImage as a negative
            // destination x.
            c.A1 = (uint)(short) @as.ReadU16(c.V0 + 8244); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 8244, c.A1);
            c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 2147937508u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_main.MoveImage_main(c, m);
        }
        c.RA = @as.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        uint _save1 = c.SP; c.SP += 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _save1);
    }
}
