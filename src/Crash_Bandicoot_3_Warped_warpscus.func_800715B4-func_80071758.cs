/*
 * Manages a heap-allocated state block whose pointer lives in the word at 0x80060908, along with a
 * one-bit flag word at 0x8006090C. func_800716A0 allocates the block with calloc(1, 0x1D74),
 * publishes its pointer, and then runs setup calls. func_8007170C saves bit 4 of the block's
 * second word into the flag and frees the block. func_800715B4 records a value in the block's
 * first word and then calls either func_80071590 or func_80071564, while func_80071630 and
 * func_80071648 return the first and second words in V0. func_80071758 fills a 128-byte stack
 * buffer through calls into another class and grades its first two bytes as -1, 0 or 1. Every
 * register write is mirrored to PgxpCpu when CPU tracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_warpscus {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800715B4(CpuContext c, IMemory m) {
            // The cast goes through object to reach PSMemory's word accessors, so passing any
            // other IMemory implementation throws InvalidCastException.
            PSMemory ps = (PSMemory)(object)m;
            c.V0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 keeps the state block pointer for both branches below, so the block must already
            // exist when this runs.
            c.V1 = ps.ReadU32(c.V0 + 0x908u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x908u, c.V1);
            {
                uint __old = c.SP;
                // A 24-byte frame holds the saved RA at SP+16, which is needed because the
                // function makes nested calls before returning.
                c.SP = c.SP - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __old);
            }
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // This is a signed test, so a value such as 0xFFFFFFFF takes the else branch, which
            // only stores it and calls func_80071564(1).
            if ((int)c.A0 >= 0) {
                ps.WriteU32(c.V1, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
                {
                    uint __lhs = c.A0;
                    // A0 values 0 and 1 give V0 = 1, so 1 is written at state+24. Values 2 and up
                    // go on to the equality test against 4.
                    c.V0 = (uint)((int)__lhs < (int)2u ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 2, c.V0, __lhs);
                }
                if (c.V0 != 0) {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    // Only A0 == 4 reaches the store at +24 from this arm. V0 is reloaded to 1 so
                    // that, as with 0 and 1, the stored word is 1.
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A0 == c.V0) {
                        c.V0 = 0x8006_0000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 0x8006_0000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Values 2, 3 and anything above 4 skip the +24 store and leave that word
                        // unchanged.
                        goto L_LoadState;
                    }
                }
                ps.WriteU32(c.V1 + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 24u, c.V0);
                c.V0 = 0x8006_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            L_LoadState:
                c.V0 = ps.ReadU32(c.V0 + 0x908u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x908u, c.V0);
                c.V0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                if (c.V0 == 0) {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x8007_1610u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The jump skips the shared func_80071564 call, so exactly one of the two
                    // functions receives the argument 1.
                    func_80071590(c, m);
                    goto L_80071698;
                }
            } else {
                // A negative value is stored as-is in the first word, with no +24 update.
                ps.WriteU32(c.V1, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
            }
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8007_1620u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This call is reached by every nonzero A0, whether positive or negative.
            func_80071564(c, m);
        L_80071698:
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            // V0 is always 0 on return, so callers cannot tell which path ran.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            {
                uint __old = c.SP;
                c.SP = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __old);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071630(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)(object)m;
            c.V0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The first word of the block is returned in V0, which is the value func_800715B4
            // stores. The pointer at 0x80060908 is dereferenced with no test.
            c.V0 = ps.ReadU32(c.V0 + 0x908u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x908u, c.V0);
            c.V0 = ps.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071648(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)(object)m;
            c.V0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 0x908u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x908u, c.V0);
            // The word at offset 4 of the block is returned. func_8007170C keeps only bit 4 of it.
            c.V0 = ps.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071660(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)(object)m;
            {
                uint __old = c.SP;
                c.SP = c.SP - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __old);
            }
            // S0 is saved because it carries the caller's A0 across four calls that may overwrite
            // the argument registers.
            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            ps.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8007_1678u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80071500 runs with 0 before the mode is reset.
            func_80071500(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8007_1680u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // With A0 = 0, func_800715B4 stores 0 as the first word, writes 1 at state+24 and
            // calls func_80071590(1).
            func_800715B4(c, m);
            c.A0 = 0x0000_00DFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8007_1688u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // After that, func_80071590 also receives the constant 0xDF.
            func_80071590(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8007_1690u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The caller's original argument ends up in func_80071564. func_800716A0 passes 4
            // here.
            func_80071564(c, m);
            c.RA = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {
                uint __old = c.SP;
                c.SP = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __old);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800716A0(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)(object)m;
            {
                uint __old = c.SP;
                c.SP = c.SP - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __old);
            }
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.A1 = 0x0000_1D74u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8007_16B4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // calloc gets count 1 and size 0x1D74, and its result comes back in V0.
            Crash_Bandicoot_3_Warped_main.calloc(c, m);
            c.V1 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 0x8007_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The result is stored as returned at 0x80060908, where func_800715B4, func_80071630,
            // func_80071648 and func_8007170C read it.
            ps.WriteU32(c.V1 + 0x908u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x908u, c.V0);
            c.V1 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // This flag is written by func_8007170C before it frees the block, so bit 4 of the old
            // block's second word chooses the call made below.
            c.V1 = ps.ReadU32(c.V1 + 0x90Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x90Cu, c.V1);
            {
                uint __lhs = c.V0;
                // The address 0x6F4 bytes into the new block is computed. For example, a block at
                // 0x80100000 gives 0x801006F4.
                c.V0 = c.V0 + 0x6F4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x6F4, c.V0, __lhs);
            }
            if (c.V1 == 0) {
                // 0x80070000 - 0x6F90 is 0x80069070. The inner pointer is stored there on both
                // arms.
                ps.WriteU32(c.A0 - 0x6F90u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 0x6F90u, c.V0);
            } else {
                ps.WriteU32(c.A0 - 0x6F90u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 0x6F90u, c.V0);
                c.A0 = 0x0000_0010u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8007_16DCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A nonzero flag sends 0x10 to func_80071564, while a zero flag sends it to
                // func_80071590 below. Both paths then continue at the label.
                func_80071564(c, m);
                goto L_80071758;
            }
            c.A0 = 0x0000_0010u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8007_16ECu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80071590(c, m);
        L_80071758:
            c.A0 = 0x0000_0004u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8007_16F4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80071660(4) then resets the mode through func_800715B4(0) and finishes with
            // func_80071564(4).
            func_80071660(c, m);
            c.RA = 0x8007_16FCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80071A64(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            // V0 is always 0 on return.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            {
                uint __old = c.SP;
                c.SP = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __old);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007170C(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)(object)m;
            {
                uint __old = c.SP;
                c.SP = c.SP - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __old);
            }
            ps.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.RA = 0x8007_171Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80071648 leaves the block's second word in V0.
            func_80071648(c, m);
            c.V1 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                uint __lhs = c.V0;
                // The shift and the mask keep only bit 4. For example, 0x30 >> 4 is 3, and 3 & 1
                // gives 1, while 0x20 gives 2 and then 0.
                c.V0 = c.V0 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, __lhs);
            }
            c.S0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.A0 = ps.ReadU32(c.S0 + 0x908u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x908u, c.A0);
            {
                uint __lhs = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, __lhs);
            }
            // The flag is stored on both arms. free runs only when the pointer at 0x80060908 is
            // nonzero.
            if (c.A0 == 0) {
                ps.WriteU32(c.V1 + 0x90Cu, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x90Cu, c.V0);
            } else {
                ps.WriteU32(c.V1 + 0x90Cu, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x90Cu, c.V0);
                c.RA = 0x8007_1740u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 still holds the block pointer loaded above, which is the argument free
                // receives.
                Crash_Bandicoot_3_Warped_main.free(c, m);
                // The pointer is cleared after free, so func_800716A0 must allocate again before
                // the reading functions are called.
                ps.WriteU32(c.S0 + 0x908u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x908u, 0u);
            }
            c.RA = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            {
                uint __old = c.SP;
                c.SP = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __old);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071758(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)(object)m;
            {
                uint __old = c.SP;
                // The 152-byte frame holds a 128-byte buffer at SP+16 through SP+143, S0 at SP+144
                // and RA at SP+148.
                c.SP = c.SP - 152u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -152, c.SP, __old);
            }
            ps.WriteU32(c.SP + 144u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 144u, c.S0);
            // S0 keeps the caller's A0 for the func_8005B648 call, because A0 is reused for the
            // buffer address first.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            {
                uint __old = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __old);
            }
            ps.WriteU32(c.SP + 148u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 148u, c.RA);
            c.A1 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8007_1774u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800480E0 receives the buffer address and the length 128.
            Crash_Bandicoot_3_Warped_main.func_800480E0(c, m);
            c.RA = 0x8007_177Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8007113C(c, m);
            c.RA = 0x8007_1784u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Crash_Bandicoot_3_Warped_main.func_8005B658(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            {
                uint __old = c.SP;
                c.A2 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, __old);
            }
            c.RA = 0x8007_1794u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_8005B648 receives the caller's argument, 0, and the buffer address.
            Crash_Bandicoot_3_Warped_main.func_8005B648(c, m);
            c.RA = 0x8007_179Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8007110C(c, m);
            // A nonzero result from func_8007110C makes the result -1 without inspecting the
            // buffer.
            if (c.V0 != 0) {
                c.V0 = 0xFFFF_FFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 0xFFFF_FFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // ReadU8 zero-extends the byte. Tracking is dropped for V1 because no Lw-style
                // record exists for a byte load.
                c.V1 = ps.ReadU8(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x0000_004Du;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // If the first buffer byte differs from 0x4D, the result is 0.
                if (c.V1 != c.V0) {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                } else {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    c.A0 = ps.ReadU8(c.SP + 17u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.V1 = 0x0000_0043u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // If the second byte differs from 0x43, V0 is briefly set to 1 and then ends
                    // as 0. When both bytes match, the result is 1.
                    if (c.A0 != c.V1) {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    } else {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
            }
            // RA and S0 come from the slots written at entry, so the caller's S0 survives the
            // nested calls.
            c.RA = ps.ReadU32(c.SP + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 148u, c.RA);
            c.S0 = ps.ReadU32(c.SP + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 144u, c.S0);
            {
                uint __old = c.SP;
                c.SP = c.SP + 152u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 152, c.SP, __old);
            }
        }
    }
}
