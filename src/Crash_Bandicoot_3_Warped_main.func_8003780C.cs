/*
 * Resolves two 12-bit operand fields packed in A1 against the object pointer in A0, passes both to
 * func_80033864, and stores its result at offset 300 of the object. Bits 12-23 give the first
 * operand and bits 0-11 the second. A field whose 0xE00 bits are not all set is handed to
 * func_80035410. A field of 0xE1F decrements the pointer kept at offset 188 and uses the new
 * pointer. Any other field addresses a word slot at offset 64 plus four times its low nine bits.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003780C(CpuContext c, IMemory m) {
        var r = (PSMemory)m;
        uint t0 = c.SP;
        // The 32-byte frame holds S0 at 16, S1 at 20, S2 at 24 and RA at 28, all reloaded just
        // before the frame is released.
        c.SP = c.SP - 32u;
        if (CpuTracking) Addi(29, 29, unchecked((short)(-32)), c.SP, t0);
        r.WriteU32(c.SP + 20u, c.S1);
        if (CpuTracking) Sw(17, c.SP + 20u, c.S1);
        // The object pointer moves to S1 and the packed word to S2 because A0 and A1 are reused as
        // call arguments below.
        c.S1 = c.A0;
        if (CpuTracking) Move(17, 4, c.S1);
        r.WriteU32(c.SP + 24u, c.S2);
        if (CpuTracking) Sw(18, c.SP + 24u, c.S2);
        c.S2 = c.A1;
        if (CpuTracking) Move(18, 5, c.S2);
        uint t1 = c.S2;
        // A0 keeps every bit above 12, so masking with 4095 yields bits 12-23 as the first field,
        // and the 3584 test below checks bits 21-23 of the packed word.
        c.A0 = c.S2 >> 12;
        if (CpuTracking) Srl(4, 18, 12, c.A0, t1);
        uint t2 = c.A0;
        c.A2 = c.A0 & 4095u;
        if (CpuTracking) Andi(6, 4, 4095, c.A2, t2);
        c.A1 = c.A2;
        if (CpuTracking) Move(5, 6, c.A1);
        uint t3 = c.A0;
        c.V1 = c.A0 & 3584u;
        if (CpuTracking) Andi(3, 4, 3584, c.V1, t3);
        c.V0 = 3584u;
        if (CpuTracking) Const(2, c.V0);
        // RA is saved before the branch because either path may call out.
        r.WriteU32(c.SP + 28u, c.RA);
        if (CpuTracking) Sw(31, c.SP + 28u, c.RA);
        // If the field's top three bits are not all set, for example 0x123, func_80035410 is
        // called with the object and the field, and its V0 becomes the first operand address.
        if (c.V1 != c.V0) {
            r.WriteU32(c.SP + 16u, c.S0);
            if (CpuTracking) Sw(16, c.SP + 16u, c.S0);
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            c.RA = 0x8003787Cu;
            if (CpuTracking) Const(31, c.RA);
            func_80035410(c, m);
            c.S0 = c.V0;
            if (CpuTracking) Move(16, 2, c.S0);
        } else {
            r.WriteU32(c.SP + 16u, c.S0);
            if (CpuTracking) Sw(16, c.SP + 16u, c.S0);
            c.V0 = 3615u;
            if (CpuTracking) Const(2, c.V0);
            // 3615 is 0xE1F; its low nine bits, 31, would give slot offset 64+31*4 = 188, which is
            // where the pointer itself lives, so that index is handled through the pointer
            // instead.
            if (c.A2 != c.V0) {
                uint t4 = c.A0;
                c.V0 = c.A0 & 511u;
                if (CpuTracking) Andi(2, 4, 511, c.V0, t4);
                uint t5 = c.V0;
                // Example: field 0xE05 keeps 5, and 5*4+64 = 84, so S0 becomes object+84.
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, t5);
                uint t6 = c.V0;
                c.V0 = c.V0 + 64u;
                if (CpuTracking) Addi(2, 2, 64, c.V0, t6);
                uint t7 = c.S1;
                uint t8 = c.V0;
                c.S0 = t7 + t8;
                if (CpuTracking) Add(16, 17, 2, c.S0, t7, t8);
            } else {
                uint t9 = c.A0;
                c.V0 = c.A0 & 511u;
                if (CpuTracking) Andi(2, 4, 511, c.V0, t9);
                // The pointer at offset 188 is lowered by 4 and written back, and S0 is the
                // lowered value, so repeated uses walk down four bytes at a time.
                c.V0 = r.ReadU32(c.S1 + 188u);
                if (CpuTracking) Lw(2, c.S1 + 188u, c.V0);
                uint t10 = c.V0;
                c.V0 = c.V0 - 4u;
                if (CpuTracking) Addi(2, 2, unchecked((short)(-4)), c.V0, t10);
                c.S0 = c.V0;
                if (CpuTracking) Move(16, 2, c.S0);
                r.WriteU32(c.S1 + 188u, c.S0);
                if (CpuTracking) Sw(16, c.S1 + 188u, c.S0);
            }
        }
        // The second field, from bits 0-11, takes the same three-way choice but leaves its address
        // in V0.
        uint t11 = c.S2;
        c.A0 = c.S2 & 4095u;
        if (CpuTracking) Andi(4, 18, 4095, c.A0, t11);
        uint t12 = c.S2;
        c.V1 = c.S2 & 3584u;
        if (CpuTracking) Andi(3, 18, 3584, c.V1, t12);
        c.V0 = 3584u;
        if (CpuTracking) Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.A1 = c.A0;
            if (CpuTracking) Move(5, 4, c.A1);
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            c.RA = 0x800378CCu;
            if (CpuTracking) Const(31, c.RA);
            func_80035410(c, m);
        } else {
            c.A1 = c.A0;
            if (CpuTracking) Move(5, 4, c.A1);
            c.V0 = 3615u;
            if (CpuTracking) Const(2, c.V0);
            if (c.A0 != c.V0) {
                uint t13 = c.S2;
                c.V0 = c.S2 & 511u;
                if (CpuTracking) Andi(2, 18, 511, c.V0, t13);
                uint t14 = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, t14);
                uint t15 = c.V0;
                c.V0 = c.V0 + 64u;
                if (CpuTracking) Addi(2, 2, 64, c.V0, t15);
                uint t16 = c.S1;
                uint t17 = c.V0;
                c.V0 = t16 + t17;
                if (CpuTracking) Add(2, 17, 2, c.V0, t16, t17);
            } else {
                uint t18 = c.S2;
                c.V0 = c.S2 & 511u;
                if (CpuTracking) Andi(2, 18, 511, c.V0, t18);
                // If the first operand also used the pointer, this reads the value already
                // lowered: a starting pointer P gives P-4 first and P-8 here.
                c.V0 = r.ReadU32(c.S1 + 188u);
                if (CpuTracking) Lw(2, c.S1 + 188u, c.V0);
                uint t19 = c.V0;
                c.V0 = c.V0 - 4u;
                if (CpuTracking) Addi(2, 2, unchecked((short)(-4)), c.V0, t19);
                r.WriteU32(c.S1 + 188u, c.V0);
                if (CpuTracking) Sw(2, c.S1 + 188u, c.V0);
            }
        }
        c.A0 = c.S1;
        if (CpuTracking) Move(4, 17, c.A0);
        // The first operand is read as a sign-extended halfword, so 0xFFFE becomes 0xFFFFFFFE; the
        // second is passed as an address, not read.
        c.A2 = (uint)unchecked((short)r.ReadU16(c.S0));
        if (CpuTracking) Lh(6, c.S0, c.A2);
        c.A1 = c.V0;
        if (CpuTracking) Move(5, 2, c.A1);
        c.RA = 0x800378DCu;
        if (CpuTracking) Const(31, c.RA);
        // func_80033864 receives the object, the second operand address and the first operand
        // value.
        func_80033864(c, m);
        r.WriteU32(c.S1 + 300u, c.V0);
        if (CpuTracking) Sw(2, c.S1 + 300u, c.V0);
        c.RA = r.ReadU32(c.SP + 28u);
        if (CpuTracking) Lw(31, c.SP + 28u, c.RA);
        c.S2 = r.ReadU32(c.SP + 24u);
        if (CpuTracking) Lw(18, c.SP + 24u, c.S2);
        c.S1 = r.ReadU32(c.SP + 20u);
        if (CpuTracking) Lw(17, c.SP + 20u, c.S1);
        c.S0 = r.ReadU32(c.SP + 16u);
        if (CpuTracking) Lw(16, c.SP + 16u, c.S0);
        uint t20 = c.SP;
        c.SP = c.SP + 32u;
        if (CpuTracking) Addi(29, 29, 32, c.SP, t20);
        return;
    }
}
