using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015658(CpuContext c, IMemory m) {
            // The memory interface is cast to PSMemory so that both routines can use its ReadU32,
            // WriteU32 and WriteU8 accessors directly.
            var mem = (PSMemory)m;
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // The word at 0x800608A4 chooses the branch below. When it is zero, the CdControl_main
            // and StopCallback_main calls are skipped, and only the shutdown sequence that both
            // paths share runs.
            c.V0 = mem.ReadU32(c.V0 + 0x000008A4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0x000008A4, c.V0);
            var _sp_14 = c.SP;
            // A 24-byte frame is reserved, and only its slot at +0x10 is used, to keep the
            // caller's return address. Each Pgxp line that follows repeats the register or memory
            // effect of the step above it, using standard MIPS register numbers (0x1D is sp, 0x1F
            // is ra, 0x2 is v0, 0x4 is a0). It does this only while Pgxp.CpuTracking is on.
            c.SP = c.SP - 0x00000018;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, -24, c.SP, _sp_14);
            if (c.V0 == 0) {
                // Both branches store RA before any nested call. Each call below overwrites c.RA
                // with its own return point, so the saved copy is the only way back to the caller.
                mem.WriteU32(c.SP + 0x00000010, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1F, c.SP + 0x00000010, c.RA);
            } else {
                mem.WriteU32(c.SP + 0x00000010, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1F, c.SP + 0x00000010, c.RA);
                // CdControl_main receives A0 = 8 and zero in both A1 and A2.
                c.A0 = 0x00000008;
                if (Pgxp.CpuTracking) PgxpCpu.Const(0x4, c.A0);
                c.A1 = 0x00000000;
                if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x0, c.A1);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(0x6, 0x5, c.A2);
                c.RA = 0x8001567C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                CdControl_main(c, m);
                c.RA = 0x80015684;
                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                StopCallback_main(c, m);
            }
            // From here on, every step runs whatever the flag at 0x800608A4 held.
            c.RA = 0x8001568C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            func_80017C88(c, m);
            c.RA = 0x80015694;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            PadStopCom_main(c, m);
            // VSyncCallback_main is passed zero in A0.
            c.A0 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x4, 0x0, c.A0);
            c.RA = 0x8001569C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            VSyncCallback_main(c, m);
            c.RA = 0x800156A4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            // StopRCnt and the two calls that take the GP+0x214 word run between
            // EnterCriticalSection_main and ExitCriticalSection_main. Moving one of them past the
            // exit call takes it out of that bracket.
            EnterCriticalSection_main(c, m);
            // A0 is built in two steps, upper half then a low OR, which gives 0xF2000002 for
            // StopRCnt.
            c.A0 = 0xF2000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x4, c.A0);
            var _a0_39 = c.A0;
            c.A0 = c.A0 | 0x00000002;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(0x4, 0x4, 2, c.A0, _a0_39);
            c.RA = 0x800156B0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            StopRCnt(c, m);
            // The argument word at GP+0x214 is read again before each of the two calls. A0 is not
            // preserved across a call under the MIPS calling convention, so it cannot be reused.
            c.A0 = mem.ReadU32(c.GP + 0x00000214);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x4, c.GP + 0x00000214, c.A0);
            c.RA = 0x800156BC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            func_80048C28(c, m);
            c.A0 = mem.ReadU32(c.GP + 0x00000214);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x4, c.GP + 0x00000214, c.A0);
            c.RA = 0x800156C8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            func_80048BF8(c, m);
            c.RA = 0x800156D0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            ExitCriticalSection_main(c, m);
            // The caller's return address is restored from the frame before the frame is released.
            c.RA = mem.ReadU32(c.SP + 0x00000010);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x1F, c.SP + 0x00000010, c.RA);
            // V0 is left holding 0xFFFFFF01 as the value returned to the caller, whichever branch
            // ran.
            c.V0 = 0xFFFFFF01;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
            var _sp_272 = c.SP;
            c.SP = c.SP + 0x00000018;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, 24, c.SP, _sp_272);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800156E0(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // A 40-byte frame holds S0 through S3 and RA. They are restored at the end, so callers
            // see these registers unchanged, even though the loop uses them as its pointer,
            // counter and limit.
            var _sp_0 = c.SP;
            c.SP = c.SP - 0x00000028;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, -40, c.SP, _sp_0);
            mem.WriteU32(c.SP + 0x0000001C, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x13, c.SP + 0x0000001C, c.S3);
            // S3 keeps the count passed in A0. It is both the value stored at 0x80065BC8 and the
            // signed loop limit.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x13, 0x4, c.S3);
            mem.WriteU32(c.SP + 0x00000014, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x11, c.SP + 0x00000014, c.S1);
            c.S1 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x11, 0x0, c.S1);
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            var _v0_29 = c.V0;
            // 0x80070000 - 29032 gives the base 0x80068E98. Six words at offsets 0x164, 0x18C,
            // 0x1F0, 0x1F4, 0x220 and 0x224 from it are zeroed before the count is handled.
            c.V0 = c.V0 - 29032;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -29032, c.V0, _v0_29);
            mem.WriteU32(c.SP + 0x00000020, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1F, c.SP + 0x00000020, c.RA);
            mem.WriteU32(c.SP + 0x00000018, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x12, c.SP + 0x00000018, c.S2);
            mem.WriteU32(c.SP + 0x00000010, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x10, c.SP + 0x00000010, c.S0);
            mem.WriteU32(c.V0 + 0x00000164, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0, c.V0 + 0x00000164, 0);
            mem.WriteU32(c.V0 + 0x0000018C, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0, c.V0 + 0x0000018C, 0);
            mem.WriteU32(c.V0 + 0x000001F0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0, c.V0 + 0x000001F0, 0);
            mem.WriteU32(c.V0 + 0x000001F4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0, c.V0 + 0x000001F4, 0);
            mem.WriteU32(c.V0 + 0x00000224, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0, c.V0 + 0x00000224, 0);
            mem.WriteU32(c.V0 + 0x00000220, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0, c.V0 + 0x00000220, 0);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // Both branches store the count at 0x80065BC8. When the count is zero or negative as a
            // signed value, nothing else is set up and the loop never runs.
            if ((int)c.S3 <= 0) {
                mem.WriteU32(c.V0 + 0x00005BC8, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0x13, c.V0 + 0x00005BC8, c.S3);
            }
            else {
                mem.WriteU32(c.V0 + 0x00005BC8, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0x13, c.V0 + 0x00005BC8, c.S3);
                var _v0_85 = c.V0;
                // S0 walks through 80-byte slots starting at 0x80065BC8. S2 stays fixed at that
                // first slot.
                c.S0 = c.V0 + 0x00005BC8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x2, 23496, c.S0, _v0_85);
                c.S2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(0x12, 0x10, c.S2);
                // Each pass clears the words at +0x2C, +0x30, +0x38 and +0x28 and the bytes at
                // +0x50 and +0x51, and sets +0x4C to 1. For a count of 2, the slots at 0x80065BC8
                // and 0x80065C18 are written.
                while (true) {
                    // Interrupts are polled once per pass, so pending interrupts are served while
                    // the loop runs.
                    Interrupts.Poll(c, m);
                    mem.WriteU32(c.S0 + 0x00000038, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0, c.S0 + 0x00000038, 0);
                    mem.WriteU32(c.S0 + 0x00000030, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0, c.S0 + 0x00000030, 0);
                    mem.WriteU32(c.S0 + 0x0000002C, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0, c.S0 + 0x0000002C, 0);
                    // Only the first pass, when S1 is still 0, calls PadInitDirect_main and
                    // PadStartCom_main. Later passes only reset their own slot's fields.
                    if (c.S1 != 0) {
                        mem.WriteU32(c.S0 + 0x00000028, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0, c.S0 + 0x00000028, 0);
                    }
                    else {
                        mem.WriteU32(c.S0 + 0x00000028, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0, c.S0 + 0x00000028, 0);
                        var _s2_409 = c.S2;
                        // Both addresses passed to PadInitDirect_main come from S2, the first
                        // slot: A0 is 0x80065BCC and A1 is 0x80065C1C.
                        c.A0 = c.S2 + 0x00000004;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x12, 4, c.A0, _s2_409);
                        var _s2_415 = c.S2;
                        c.A1 = c.S2 + 0x00000054;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x5, 0x12, 84, c.A1, _s2_415);
                        c.RA = 0x80015754;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                        PadInitDirect_main(c, m);
                        c.RA = 0x8001575C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                        PadStartCom_main(c, m);
                    }
                    c.V0 = 0x00000001;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                    // The two byte stores are reported to Pgxp as invalidated memory, not as
                    // tracked values.
                    mem.WriteU8(c.S0 + 0x00000050, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x00000050, 0x0);
                    mem.WriteU8(c.S0 + 0x00000051, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x00000051, 0x0);
                    mem.WriteU32(c.S0 + 0x0000004C, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, c.S0 + 0x0000004C, c.V0);
                    var _s1_539 = c.S1;
                    var _v0_539 = c.V0;
                    // S1 counts finished passes. The signed compare against S3 ends the loop once
                    // S1 reaches the count. With a count of 2, S1 becomes 1 and the loop
                    // continues, then becomes 2 and it breaks.
                    c.S1 = _s1_539 + _v0_539;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(0x11, 0x11, 0x2, c.S1, _s1_539, _v0_539);
                    var _s1_541 = c.S1;
                    var _s3_541 = c.S3;
                    c.V0 = ((int)_s1_541 < (int)_s3_541) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(0x2, 0x11, 0x13, c.V0, _s1_541, _s3_541);
                    if (c.V0 == 0) {
                        break;
                    }
                    var _s0_475 = c.S0;
                    // This step moves to the next slot only when another pass follows.
                    c.S0 = c.S0 + 0x00000050;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, 80, c.S0, _s0_475);
                }
                var _s0_476 = c.S0;
                // This final advance past the last slot has no lasting effect, because S0 is
                // reloaded from the frame straight after.
                c.S0 = c.S0 + 0x00000050;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, 80, c.S0, _s0_476);
            }
            // S0 through S3 and RA are reloaded from the offsets where they were saved, and the
            // 40-byte frame is then released.
            c.RA = mem.ReadU32(c.SP + 0x00000020);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x1F, c.SP + 0x00000020, c.RA);
            c.S3 = mem.ReadU32(c.SP + 0x0000001C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x13, c.SP + 0x0000001C, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x00000018);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x12, c.SP + 0x00000018, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x00000014);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x11, c.SP + 0x00000014, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x00000010);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x10, c.SP + 0x00000010, c.S0);
            var _sp_724 = c.SP;
            c.SP = c.SP + 0x00000028;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, 40, c.SP, _sp_724);
        }
    }
}
