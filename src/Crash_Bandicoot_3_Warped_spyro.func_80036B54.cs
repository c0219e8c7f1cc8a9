/*
 * Runs one update step for the byte-field record passed in A1 on behalf of the object passed in
 * A0. It uses the MIPS register file held in CpuContext and guest memory reached through PSMemory.
 * First it scales two bytes of the record by a global mode word. It then refreshes the countdown
 * at +23 and the angle-like byte at +24, and advances the signed oscillator at +30. These values
 * go to func_80035EC8 and func_80036380, whose results choose one of three follow-ups: recompute
 * +24 through func_800160B0 and the dispatched routine, or count down bytes +28 and +29. When
 * Pgxp.CpuTracking is set, each register or memory step is also reported to PgxpCpu with the guest
 * register numbers, so the two must stay in step.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    /// <summary>
    /// Follows the o32 convention. Arguments are in A0–A3, with a fifth one at SP+16, and the
    /// result comes back in V0. S0–S5 and RA are saved in a 64-byte frame and restored before
    /// return, so callers keep their saved registers. Each call below first loads RA with the guest
    /// return address, because callees may read or save it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036B54(CpuContext c, IMemory m) {
        // All memory traffic goes through the concrete PSMemory, so m must be that type or the
        // cast throws.
        var ps = (PSMemory)m;
        uint src, lhs, rhs;
        long product;
        // Set when one of the two distance tests below has already computed a new value for +24
        // and loaded the bounds for func_80034E88. It routes both cases into the shared block
        // after them instead of the per-record fallback.
        bool applyTurn = false;
        src = c.SP;
        // Reserves 64 bytes. Offsets 32–56 hold the saved registers, and offset 16 is the outgoing
        // fifth-argument slot used before func_80035EC8 and func_80036380.
        c.SP = c.SP - 64;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-64)), c.SP, src);
        ps.WriteU32(c.SP + 44, c.S3);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        // From here S3 holds the object pointer and S0 the record pointer for the whole method.
        // Both survive the calls because they are callee-saved.
        c.S3 = c.A0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        ps.WriteU32(c.SP + 32, c.S0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        c.S0 = c.A1;
        if(Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        ps.WriteU32(c.SP + 52, c.S5);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
        // Loaded before the stores so it is ready for the mode comparison that follows the global
        // load.
        c.V0 = 3;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, 3);
        ps.WriteU32(c.SP + 56, c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
        ps.WriteU32(c.SP + 48, c.S4);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
        ps.WriteU32(c.SP + 40, c.S2);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        ps.WriteU32(c.SP + 36, c.S1);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        // S4 (byte +13) and S2 (byte +12) are the two values that get scaled. They are passed on
        // later as A2 to func_80035EC8 and as A1 to func_80036380.
        c.S4 = ps.ReadU8(c.S0 + 13);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
        c.V1 = 2147942400;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(3, 2147942400);
        // Reads the global mode word. Mode 3 scales S2 and S4 by about 1.5, mode 4 doubles them,
        // and any other value leaves them unchanged. S5 becomes 1 on every path.
        c.V1 = ps.ReadU32(c.V1 - 2348);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2348, c.V1);
        c.S2 = ps.ReadU8(c.S0 + 12);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
        if (c.V1 != c.V0) {
            c.S5 = 1;
            if(Pgxp.CpuTracking) PgxpCpu.Const(21, 1);
            c.V0 = 4;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, 4);
            if (c.V1 == c.V0) {
                src = c.S2;
                // Doubling, for example 12 → 24 and 7 → 14.
                c.S2 = c.S2 << 1;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 1, c.S2, src);
                src = c.S4;
                c.S4 = c.S4 << 1;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(20, 20, 1, c.S4, src);
            }
        } else {
            c.S5 = 1;
            if(Pgxp.CpuTracking) PgxpCpu.Const(21, 1);
            src = c.S2;
            // Adds half the value, rounded down, for example 12 + 6 = 18 and 7 + 3 = 10.
            c.V0 = unchecked((uint)((int)c.S2 >> 1));
            if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 18, 1, c.V0, src);
            lhs = c.S2;
            rhs = c.V0;
            c.S2 = lhs + rhs;
            if(Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, lhs, rhs);
            src = c.S4;
            c.V0 = unchecked((uint)((int)c.S4 >> 1));
            if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 20, 1, c.V0, src);
            lhs = c.S4;
            rhs = c.V0;
            c.S4 = lhs + rhs;
            if(Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 2, c.S4, lhs, rhs);
        }
        // V1 keeps the old value of the +23 countdown so the test below sees the value from before
        // the decrement. Adding 255 and storing a byte subtracts one modulo 256.
        c.V1 = ps.ReadU8(c.S0 + 23);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        src = c.V1;
        c.V0 = c.V1 + 255;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)255), c.V0, src);
        // When the old value was 0, this stores 255. The refill branch then overwrites it at the
        // end, so the countdown never rests at 255 after a zero.
        ps.WriteU8(c.S0 + 23, unchecked((byte)(c.V0)));
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 23, c.V0);
        // Refill branch, taken once the countdown has reached zero. It shifts +24 by a signed
        // amount, reloads +23 from the bounds in +15/+16, and resets the oscillator (+30) and the
        // flag at +27.
        if (c.V1 == 0) {
            c.A0 = ps.ReadU8(c.S0 + 17);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A1 = ps.ReadU8(c.S0 + 18);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.RA = 2147707876;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147707876);
            func_80034E88(c, ps);
            c.S1 = c.V0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 2147707884;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147707884);
            // The low bit of rand's result decides whether the func_80034E88 result from bytes
            // +17/+18 is added to +24 or subtracted from it.
            rand(c, ps);
            src = c.V0;
            c.V0 = c.V0 & 1;
            if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, src);
            if (c.V0 != 0) {
                lhs = 0;
                rhs = c.S1;
                c.S1 = unchecked(lhs - rhs);
                if(Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 17, c.S1, lhs, rhs);
            }
            // The byte at +24 plus the signed offset in S1. This can be negative or exceed 255
            // before the wrap below.
            c.V0 = ps.ReadU8(c.S0 + 24);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            lhs = c.V0;
            rhs = c.S1;
            c.V0 = unchecked(lhs + rhs);
            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs);
            src = c.V0;
            // V1 = sum + 256. When V1 is negative, 511 is added instead of 256 so the arithmetic
            // shift by 8 truncates toward zero. V1 − ((A2 >> 8) << 8) then gives the remainder.
            // Example: 200 + 100 = 300 → V1 556 → 556 − 512 = 44. For 10 − 20 = −10 → V1 246 → 246
            // − 0 = 246.
            c.V1 = c.V0 + 256;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)256), c.V1, src);
            if ((int)(c.V1) >= 0) {
                c.A2 = c.V1;
                if(Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            } else {
                c.A2 = c.V1;
                if(Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                src = c.V0;
                c.A2 = unchecked(c.V0 + 511);
                if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)511), c.A2, src);
            }
            src = c.A2;
            c.V0 = unchecked((uint)((int)c.A2 >> 8));
            if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 8, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 << 8;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, src);
            // Loads the bounds for the new countdown before the store to +24, so they are ready
            // for the call.
            c.A0 = ps.ReadU8(c.S0 + 15);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A1 = ps.ReadU8(c.S0 + 16);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = unchecked(lhs - rhs);
            if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
            ps.WriteU8(c.S0 + 24, unchecked((byte)(c.V0)));
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 24, c.V0);
            c.RA = 2147707956;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147707956);
            func_80034E88(c, ps);
            // The new countdown value from func_80034E88.
            ps.WriteU8(c.S0 + 23, unchecked((byte)(c.V0)));
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 23, c.V0);
            // Clears the oscillator halfword and the +27 flag so the next steps start from zero.
            ps.WriteU16(c.S0 + 30, unchecked((ushort)(0)));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 30, 0);
            ps.WriteU8(c.S0 + 27, unchecked((byte)(0)));
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 27, 0);
        }
        // Byte +20 is the oscillator limit. When it is zero, the oscillator is skipped and A1 is
        // just byte +24.
        c.V0 = ps.ReadU8(c.S0 + 20);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A1 = ps.ReadU8(c.S0 + 24);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        if (c.V0 == 0) {
            c.V0 = 1;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, 1);
        } else {
            c.V0 = 1;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, 1);
            // Step = byte +21 × signed byte +25, done as a signed MIPS mult, so only LO is used.
            c.V1 = ps.ReadU8(c.S0 + 21);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = unchecked((uint)(sbyte)ps.ReadU8(c.S0 + 25));
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            lhs = c.V1;
            rhs = c.V0;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = unchecked((uint)product);
            c.HI = unchecked((uint)(product >> 32));
            if(Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
            // The old oscillator value, sign-extended. It is added to A1 before the update, so
            // func_80035EC8 sees +24 plus the value from before this step.
            c.V0 = unchecked((uint)(short)ps.ReadU16(c.S0 + 30));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 30, c.V0);
            c.V1 = ps.ReadU8(c.S0 + 20);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            lhs = c.A1;
            rhs = c.V0;
            c.A1 = unchecked(lhs + rhs);
            if(Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
            c.T0 = c.LO;
            if(Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            lhs = c.V0;
            rhs = c.T0;
            c.V0 = unchecked(lhs + rhs);
            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
            // Stores old + step as a halfword. The shift pair below sign-extends the low 16 bits.
            // For example, 30000 + 5000 = 35000 reads back as −30536.
            ps.WriteU16(c.S0 + 30, unchecked((ushort)(c.V0)));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 30, c.V0);
            src = c.V0;
            c.V0 = c.V0 << 16;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
            src = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, src);
            // Takes the absolute value for the limit test.
            if ((int)(c.V0) < 0) {
                lhs = 0;
                rhs = c.V0;
                c.V0 = unchecked(lhs - rhs);
                if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
            }
            lhs = c.V0;
            rhs = c.V1;
            // While |new value| < byte +20, nothing more happens. Otherwise +25 is negated so the
            // next steps move back. Example: +21 = 3, +25 = 2, +20 = 10: the values 0, 6, 12 reach
            // 12 ≥ 10, so +25 becomes −2 (254).
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 != 0) {
                c.V0 = 1;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, 1);
            } else {
                c.V0 = 1;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, 1);
                c.V0 = ps.ReadU8(c.S0 + 25);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                lhs = 0;
                rhs = c.V0;
                c.V0 = unchecked(lhs - rhs);
                if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                ps.WriteU8(c.S0 + 25, unchecked((byte)(c.V0)));
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 25, c.V0);
                c.V0 = 1;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, 1);
            }
        }
        // V0 is 1 on every path here and becomes the fifth argument of func_80035EC8.
        ps.WriteU32(c.SP + 16, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.A0 = c.S3;
        if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.A2 = c.S4;
        if(Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        // Arguments are A0 = object, A1 = +24 plus the old oscillator, A2 = scaled S4, and A3 = 5.
        c.A3 = 5;
        if(Pgxp.CpuTracking) PgxpCpu.Const(7, 5);
        c.RA = 2147708096;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708096);
        func_80035EC8(c, ps);
        // A zero result clears S5. That later skips the +24 update when func_80036380 returns
        // nonzero.
        if (c.V0 == 0) {
            c.S5 = 0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        }
        // Byte +29 chooses the arguments for func_80036380. When it is zero, A2 and A3 both get
        // byte +14. Otherwise A2 is 0 and A3 is byte +14. A1 is always scaled S2, and the stack
        // argument is 85 in both cases.
        c.V0 = ps.ReadU8(c.S0 + 29);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0) {
            c.A0 = c.S3;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = ps.ReadU8(c.S0 + 14);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.V0 = 85;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, 85);
            ps.WriteU32(c.SP + 16, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.A3 = c.A2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
        } else {
            c.A0 = c.S3;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A3 = ps.ReadU8(c.S0 + 14);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.V0 = 85;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, 85);
            ps.WriteU32(c.SP + 16, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        }
        c.RA = 2147708176;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708176);
        // Its result in S1 selects one of three paths. Nonzero leads to the S5-gated update. Zero
        // leads to the two distance tests against the global point, followed either by the shared
        // update or by the per-record fallback.
        func_80036380(c, ps);
        c.S1 = c.V0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        if (c.S1 != 0) {
            src = c.S3;
            // A0 is overwritten on both paths below without being used.
            c.A0 = unchecked(c.S3 + 12);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, unchecked((short)12), c.A0, src);
            // When func_80035EC8 returned 0 (S5 = 0), this path changes nothing more.
            if (c.S5 == 0) {
                c.A0 = 64;
                if(Pgxp.CpuTracking) PgxpCpu.Const(4, 64);
            } else {
                c.A0 = 64;
                if(Pgxp.CpuTracking) PgxpCpu.Const(4, 64);
                // Gets a value from func_80034E88 bounded by 64 and 192. It goes with +24 to the
                // dispatched routine, whose V0 becomes the new +24.
                c.A1 = 192;
                if(Pgxp.CpuTracking) PgxpCpu.Const(5, 192);
                c.RA = 2147708204;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708204);
                func_80034E88(c, ps);
                c.A0 = ps.ReadU8(c.S0 + 24);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = c.V0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.RA = 2147708216;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708216);
                Dispatcher.Call(c, ps, 2147700828);
                // The bounds are loaded before the store. func_80034E88 then refills countdown
                // +23.
                c.A0 = ps.ReadU8(c.S0 + 15);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = ps.ReadU8(c.S0 + 16);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                ps.WriteU8(c.S0 + 24, unchecked((byte)(c.V0)));
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 24, c.V0);
                c.RA = 2147708232;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708232);
                func_80034E88(c, ps);
                ps.WriteU8(c.S0 + 23, unchecked((byte)(c.V0)));
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 23, c.V0);
                src = c.S1;
                // Bit 1 of the func_80036380 result chooses between two outcomes. When it is
                // clear, +29 is set to 6. When it is set, +28 is set to 20. Byte +27 is cleared in
                // both cases.
                c.V0 = c.S1 & 2;
                if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, unchecked((ushort)2), c.V0, src);
                if (c.V0 == 0) {
                    ps.WriteU8(c.S0 + 27, unchecked((byte)(0)));
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 27, 0);
                    c.V0 = 6;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, 6);
                    ps.WriteU8(c.S0 + 29, unchecked((byte)(c.V0)));
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 29, c.V0);
                } else {
                    ps.WriteU8(c.S0 + 27, unchecked((byte)(0)));
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 27, 0);
                    c.V0 = 20;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, 20);
                    ps.WriteU8(c.S0 + 28, unchecked((byte)(c.V0)));
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 28, c.V0);
                }
            }
        } else {
            src = c.S3;
            c.A0 = unchecked(c.S3 + 12);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, unchecked((short)12), c.A0, src);
            // S1 = address of a global word pair. func_80016F8C gets the object's +12 and this
            // pair, and its result (A0) is tested against 1100 and against the thresholds below.
            c.S1 = 2147942400;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(17, 2147942400);
            src = c.S1;
            c.S1 = c.S1 + 19648;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)19648), c.S1, src);
            c.A1 = c.S1;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2147708284;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708284);
            func_80016F8C(c, ps);
            c.A0 = c.V0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            src = c.A0;
            c.V0 = (uint)((int)c.A0 < 1100 ? 1 : 0);
            if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)1100), c.V0, src);
            if (c.V0 != 0) {
                // Below 1100, a clear +27 makes +24 come from func_800160B0. It gets the object's
                // +12/+16 words minus the global pair, with ±60 (A0 = −60, A1 = 60) loaded for
                // func_80034E88. A set +27 leaves applyTurn false.
                c.V0 = ps.ReadU8(c.S0 + 27);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0) {
                    c.A2 = 0;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                } else {
                    c.A2 = 0;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V1 = ps.ReadU32(c.S3 + 12);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 12, c.V1);
                    c.A0 = ps.ReadU32(c.S1);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                    c.V0 = ps.ReadU32(c.S3 + 16);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 16, c.V0);
                    c.A1 = 2147942400;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(5, 2147942400);
                    c.A1 = ps.ReadU32(c.A1 + 19652);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 19652, c.A1);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.A0 = unchecked(lhs - rhs);
                    if(Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A1;
                    c.A1 = unchecked(lhs - rhs);
                    if(Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, lhs, rhs);
                    c.RA = 2147708348;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708348);
                    func_800160B0(c, ps);
                    c.A0 = 4294967236;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(4, 4294967236);
                    c.A1 = 60;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(5, 60);
                    applyTurn = true;
                }
            }
            // Reached when no result has been computed yet. The second test needs +26 nonzero, +27
            // zero and +28 zero.
            if (!applyTurn) {
                c.V1 = ps.ReadU8(c.S0 + 26);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                if (c.V1 != 0) {
                    c.V0 = ps.ReadU8(c.S0 + 27);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0) {
                        c.V0 = ps.ReadU8(c.S0 + 28);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != 0) {
                            src = c.V1;
                            c.V0 = c.V1 << 10;
                            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 10, c.V0, src);
                        } else {
                            // Threshold = byte +26 × 1024. For example, 3 → 3072. The test passes
                            // when the func_80016F8C result (still in A0) is below it.
                            src = c.V1;
                            c.V0 = c.V1 << 10;
                            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 10, c.V0, src);
                            lhs = c.A0;
                            rhs = c.V0;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                            if (c.V0 == 0) {
                                c.A2 = 0;
                                if(Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            } else {
                                c.A2 = 0;
                                if(Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                c.V1 = ps.ReadU32(c.S3 + 12);
                                if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 12, c.V1);
                                c.A0 = 2147942400;
                                if(Pgxp.CpuTracking) PgxpCpu.Lui(4, 2147942400);
                                c.A0 = ps.ReadU32(c.A0 + 19648);
                                if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19648, c.A0);
                                c.V0 = ps.ReadU32(c.S3 + 16);
                                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 16, c.V0);
                                c.A1 = 2147942400;
                                if(Pgxp.CpuTracking) PgxpCpu.Lui(5, 2147942400);
                                c.A1 = ps.ReadU32(c.A1 + 19652);
                                if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 19652, c.A1);
                                lhs = c.V1;
                                rhs = c.A0;
                                c.A0 = unchecked(lhs - rhs);
                                if(Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, lhs, rhs);
                                lhs = c.V0;
                                rhs = c.A1;
                                c.A1 = unchecked(lhs - rhs);
                                if(Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, lhs, rhs);
                                c.RA = 2147708456;
                                if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708456);
                                func_800160B0(c, ps);
                                // Same difference as in the first test, but with ±48 as the
                                // bounds.
                                c.A0 = 4294967248;
                                if(Pgxp.CpuTracking) PgxpCpu.Const(4, 4294967248);
                                c.A1 = 48;
                                if(Pgxp.CpuTracking) PgxpCpu.Const(5, 48);
                                applyTurn = true;
                            }
                        }
                    }
                }
            }
            // Shared update. +24 = func_800160B0 result. The dispatched routine gets that value
            // and a func_80034E88 value within the loaded bounds, and its result replaces +24.
            // Then +23 is refilled from +15/+16, and +27 is set to 1. The test at 344 reads +27
            // and the test at 384 also needs it clear, so neither can compute a result again until
            // code clears it.
            if (applyTurn) {
                ps.WriteU8(c.S0 + 24, unchecked((byte)(c.V0)));
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 24, c.V0);
                c.RA = 2147708472;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708472);
                func_80034E88(c, ps);
                c.A0 = ps.ReadU8(c.S0 + 24);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = c.V0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.RA = 2147708484;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708484);
                Dispatcher.Call(c, ps, 2147700828);
                c.A0 = ps.ReadU8(c.S0 + 15);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = ps.ReadU8(c.S0 + 16);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                ps.WriteU8(c.S0 + 24, unchecked((byte)(c.V0)));
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 24, c.V0);
                c.RA = 2147708500;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708500);
                func_80034E88(c, ps);
                ps.WriteU8(c.S0 + 23, unchecked((byte)(c.V0)));
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 23, c.V0);
                c.V0 = 1;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, 1);
                ps.WriteU8(c.S0 + 27, unchecked((byte)(c.V0)));
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 27, c.V0);
            } else {
                // Fallback. func_80016F8C gets the object's +12 and the record itself, and its
                // result S1 is compared with byte +19 × 1024.
                src = c.S3;
                c.A0 = unchecked(c.S3 + 12);
                if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, unchecked((short)12), c.A0, src);
                c.A1 = c.S0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2147708528;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708528);
                func_80016F8C(c, ps);
                c.V1 = ps.ReadU8(c.S0 + 19);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.S1 = c.V0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                src = c.V1;
                c.V1 = c.V1 << 10;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 10, c.V1, src);
                lhs = c.V1;
                rhs = c.S1;
                c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if(Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 17, c.V1, lhs, rhs);
                // Past the threshold, +24 comes from func_800160B0. Its input is record words 0/4
                // minus the object's +12/+16, the reverse order of the global-pair tests.
                if (c.V1 != 0) {
                    c.A2 = 0;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V1 = ps.ReadU32(c.S0);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                    c.A0 = ps.ReadU32(c.S3 + 12);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 12, c.A0);
                    c.V0 = ps.ReadU32(c.S0 + 4);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                    c.A1 = ps.ReadU32(c.S3 + 16);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 16, c.A1);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.A0 = unchecked(lhs - rhs);
                    if(Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A1;
                    c.A1 = unchecked(lhs - rhs);
                    if(Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, lhs, rhs);
                    c.RA = 2147708580;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, 2147708580);
                    func_800160B0(c, ps);
                    // Divides S1 by the unscaled byte +12 to get the new countdown. For example,
                    // 3000 / 16 = 187. A divisor of zero leaves LO/HI unchanged and triggers
                    // Bios.Break. The −2^31 / −1 pair is special-cased because C# division would
                    // throw.
                    c.V1 = ps.ReadU8(c.S0 + 12);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    lhs = c.S1;
                    rhs = c.V1;
                    if (rhs != 0) {
                        if(lhs == 2147483648 && rhs == uint.MaxValue) {
                            c.LO = 2147483648;
                            c.HI = 0;
                        } else {
                            c.LO = unchecked((uint)((int)lhs / (int)rhs));
                            c.HI = unchecked((uint)((int)lhs % (int)rhs));
                        }
                    }
                    if(Pgxp.CpuTracking) PgxpCpu.Div(17, 3, c.HI, c.LO, lhs, rhs, true);
                    if (c.V1 == 0) {
                        Bios.Break(c, ps);
                    }
                    c.At = uint.MaxValue;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(1, unchecked((uint)(-1)));
                    // V1 comes from a byte read, so it is in 0–255 and the −1 check cannot reach
                    // the second break.
                    if (c.V1 != c.At) {
                        c.At = 2147483648;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147483648);
                    } else {
                        c.At = 2147483648;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147483648);
                        if (c.S1 == c.At) {
                            Bios.Break(c, ps);
                        }
                    }
                    c.V1 = c.LO;
                    if(Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    // Sets +24 to the angle, clears +27, sets +28 to 20, and puts the low byte of
                    // the quotient into +23.
                    ps.WriteU8(c.S0 + 24, unchecked((byte)(c.V0)));
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 24, c.V0);
                    c.V0 = 20;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, 20);
                    ps.WriteU8(c.S0 + 27, unchecked((byte)(0)));
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 27, 0);
                    ps.WriteU8(c.S0 + 28, unchecked((byte)(c.V0)));
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 28, c.V0);
                    ps.WriteU8(c.S0 + 23, unchecked((byte)(c.V1)));
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 23, c.V1);
                } else {
                    // Within the threshold, +28 and +29 are each decremented only when they are
                    // nonzero, so they stop at 0. In the zero case the −1 computed in V0 is never
                    // stored.
                    c.A2 = 0;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V0 = ps.ReadU8(c.S0 + 28);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0) {
                        src = c.V0;
                        c.V0 = unchecked(c.V0 - 1);
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, src);
                    } else {
                        src = c.V0;
                        c.V0 = unchecked(c.V0 - 1);
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, src);
                        ps.WriteU8(c.S0 + 28, unchecked((byte)(c.V0)));
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 28, c.V0);
                    }
                    c.V0 = ps.ReadU8(c.S0 + 29);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0) {
                        src = c.V0;
                        c.V0 = unchecked(c.V0 - 1);
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, src);
                    } else {
                        src = c.V0;
                        c.V0 = unchecked(c.V0 - 1);
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, src);
                        ps.WriteU8(c.S0 + 29, unchecked((byte)(c.V0)));
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 29, c.V0);
                    }
                }
            }
        }
        // Restores RA and S0–S5 from the frame slots filled in the prologue, then releases the 64
        // bytes.
        c.RA = ps.ReadU32(c.SP + 56);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
        c.S5 = ps.ReadU32(c.SP + 52);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
        c.S4 = ps.ReadU32(c.SP + 48);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
        c.S3 = ps.ReadU32(c.SP + 44);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
        c.S2 = ps.ReadU32(c.SP + 40);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = ps.ReadU32(c.SP + 36);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = ps.ReadU32(c.SP + 32);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        src = c.SP;
        c.SP = c.SP + 64;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, src);
        return;
    }
}
