/*
 * Decodes a packed word in A1 for the object pointer in A0 into an address, a value and a flag
 * word, calls func_80033C54 with these and the object, and stores the result at offset 212 of the
 * object. Bits 0-11 select the address: func_80035410 unless the 0xE00 bits are all set, the
 * pointer at offset 188 lowered by 4 for 0xE1F, otherwise a slot at offset 64 plus four times the
 * low nine bits. Bits 12-17 pick a slot whose word becomes the value, and bits 18-23 build the
 * flags.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800378F8(CpuContext c, IMemory m) {
        var r = (PSMemory)m;
        uint t0 = c.SP;
        c.SP = c.SP - 32u;
        if (CpuTracking) Addi(29, 29, unchecked((short)(-32)), c.SP, t0);
        // The 32-byte frame holds S0 at 16, S1 at 20 and RA at 24.
        r.WriteU32(c.SP + 16u, c.S0);
        if (CpuTracking) Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (CpuTracking) Move(16, 4, c.S0);
        r.WriteU32(c.SP + 20u, c.S1);
        if (CpuTracking) Sw(17, c.SP + 20u, c.S1);
        c.S1 = c.A1;
        if (CpuTracking) Move(17, 5, c.S1);
        uint t1 = c.S1;
        // A1 is set to the low field so it is already in place as the second argument if
        // func_80035410 is called.
        c.A0 = c.S1 & 4095u;
        if (CpuTracking) Andi(4, 17, 4095, c.A0, t1);
        c.A1 = c.A0;
        if (CpuTracking) Move(5, 4, c.A1);
        uint t2 = c.S1;
        c.V1 = c.S1 & 3584u;
        if (CpuTracking) Andi(3, 17, 3584, c.V1, t2);
        c.V0 = 3584u;
        if (CpuTracking) Const(2, c.V0);
        // Fields without all three 0xE00 bits set go to func_80035410 with the object, and its V0
        // becomes the address in A2.
        if (c.V1 != c.V0) {
            r.WriteU32(c.SP + 24u, c.RA);
            if (CpuTracking) Sw(31, c.SP + 24u, c.RA);
            c.A0 = c.S0;
            if (CpuTracking) Move(4, 16, c.A0);
            c.RA = 0x80037960u;
            if (CpuTracking) Const(31, c.RA);
            func_80035410(c, m);
            c.A2 = c.V0;
            if (CpuTracking) Move(6, 2, c.A2);
        } else {
            r.WriteU32(c.SP + 24u, c.RA);
            if (CpuTracking) Sw(31, c.SP + 24u, c.RA);
            c.V0 = 3615u;
            if (CpuTracking) Const(2, c.V0);
            if (c.A0 != c.V0) {
                uint t3 = c.S1;
                c.V0 = c.S1 & 511u;
                if (CpuTracking) Andi(2, 17, 511, c.V0, t3);
                uint t4 = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, t4);
                uint t5 = c.V0;
                c.V0 = c.V0 + 64u;
                if (CpuTracking) Addi(2, 2, 64, c.V0, t5);
                uint t6 = c.S0;
                uint t7 = c.V0;
                // Example: low field 0xE05 keeps 5, giving A2 = object+64+20 = object+84.
                c.A2 = t6 + t7;
                if (CpuTracking) Add(6, 16, 2, c.A2, t6, t7);
            } else {
                uint t8 = c.S1;
                c.V0 = c.S1 & 511u;
                if (CpuTracking) Andi(2, 17, 511, c.V0, t8);
                c.V0 = r.ReadU32(c.S0 + 188u);
                if (CpuTracking) Lw(2, c.S0 + 188u, c.V0);
                uint t9 = c.V0;
                c.V0 = c.V0 - 4u;
                if (CpuTracking) Addi(2, 2, unchecked((short)(-4)), c.V0, t9);
                c.A2 = c.V0;
                if (CpuTracking) Move(6, 2, c.A2);
                // The pointer at offset 188 is lowered by 4, stored back, and used as the address.
                r.WriteU32(c.S0 + 188u, c.A2);
                if (CpuTracking) Sw(6, c.S0 + 188u, c.A2);
            }
        }
        uint t10 = c.S1;
        // Bits 20-23 form a four-bit value in A1 that seeds the flag word.
        c.V0 = c.S1 >> 20;
        if (CpuTracking) Srl(2, 17, 20, c.V0, t10);
        uint t11 = c.V0;
        c.A1 = c.V0 & 15u;
        if (CpuTracking) Andi(5, 2, 15, c.A1, t11);
        uint t12 = c.S1;
        c.V0 = c.S1 >> 12;
        if (CpuTracking) Srl(2, 17, 12, c.V0, t12);
        uint t13 = c.V0;
        // The six-bit index in bits 12-17 is used directly, with no 0xE00 test.
        c.V1 = c.V0 & 63u;
        if (CpuTracking) Andi(3, 2, 63, c.V1, t13);
        // Index 0 reads nothing and passes zero as the value.
        if (c.V1 != 0u) {
            c.V0 = 31u;
            if (CpuTracking) Const(2, c.V0);
            // Index 31 goes through the pointer at offset 188, since 64+31*4 = 188; this runs
            // after the low field, so if both use the pointer they receive successive lower words.
            if (c.V1 != c.V0) {
                uint t14 = c.V1;
                c.V0 = c.V1 << 2;
                if (CpuTracking) Sll(2, 3, 2, c.V0, t14);
                uint t15 = c.V0;
                c.V0 = c.V0 + 64u;
                if (CpuTracking) Addi(2, 2, 64, c.V0, t15);
                uint t16 = c.S0;
                uint t17 = c.V0;
                c.V0 = t16 + t17;
                if (CpuTracking) Add(2, 16, 2, c.V0, t16, t17);
            } else {
                uint t18 = c.V1;
                c.V0 = c.V1 << 2;
                if (CpuTracking) Sll(2, 3, 2, c.V0, t18);
                c.V0 = r.ReadU32(c.S0 + 188u);
                if (CpuTracking) Lw(2, c.S0 + 188u, c.V0);
                uint t19 = c.V0;
                c.V0 = c.V0 - 4u;
                if (CpuTracking) Addi(2, 2, unchecked((short)(-4)), c.V0, t19);
                r.WriteU32(c.S0 + 188u, c.V0);
                if (CpuTracking) Sw(2, c.S0 + 188u, c.V0);
            }
            // The value is the word at the chosen address; index 3 reads object+76.
            c.A0 = r.ReadU32(c.V0);
            if (CpuTracking) Lw(4, c.V0, c.A0);
        } else {
            c.V0 = 31u;
            if (CpuTracking) Const(2, c.V0);
            c.A0 = 0u;
            if (CpuTracking) Move(4, 0, c.A0);
        }
        c.V0 = 15u;
        if (CpuTracking) Const(2, c.V0);
        // A top value of 15 is replaced by 0x80000000, dropping the low nibble; 0 to 14 pass
        // unchanged.
        if (c.A1 != c.V0) {
            c.V0 = 262144u;
            if (CpuTracking) Lui(2, c.V0);
        } else {
            c.V0 = 262144u;
            if (CpuTracking) Lui(2, c.V0);
            c.A1 = 2147483648u;
            if (CpuTracking) Lui(5, c.A1);
        }
        uint t20 = c.S1;
        uint t21 = c.V0;
        // Bit 18 (0x40000) adds 0x40000000 to the flags.
        c.V0 = t20 & t21;
        if (CpuTracking) Bitwise(2, 17, 2, c.V0, t20, t21);
        if (c.V0 == 0u) {
            c.V0 = 1073741824u;
            if (CpuTracking) Lui(2, c.V0);
        } else {
            c.V0 = 1073741824u;
            if (CpuTracking) Lui(2, c.V0);
            uint t22 = c.A1;
            uint t23 = c.V0;
            c.A1 = t22 | t23;
            if (CpuTracking) Bitwise(5, 5, 2, c.A1, t22, t23);
        }
        c.V0 = 524288u;
        if (CpuTracking) Lui(2, c.V0);
        uint t24 = c.S1;
        uint t25 = c.V0;
        // Bit 19 (0x80000) adds 0x20000000. Example: 0x00F43E05 gives flags 0xC0000000, value from
        // object+76 and address object+84.
        c.V0 = t24 & t25;
        if (CpuTracking) Bitwise(2, 17, 2, c.V0, t24, t25);
        if (c.V0 == 0u) {
            c.V0 = 536870912u;
            if (CpuTracking) Lui(2, c.V0);
        } else {
            c.V0 = 536870912u;
            if (CpuTracking) Lui(2, c.V0);
            uint t26 = c.A1;
            uint t27 = c.V0;
            c.A1 = t26 | t27;
            if (CpuTracking) Bitwise(5, 5, 2, c.A1, t26, t27);
        }
        // func_80033C54 receives the value, the flags, the address and the object.
        c.A3 = c.S0;
        if (CpuTracking) Move(7, 16, c.A3);
        c.RA = 0x800379E8u;
        if (CpuTracking) Const(31, c.RA);
        func_80033C54(c, m);
        // If the callee leaves RA changed, the method returns at once, without storing a result or
        // reloading S0, S1, RA and SP.
        if (c.RA != 0x800379E8u) return;
        r.WriteU32(c.S0 + 212u, c.V0);
        if (CpuTracking) Sw(2, c.S0 + 212u, c.V0);
        c.RA = r.ReadU32(c.SP + 24u);
        if (CpuTracking) Lw(31, c.SP + 24u, c.RA);
        c.S1 = r.ReadU32(c.SP + 20u);
        if (CpuTracking) Lw(17, c.SP + 20u, c.S1);
        c.S0 = r.ReadU32(c.SP + 16u);
        if (CpuTracking) Lw(16, c.SP + 16u, c.S0);
        uint t28 = c.SP;
        c.SP = c.SP + 32u;
        if (CpuTracking) Addi(29, 29, 32, c.SP, t28);
        return;
    }
}
