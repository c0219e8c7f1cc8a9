using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_init_spyro(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory. Any other IMemory throws InvalidCastException
            // before guest state is touched.
            var ps = (PSMemory)m;

            // Prologue.
            uint OldSp = c.SP;
            // The 32-byte frame holds s0 at +16, s1 at +20 and ra at +24. The epilogue must
            // restore them from the same slots and add back exactly 32.
            c.SP -= 32;
            // Each PgxpCpu call mirrors the guest instruction just above it and runs only while
            // tracking is on. Keep every pair together and in order, and pass the value as it was
            // before the update where one is given.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, OldSp); // addiu sp, sp, -0x20
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0); // sw s0, 0x10(sp)
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0); // move s0, a0
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // lui a0, 0x8007
            // The pointer is loaded from 0x8006d390 (0x80070000 - 11376). The word it points to is
            // then ORed with 0xb0000 (720896). Bits already set there stay set.
            c.A0 = ps.ReadU32(c.A0 - 11376);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 11376, c.A0); // lw a0, -0x2c70(a0)
            ps.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA); // sw ra, 0x18(sp)
            ps.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1); // sw s1, 0x14(sp)
            c.V0 = ps.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0); // lw v0, 0x0(a0)
            c.V1 = 720896;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // lui v1, 0xb
            uint orLeft = c.V0;
            uint orRight = c.V1;
            c.V0 = orLeft | orRight;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, orLeft, orRight); // or v0, v0, v1
            ps.WriteU32(c.A0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0); // sw v0, 0x0(a0)
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui v0, 0x8007
            // The base pointer is read from 0x8006d380 (0x80070000 - 11392). It is reloaded after
            // every call because the callee may overwrite v0.
            c.V0 = ps.ReadU32(c.V0 - 11392);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11392, c.V0); // lw v0, -0x2c80(v0)
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui at, 0x8007
            // The words at 0x8006d39c and 0x8006d3a0 and the halfword at 0x8006d398 are cleared
            // here. 0x8006d398 gets 0x200 later, but only on the zero-argument path.
            ps.WriteU32(c.At - 11364, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11364, 0); // sw zero, -0x2c64(at)
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui at, 0x8007
            ps.WriteU32(c.At - 11360, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11360, 0); // sw zero, -0x2c60(at)
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui at, 0x8007
            ps.WriteU16(c.At - 11368, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At - 11368, 0); // sh zero, -0x2c68(at)
            ps.WriteU16(c.V0 + 384, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 384, 0); // sh zero, 0x180(v0)
            ps.WriteU16(c.V0 + 386, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 386, 0); // sh zero, 0x182(v0)
            ps.WriteU16(c.V0 + 426, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 426, 0); // sh zero, 0x1aa(v0)
            // RA is set to the guest return address before each call, so the callee sees the same
            // return address as on the console.
            c.RA = 2147843604;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The first _spu_Fw1ts_spyro call follows the writes of zero to +384, +386 and +426.
            // The same two halfwords, +384 and +386, are cleared again afterwards, before the
            // status is read.
            _spu_Fw1ts_spyro(c, m);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui v0, 0x8007
            c.V0 = ps.ReadU32(c.V0 - 11392);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11392, c.V0); // lw v0, -0x2c80(v0)
            ps.WriteU16(c.V0 + 384, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 384, 0); // sh zero, 0x180(v0)
            ps.WriteU16(c.V0 + 386, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 386, 0); // sh zero, 0x182(v0)
            c.V0 = ps.ReadU16(c.V0 + 430);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 430, c.V0); // lh v0, 0x1ae(v0)
            uint statusRaw = c.V0;
            c.V0 = c.V0 & 2047;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2047, c.V0, statusRaw); // andi v0, v0, 0x7ff
            // The status read is zero-extended here, while guest lh sign-extends. Masking with
            // 0x7ff makes both give the same result. If the masked value is already zero, the wait
            // loop is skipped entirely.
            if (c.V0 == 0)
            {
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1); // move v1, zero
            }
            else
            {
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1); // move v1, zero
                uint oldCounter = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, oldCounter); // addiu v1, v1, 0x1
                bool timedOut = false;
                while (true)
                {
                    // Each pass of every busy loop here gives emulated interrupts a chance to run.
                    // Leave it at the top of the loop body.
                    Interrupts.Poll(c, m);
                    uint loopCounter = c.V1;
                    // The counter starts at 1 and grows once per busy poll. The status is read at
                    // most 3840 times (counter 1..3840). When the counter reaches 3841 (0xf01),
                    // the timeout branch runs.
                    c.V0 = (c.V1 < 3841) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)3841, c.V0, loopCounter); // sltiu v0, v1, 0xf01
                    if (c.V0 == 0)
                    {
                        // On timeout, printf gets a0 = 0x80011434 and a1 = 0x80011444. After that,
                        // init carries on as if the wait had succeeded; nothing is aborted.
                        c.A0 = 2147549184;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // lui a0, 0x8001
                        uint oldA0 = c.A0;
                        c.A0 = c.A0 + 5172;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)5172, c.A0, oldA0); // addiu a0, a0, 0x1434
                        c.A1 = 2147549184;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1); // lui a1, 0x8001
                        uint oldA1 = c.A1;
                        c.A1 = c.A1 + 5188;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)5188, c.A1, oldA1); // addiu a1, a1, 0x1444
                        c.RA = 2147843684;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        printf(c, m);
                        timedOut = true;
                        break;
                    }
                    c.V0 = 2147942400;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui v0, 0x8007
                    c.V0 = ps.ReadU32(c.V0 - 11392);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11392, c.V0); // lw v0, -0x2c80(v0)
                    c.V0 = ps.ReadU16(c.V0 + 430);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 430, c.V0); // lh v0, 0x1ae(v0)
                    uint polledStatus = c.V0;
                    c.V0 = c.V0 & 2047;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2047, c.V0, polledStatus); // andi v0, v0, 0x7ff
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    uint prevCounter = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prevCounter); // addiu v1, v1, 0x1
                }
                // This increment stands for the instruction in the branch delay slot. It runs only
                // on the successful exit and does not run after a timeout.
                if (!timedOut)
                {
                    uint finalCounter = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, finalCounter); // addiu v1, v1, 0x1
                }
            }
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0); // move a0, zero
            c.A1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1); // lui a1, 0x8007
            uint baseA1 = c.A1;
            c.A1 = c.A1 + 14864;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)14864, c.A1, baseA1); // addiu a1, a1, 0x3a10
            // The words 2, 3, 8 and 7 go to 0x8006d3a4, 0x8006d3a8, 0x8006d3ac and 0x8006d3b0, in
            // that order.
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li v0, 0x2
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui at, 0x8007
            ps.WriteU32(c.At - 11356, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 11356, c.V0); // sw v0, -0x2c5c(at)
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li v0, 0x3
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui at, 0x8007
            ps.WriteU32(c.At - 11352, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 11352, c.V0); // sw v0, -0x2c58(at)
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li v0, 0x8
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui at, 0x8007
            ps.WriteU32(c.At - 11348, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 11348, c.V0); // sw v0, -0x2c54(at)
            c.V0 = 7;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li v0, 0x7
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui at, 0x8007
            ps.WriteU32(c.At - 11344, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 11344, c.V0); // sw v0, -0x2c50(at)
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui v0, 0x8007
            c.V0 = ps.ReadU32(c.V0 - 11392);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11392, c.V0); // lw v0, -0x2c80(v0)
            // 4 goes to +428. Then +388/+390 and +408/+410 are cleared, and 0xffff is written to
            // +396 and +398. On the zero-argument path, +396/+398 are later overwritten with
            // 0xffff and 0xff.
            c.V1 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); // li v1, 0x4
            ps.WriteU16(c.V0 + 428, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 428, c.V1); // sh v1, 0x1ac(v0)
            uint orSource = 0;
            c.V1 = 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, (ushort)65535, c.V1, orSource); // ori v1, zero, 0xffff
            ps.WriteU16(c.V0 + 388, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 388, 0); // sh zero, 0x184(v0)
            ps.WriteU16(c.V0 + 390, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 390, 0); // sh zero, 0x186(v0)
            ps.WriteU16(c.V0 + 396, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 396, c.V1); // sh v1, 0x18c(v0)
            ps.WriteU16(c.V0 + 398, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 398, c.V1); // sh v1, 0x18e(v0)
            ps.WriteU16(c.V0 + 408, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 408, 0); // sh zero, 0x198(v0)
            ps.WriteU16(c.V0 + 410, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 410, 0); // sh zero, 0x19a(v0)
            while (true)
            {
                Interrupts.Poll(c, m);
                ps.WriteU16(c.A1, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1, 0); // sh zero, 0x0(a1)
                uint prevIndex = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prevIndex); // addiu a0, a0, 0x1
                uint indexForCompare = c.A0;
                // The loop clears 10 halfwords from 0x80073a10 (0x80070000 + 0x3a10), for a0 =
                // 0..9. The compare is signed, like slti.
                c.V0 = ((int)c.A0 < (int)10) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)10, c.V0, indexForCompare); // slti v0, a0, 0xa
                if (c.V0 == 0)
                {
                    break;
                }
                uint prevPtr = c.A1;
                c.A1 = c.A1 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2, c.A1, prevPtr); // addiu a1, a1, 0x2
            }
            // This is the delay-slot add, so a1 ends at 0x80073a10 + 10 * 2 = 0x80073a24.
            uint lastPtr = c.A1;
            c.A1 = c.A1 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2, c.A1, lastPtr); // addiu a1, a1, 0x2
            // S0 holds the caller's a0, copied there in the prologue. A nonzero argument skips the
            // register and voice clearing block. Either way v0 ends as 0.
            if (c.S0 != 0)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move v0, zero
            }
            else
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move v0, zero
                c.A0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // lui a0, 0x8007
                uint baseA0 = c.A0;
                c.A0 = c.A0 - 11328;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-11328), c.A0, baseA0); // addiu a0, a0, -0x2c40
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui v0, 0x8007
                c.V0 = ps.ReadU32(c.V0 - 11392);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11392, c.V0); // lw v0, -0x2c80(v0)
                c.V1 = 512;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); // li v1, 0x200
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui at, 0x8007
                ps.WriteU16(c.At - 11368, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At - 11368, c.V1); // sh v1, -0x2c68(at)
                ps.WriteU16(c.V0 + 400, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 400, 0); // sh zero, 0x190(v0)
                ps.WriteU16(c.V0 + 402, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 402, 0); // sh zero, 0x192(v0)
                ps.WriteU16(c.V0 + 404, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 404, 0); // sh zero, 0x194(v0)
                ps.WriteU16(c.V0 + 406, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 406, 0); // sh zero, 0x196(v0)
                ps.WriteU16(c.V0 + 432, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 432, 0); // sh zero, 0x1b0(v0)
                ps.WriteU16(c.V0 + 434, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 434, 0); // sh zero, 0x1b2(v0)
                ps.WriteU16(c.V0 + 436, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 436, 0); // sh zero, 0x1b4(v0)
                ps.WriteU16(c.V0 + 438, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 438, 0); // sh zero, 0x1b6(v0)
                c.A1 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); // li a1, 0x10
                c.RA = 2147843924;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80058048 gets a0 = 0x8006d3c0 (0x80070000 - 11328) and a1 = 16. The call
                // comes after eight more halfwords at +400..+406 and +432..+438 are cleared.
                func_80058048(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0); // move a0, zero
                c.A2 = 16383;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); // li a2, 0x3fff
                c.A1 = 512;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); // li a1, 0x200
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // lui v1, 0x8007
                c.V1 = ps.ReadU32(c.V1 - 11392);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 11392, c.V1); // lw v1, -0x2c80(v1)
                // This loop fills 24 records of 16 bytes, starting at the base pointer. Each
                // record gets 0, 0, 0x3fff, 0x200, 0, 0 at offsets 0 to 10; offsets 12 and 14 are
                // left untouched. 24 * 16 = 384 (0x180) bytes, which ends exactly where the +384
                // registers written elsewhere begin.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    ps.WriteU16(c.V1, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1, 0); // sh zero, 0x0(v1)
                    ps.WriteU16(c.V1 + 2, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 2, 0); // sh zero, 0x2(v1)
                    ps.WriteU16(c.V1 + 4, (ushort)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V1 + 4, c.A2); // sh a2, 0x4(v1)
                    ps.WriteU16(c.V1 + 6, (ushort)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V1 + 6, c.A1); // sh a1, 0x6(v1)
                    ps.WriteU16(c.V1 + 8, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 8, 0); // sh zero, 0x8(v1)
                    ps.WriteU16(c.V1 + 10, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 10, 0); // sh zero, 0xa(v1)
                    uint prevVoice = c.A0;
                    c.A0 = c.A0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, prevVoice); // addiu a0, a0, 0x1
                    uint voiceForCompare = c.A0;
                    // The compare is signed, like slti. a0 runs 1..24 after the increment, so the
                    // body runs 24 times.
                    c.V0 = ((int)c.A0 < (int)24) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)24, c.V0, voiceForCompare); // slti v0, a0, 0x18
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    uint prevVoicePtr = c.V1;
                    c.V1 = c.V1 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prevVoicePtr); // addiu v1, v1, 0x10
                }
                // This is the delay-slot add after the last pass. v1 ends at base + 24 * 16 = base
                // + 384.
                uint lastVoicePtr = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, lastVoicePtr); // addiu v1, v1, 0x10
                uint orSourceS1 = 0;
                c.S1 = 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 0, (ushort)65535, c.S1, orSourceS1); // ori s1, zero, 0xffff
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui v0, 0x8007
                c.V0 = ps.ReadU32(c.V0 - 11392);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11392, c.V0); // lw v0, -0x2c80(v0)
                c.S0 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0); // li s0, 0xff
                // 0xffff goes to +392 and 0xff to +394. Then come four _spu_Fw1ts_spyro calls
                // before the same pair is written to +396/+398 and another four calls follow. Keep
                // this order and the call counts.
                ps.WriteU16(c.V0 + 392, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.V0 + 392, c.S1); // sh s1, 0x188(v0)
                ps.WriteU16(c.V0 + 394, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.V0 + 394, c.S0); // sh s0, 0x18a(v0)
                c.RA = 2147844020;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts_spyro(c, m);
                c.RA = 2147844028;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts_spyro(c, m);
                c.RA = 2147844036;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts_spyro(c, m);
                c.RA = 2147844044;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts_spyro(c, m);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui v0, 0x8007
                c.V0 = ps.ReadU32(c.V0 - 11392);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11392, c.V0); // lw v0, -0x2c80(v0)
                ps.WriteU16(c.V0 + 396, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.V0 + 396, c.S1); // sh s1, 0x18c(v0)
                ps.WriteU16(c.V0 + 398, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.V0 + 398, c.S0); // sh s0, 0x18e(v0)
                c.RA = 2147844072;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts_spyro(c, m);
                c.RA = 2147844080;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts_spyro(c, m);
                c.RA = 2147844088;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts_spyro(c, m);
                c.RA = 2147844096;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts_spyro(c, m);
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move v0, zero
            }
            // This tail runs on both paths. It writes 1 to 0x8006d3b4 and 0xc000 to +426, which
            // was zeroed at entry. It also clears the words at 0x8006d3b8 and 0x8006d3bc.
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // lui a0, 0x8007
            c.A0 = ps.ReadU32(c.A0 - 11392);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 11392, c.A0); // lw a0, -0x2c80(a0)
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); // li v1, 0x1
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui at, 0x8007
            ps.WriteU32(c.At - 11340, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 11340, c.V1); // sw v1, -0x2c4c(at)
            uint orSourceV1 = 0;
            c.V1 = 49152;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, (ushort)49152, c.V1, orSourceV1); // ori v1, zero, 0xc000
            ps.WriteU16(c.A0 + 426, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 426, c.V1); // sh v1, 0x1aa(a0)
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui at, 0x8007
            ps.WriteU32(c.At - 11336, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11336, 0); // sw zero, -0x2c48(at)
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui at, 0x8007
            ps.WriteU32(c.At - 11332, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 11332, 0); // sw zero, -0x2c44(at)
            // ra, s1 and s0 are restored from the slots saved in the prologue, so s0 and s1 come
            // back unchanged for the caller.
            c.RA = ps.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA); // lw ra, 0x18(sp)
            c.S1 = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1); // lw s1, 0x14(sp)
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0); // lw s0, 0x10(sp)
            uint spBeforeRestore = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, spBeforeRestore); // addiu sp, sp, 0x20
        }
    }
}
