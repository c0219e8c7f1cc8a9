/*
 * Builds a row of child objects from a byte string, one object per character, placed relative to
 * the source object passed in A0. When A1 is zero, the string pointer comes from a fixed global
 * word, and an 8-bit direction comes from func_800160B0 applied to two global words minus the
 * object's +12 and +16 words. When A1 is nonzero, the string pointer comes from a global table
 * indexed through the object's first pointer, and the direction byte is the object's byte at +70.
 * Two direction vectors are built from that byte in the stack frame. A first pass counts
 * characters, and a second pass calls a function pointer read from a global word for each
 * non-space character and fills in each returned object's position, slot index and flags. Frame
 * slots from SP+16 to SP+96 carry all state shared between the passes, and the callee-saved
 * registers are stored on entry and restored before the return.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        #region Functions
        /// <summary>
        /// Guest calling convention: A0 is the source object and A1 only selects where the string
        /// and the direction byte come from. A1's value is never used as an address. The 144-byte
        /// frame keeps the saved registers at SP+104 through SP+140 and uses the space below them
        /// for working vectors, the string start at SP+88, the length at SP+80 and the direction
        /// byte at SP+96.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80039404(CpuContext c, IMemory m)
        {
            // The cast to PSMemory throws InvalidCastException if the IMemory passed in is some
            // other implementation, so this function only runs against PSMemory.
            PSMemory ps = (PSMemory)m;
            // temp_at holds SP just before each address computation so that the PGXP tracking
            // calls receive the source value alongside the result.
            uint temp_at;
            {
                uint temp_sp;
                temp_sp = c.SP;
                // Opens the 144-byte frame. The matching add of 144 just before the single return
                // releases it, so every path through the function must reach the epilogue.
                c.SP = c.SP - 144u;
                // Each guest operation is followed by a mirror call into PgxpCpu when tracking is
                // on. The integer arguments are MIPS register numbers, where 29 is SP, 31 is RA
                // and 0 is the zero register. Changing which register a C# line uses therefore
                // also means changing the index in its tracking call.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, -144, c.SP, temp_sp);
            }
            // Callee-saved registers are stored at fixed offsets and read back from the same
            // offsets in the epilogue. S0 is saved inside each branch of the flag test, but at the
            // same slot, SP+104.
            ps.WriteU32(c.SP + 116u, c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(19, c.SP + 116u, c.S3);
            // S3 keeps the source object pointer for the whole function, because A0 is reused as
            // the first argument of every call that follows.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(19, 4, c.S3);
            ps.WriteU32(c.SP + 112u, c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(18, c.SP + 112u, c.S2);
            // S2 holds the A1 flag only until the second flag test. After that, S2 is reused first
            // for the address of the SP+48 vector and then for each created object.
            c.S2 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(18, 5, c.S2);
            ps.WriteU32(c.SP + 140u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 140u, c.RA);
            ps.WriteU32(c.SP + 136u, c.FP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(30, c.SP + 136u, c.FP);
            ps.WriteU32(c.SP + 132u, c.S7);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(23, c.SP + 132u, c.S7);
            ps.WriteU32(c.SP + 128u, c.S6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(22, c.SP + 128u, c.S6);
            ps.WriteU32(c.SP + 124u, c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(21, c.SP + 124u, c.S5);
            ps.WriteU32(c.SP + 120u, c.S4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.SP + 120u, c.S4);
            ps.WriteU32(c.SP + 108u, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 108u, c.S1);
            // Zero flag: the string comes from a fixed global word and the direction byte is
            // computed. Nonzero flag: the string is found through the object and the direction
            // byte is read from the object's +70 byte.
            if (c.S2 == 0)
            {
                // S0 is saved before anything below overwrites it. The other branch performs the
                // same store for the same reason.
                ps.WriteU32(c.SP + 104u, c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, c.SP + 104u, c.S0);
                // The upper half of a fixed global address is loaded first and the word is then
                // read at a negative offset from it. That word becomes the string pointer kept at
                // SP+88.
                c.T0 = 2147942400u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(8, c.T0);
                c.T0 = ps.ReadU32(c.T0 - 26824u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(8, c.T0 - 26824u, c.T0);
                // V1 and V0 receive two adjacent global words. The object's own +12 and +16 words
                // are subtracted from them below to form the two arguments of func_800160B0.
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                c.V1 = ps.ReadU32(c.V1 + 19648u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 + 19648u, c.V1);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 + 19652u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 + 19652u, c.V0);
                // A2 is passed as zero, so func_800160B0 receives only the two differences in A0
                // and A1 plus a zero third argument.
                c.A2 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 0, c.A2);
                // SP+88 is the string start pointer. Both passes and the end test of the second
                // pass read it, so both branches of the flag test must fill it.
                ps.WriteU32(c.SP + 88u, c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(8, c.SP + 88u, c.T0);
                // A0 becomes the first global word minus object +12, and A1 becomes the second
                // global word minus object +16. For example, globals 500 and 300 with object words
                // 200 and 100 give A0 = 300 and A1 = 200.
                c.A0 = ps.ReadU32(c.S3 + 12u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S3 + 12u, c.A0);
                c.A1 = ps.ReadU32(c.S3 + 16u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.S3 + 16u, c.A1);
                {
                    uint temp_v1 = c.V1;
                    uint temp_a0 = c.A0;
                    c.A0 = temp_v1 - temp_a0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(4, 3, 4, c.A0, temp_v1, temp_a0);
                }
                {
                    uint temp_v0_3 = c.V0;
                    uint temp_a1 = c.A1;
                    c.A1 = temp_v0_3 - temp_a1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(5, 2, 5, c.A1, temp_v0_3, temp_a1);
                }
                // RA is set to the guest return address of this call site before every direct
                // call, so callee code that saves or reads RA sees the same value it would on the
                // guest CPU.
                c.RA = 2147718296u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_800160B0(c, m);
                // Only the low byte of func_800160B0's result is stored, which makes the direction
                // an 8-bit value. For example, a result of 448 stores 192.
                ps.WriteU8(c.SP + 96u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 96u, c.V0);
            }
            else
            {
                // Same S0 save as in the other branch. It must come before S0 is reused below for
                // the direction byte and the vector arguments.
                ps.WriteU32(c.SP + 104u, c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, c.SP + 104u, c.S0);
                // The object's first word is a pointer. The word it points to, times 4, indexes a
                // table of word pointers at a fixed global address, so an index of 3 reads the
                // entry 12 bytes past the table start.
                c.V0 = ps.ReadU32(c.S3 + 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S3, c.V0);
                c.A3 = ps.ReadU8(c.S3 + 70u);
                // Byte loads are not mirrored as loads: the destination register's tracked value
                // is dropped instead. Byte stores drop the tracked memory value through
                // InvalidateMem.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(7);
                c.V0 = ps.ReadU32(c.V0 + 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0, c.V0);
                // The object's +70 byte is stored unchanged as the direction byte in the SP+96
                // slot.
                ps.WriteU8(c.SP + 96u, (byte)c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 96u, c.A3);
                {
                    uint temp_v0 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0);
                }
                // At becomes the table base plus index*4, and the negative offset in the following
                // load completes the table address. The selected entry becomes the string pointer
                // at SP+88.
                c.At = 2147942400u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
                {
                    uint temp_at_2 = c.At;
                    uint temp_v0_2 = c.V0;
                    c.At = temp_at_2 + temp_v0_2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(1, 1, 2, c.At, temp_at_2, temp_v0_2);
                }
                c.V0 = ps.ReadU32(c.At - 26964u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.At - 26964u, c.V0);
                ps.WriteU32(c.SP + 88u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 88u, c.V0);
            }
            // S0 is the 8-bit direction from SP+96, in the range 0..255. S1 = S0*16 is the
            // argument passed to func_800162AC and func_80016254. For example, direction 200 gives
            // 3200.
            c.S0 = ps.ReadU8(c.SP + 96u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(16);
            {
                uint temp_s0 = c.S0;
                c.S1 = c.S0 << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(17, 16, 4, c.S1, temp_s0);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147718320u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_800162AC(c, m);
            // A0 is set to S1 again after the call because the callee may change argument
            // registers. func_80016254 receives the same argument as func_800162AC.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            {
                uint temp_v0_4 = c.V0;
                // V1 = V0*3 through a shift and an add, followed by an arithmetic shift right by
                // 4, scales the result by 3/16 while keeping its sign. For example, 4096 gives 768
                // and -4096 gives -768.
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 2, 1, c.V1, temp_v0_4);
            }
            {
                uint temp_v1_2 = c.V1;
                uint temp_v0_5 = c.V0;
                c.V1 = temp_v1_2 + temp_v0_5;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_2, temp_v0_5);
            }
            {
                uint temp_v1_3 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(3, 3, 4, c.V1, temp_v1_3);
            }
            // SP+16, SP+20 and SP+24 form a three-word vector: the two scaled results and a zero
            // third component. Its first two words multiply every character's position terms, and
            // the whole vector is passed to func_80016D54 for each created object.
            ps.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            c.RA = 2147718344u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80016254(c, m);
            {
                uint temp_s0_2 = c.S0;
                // The second vector uses the direction plus 64 in the same 8-bit units, then
                // multiplied by 16. The sum is not masked, so direction 200 gives 264*16 = 4224.
                // S0 survives the calls because it is callee-saved.
                c.S0 = c.S0 + 64u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(16, 16, 64, c.S0, temp_s0_2);
            }
            {
                uint temp_s0_3 = c.S0;
                c.S0 = c.S0 << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(16, 16, 4, c.S0, temp_s0_3);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            {
                uint temp_v0_6 = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 2, 1, c.V1, temp_v0_6);
            }
            {
                uint temp_v1_4 = c.V1;
                uint temp_v0_7 = c.V0;
                c.V1 = temp_v1_4 + temp_v0_7;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_4, temp_v0_7);
            }
            {
                uint temp_v1_5 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(3, 3, 4, c.V1, temp_v1_5);
            }
            ps.WriteU32(c.SP + 20u, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.SP + 20u, c.V1);
            // The third component of the SP+16 vector is always zero.
            ps.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.SP + 24u, 0u);
            c.RA = 2147718380u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_800162AC(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            {
                uint temp_v0_8 = c.V0;
                // This vector is scaled by 1/32 with an arithmetic shift right by 5, rather than
                // by 3/16. For example, a result of 4096 gives 128.
                c.V0 = (uint)((int)c.V0 >> 5);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 5, c.V0, temp_v0_8);
            }
            ps.WriteU32(c.SP + 32u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 32u, c.V0);
            c.RA = 2147718396u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80016254(c, m);
            {
                uint temp_v0_9 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 5);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 5, c.V0, temp_v0_9);
            }
            // SP+32, SP+36 and SP+40 hold the second vector. The tail of every character iteration
            // combines the running position at SP+48 with it, and so do the pre-loop calls to
            // func_80016DBC and func_80016C9C.
            ps.WriteU32(c.SP + 36u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 36u, c.V0);
            // Both branches zero SP+40 first. The nonzero-flag branch then either adjusts the
            // SP+16 and SP+32 vectors in place, or shifts the stored direction byte by 128,
            // depending on the object's +73 byte.
            if (c.S2 == 0)
            {
                ps.WriteU32(c.SP + 40u, 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 40u, 0u);
            }
            else
            {
                ps.WriteU32(c.SP + 40u, 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 40u, 0u);
                c.V0 = ps.ReadU8(c.S3 + 73u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                // A nonzero +73 byte takes the in-place adjustment. A zero +73 byte only rewrites
                // the direction byte in SP+96.
                if (c.V0 != 0)
                {
                    temp_at = c.SP;
                    c.S0 = c.SP + 48u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(16, 29, 48, c.S0, temp_at);
                    c.A3 = ps.ReadU8(c.S3 + 70u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(7);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, c.A0);
                    ps.WriteU8(c.SP + 96u, (byte)c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 96u, c.A3);
                    c.RA = 2147718464u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // func_80016CEC receives SP+48 as its only pointer argument. The next two
                    // calls pass SP+48 as the second argument and the same vector address as both
                    // the first and third, so SP+16 and then SP+32 are each combined with SP+48 in
                    // place.
                    func_80016CEC(c, m);
                    temp_at = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, 16, c.A0, temp_at);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 16, c.A1);
                    c.A2 = c.A0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(6, 4, c.A2);
                    c.RA = 2147718480u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    func_80016D88(c, m);
                    temp_at = c.SP;
                    c.A0 = c.SP + 32u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, 32, c.A0, temp_at);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 16, c.A1);
                    c.A2 = c.A0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(6, 4, c.A2);
                    c.RA = 2147718496u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    func_80016D88(c, m);
                }
                else
                {
                    temp_at = c.SP;
                    c.S0 = c.SP + 48u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(16, 29, 48, c.S0, temp_at);
                    // The direction byte becomes the object's +70 byte minus 128, stored as a
                    // single byte so it wraps: 200 gives 72 and 50 gives 178. The SP+16 and SP+32
                    // vectors keep the values computed from the unshifted byte.
                    c.V0 = ps.ReadU8(c.S3 + 70u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    {
                        uint temp_v0_10 = c.V0;
                        c.V0 = c.V0 - 128u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, -128, c.V0, temp_v0_10);
                    }
                    ps.WriteU8(c.SP + 96u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 96u, c.V0);
                }
            }
            // First pass: SP+80 becomes the string length up to the zero terminator, and FP
            // becomes the number of characters that are not lowercase ASCII letters. Spaces and
            // other characters each count toward FP.
            c.T0 = ps.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(8, c.SP + 88u, c.T0);
            // The length counter starts at zero in its frame slot and is read and written back on
            // every iteration rather than kept in a register.
            ps.WriteU32(c.SP + 80u, 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.SP + 80u, 0u);
            c.V0 = ps.ReadU8(c.T0 + 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            // An empty string leaves both counts at zero. FP - 1 below is then -1, and the second
            // pass does not run because its length test fails.
            if (c.V0 == 0)
            {
                c.FP = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(30, 0, c.FP);
            }
            else
            {
                c.FP = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(30, 0, c.FP);
                c.V1 = ps.ReadU32(c.SP + 88u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.SP + 88u, c.V1);
                do
                {
                    // Pending interrupts are serviced once per character of the counting pass.
                    Interrupts.Poll(c, m);
                    c.A3 = ps.ReadU32(c.SP + 80u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(7, c.SP + 80u, c.A3);
                    c.V0 = ps.ReadU8(c.V1 + 0u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    {
                        uint temp_a3 = c.A3;
                        c.A3 = c.A3 + 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(7, 7, 1, c.A3, temp_a3);
                    }
                    {
                        uint temp_v0_11 = c.V0;
                        // Subtracting 97 and comparing unsigned against 26 is true only for 'a'
                        // through 'z'. Bytes below 97 wrap to large values, so 'A' (65) fails the
                        // test.
                        c.V0 = c.V0 - 97u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, -97, c.V0, temp_v0_11);
                    }
                    {
                        uint temp_v0_12 = c.V0;
                        c.V0 = c.V0 < 26u ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sltiu(2, 2, 26, c.V0, temp_v0_12);
                    }
                    // Both branches store the incremented length, but only the non-lowercase
                    // branch also increments FP. For "AbC" the pass ends with length 3 and FP 2.
                    if (c.V0 != 0)
                    {
                        ps.WriteU32(c.SP + 80u, c.A3);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(7, c.SP + 80u, c.A3);
                    }
                    else
                    {
                        ps.WriteU32(c.SP + 80u, c.A3);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(7, c.SP + 80u, c.A3);
                        {
                            uint temp_fp = c.FP;
                            c.FP = c.FP + 1u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(30, 30, 1, c.FP, temp_fp);
                        }
                    }
                    {
                        uint temp_v1 = c.V1;
                        c.V1 = c.V1 + 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 3, 1, c.V1, temp_v1);
                    }
                    // The loop ends at the first zero byte. The first byte was tested before
                    // entering, so a string that starts with zero never enters the do-while.
                    c.V0 = ps.ReadU8(c.V1 + 0u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                } while (c.V0 != 0);
            }
            temp_at = c.SP;
            // S2 now holds the address of the SP+48 vector, the running row position. The second
            // pass copies it into S7.
            c.S2 = c.SP + 48u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(18, 29, 48, c.S2, temp_at);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 18, c.A0);
            temp_at = c.SP;
            c.S0 = c.SP + 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 29, 32, c.S0, temp_at);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 16, c.A1);
            {
                uint temp_fp_2 = c.FP;
                // S1 = FP - 1, the slot count minus one. It is passed as the third argument of
                // func_80016DBC together with SP+48 and SP+32. func_80016C9C then receives SP+32
                // and the constant 1.
                c.S1 = c.FP - 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(17, 30, -1, c.S1, temp_fp_2);
            }
            c.A2 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 17, c.A2);
            c.RA = 2147718604u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80016DBC(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.RA = 2147718616u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80016C9C(c, m);
            {
                uint temp_s1 = c.S1;
                // S6 starts at 2*(FP-1) and drops by 4 for every slot, so the per-slot values are
                // symmetric around zero. With FP 3 they are 4, 0 and -4, which the mask turns into
                // 4, 0 and 252.
                c.S6 = c.S1 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(22, 17, 1, c.S6, temp_s1);
            }
            {
                uint temp_s6 = c.S6;
                // Masking to 8 bits before the multiply by 16 matches how each character's S1 is
                // formed inside the loop, so the first slot's value here equals the first
                // character's value there.
                c.S0 = c.S6 & 255u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(16, 22, 255, c.S0, temp_s6);
            }
            {
                uint temp_s0_4 = c.S0;
                c.S0 = c.S0 << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(16, 16, 4, c.S0, temp_s0_4);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147718636u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_800162AC(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            {
                uint temp_v0_13 = c.V0;
                // The first slot's func_800162AC result, times 3 and arithmetically shifted right
                // by 3 (that is, 3/8), is added to the word at SP+56, the second word of the SP+48
                // vector. A result of 4096 adds 1536.
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 2, 1, c.V1, temp_v0_13);
            }
            {
                uint temp_v1_4 = c.V1;
                uint temp_v0_14 = c.V0;
                c.V1 = temp_v1_4 + temp_v0_14;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_4, temp_v0_14);
            }
            c.V0 = ps.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 56u, c.V0);
            {
                uint temp_v1_7 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(3, 3, 3, c.V1, temp_v1_7);
            }
            {
                uint temp_v0_16 = c.V0;
                uint temp_v1_9 = c.V1;
                c.V0 = temp_v0_16 + temp_v1_9;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_16, temp_v1_9);
            }
            ps.WriteU32(c.SP + 56u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 56u, c.V0);
            c.RA = 2147718668u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // func_800162AC is called again with the same argument. Its result multiplies the
            // SP+16 component here and the SP+20 component after the next call.
            func_800162AC(c, m);
            c.V1 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.SP + 16u, c.V1);
            {
                nuint temp_v1_10 = (nuint)c.V1;
                nuint temp_v0_17 = (nuint)c.V0;
                // Signed 32x32 multiply into a 64-bit value, split into LO and HI the way the
                // guest MULT instruction does. Only LO is read afterwards, so each product keeps
                // its low 32 bits.
                long lo_hi_9 = (long)(int)temp_v1_10 * (long)(int)temp_v0_17;
                c.LO = (uint)lo_hi_9;
                c.HI = (uint)(lo_hi_9 >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(3, 2, c.HI, c.LO, (uint)temp_v1_10, (uint)temp_v0_17, true);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(8, c.T0, c.LO);
            // SP+64, SP+68 and SP+72 form a vector of the two products and a zero. Every character
            // passes it to func_80016D88 together with its own position vector.
            ps.WriteU32(c.SP + 64u, c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(8, c.SP + 64u, c.T0);
            c.RA = 2147718696u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_800162AC(c, m);
            c.V1 = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.SP + 20u, c.V1);
            {
                nuint temp_v1_11 = (nuint)c.V1;
                nuint temp_v0_18 = (nuint)c.V0;
                long lo_hi_10 = (long)(int)temp_v1_11 * (long)(int)temp_v0_18;
                c.LO = (uint)lo_hi_10;
                c.HI = (uint)(lo_hi_10 >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(3, 2, c.HI, c.LO, (uint)temp_v1_11, (uint)temp_v0_18, true);
            }
            c.T0 = ps.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(8, c.SP + 80u, c.T0);
            // S4 is the slot index written into each created object. It starts at 0 and is
            // incremented between characters.
            c.S4 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(20, 0, c.S4);
            ps.WriteU32(c.SP + 72u, 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.SP + 72u, 0u);
            c.A3 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(7, c.A3, c.LO);
            // Signed test on the length: a length of 0 skips the second pass entirely.
            if ((int)c.T0 <= 0)
            {
                ps.WriteU32(c.SP + 68u, c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(7, c.SP + 68u, c.A3);
            }
            else
            {
                ps.WriteU32(c.SP + 68u, c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(7, c.SP + 68u, c.A3);
                // S7 is the SP+48 running position and S5 walks the string from its start. Both
                // are callee-saved, so they survive the dispatched and direct calls in the loop.
                c.S7 = c.S2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(23, 18, c.S7);
                c.S5 = ps.ReadU32(c.SP + 88u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(21, c.SP + 88u, c.S5);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = ps.ReadU8(c.S5 + 0u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    // A space (byte 32) runs only the tail: no object is created, but the position
                    // and S6 still advance, so a space leaves a gap in the row.
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    {
                        uint temp_v1_13 = c.V1;
                        c.A0 = c.V1 & 255u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(4, 3, 255, c.A0, temp_v1_13);
                    }
                    if (c.A0 == c.V0)
                    {
                        {
                            uint temp_v1_15 = c.V1;
                            c.V0 = c.V1 - 65u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 3, -65, c.V0, temp_v1_15);
                        }
                    }
                    else
                    {
                        {
                            uint temp_v1_16 = c.V1;
                            c.V0 = c.V1 - 65u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 3, -65, c.V0, temp_v1_16);
                        }
                        {
                            uint temp_v0_21 = c.V0;
                            c.V0 = c.V0 < 26u ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sltiu(2, 2, 26, c.V0, temp_v0_21);
                        }
                        // An uppercase letter passes the byte plus 361 as its code, so 'A' (65)
                        // gives 426.
                        if (c.V0 != 0)
                        {
                            {
                                uint temp_a0 = c.A0;
                                c.A0 = c.A0 + 361u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(4, 4, 361, c.A0, temp_a0);
                            }
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            // V0 receives a function pointer from a fixed global word. Each branch
                            // reads it again, and it is called through the dispatcher below with
                            // A0 as the code and A1 as the source object.
                            c.V0 = ps.ReadU32(c.V0 - 1820u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.V0 - 1820u, c.V0);
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(5, 19, c.A1);
                        }
                        else
                        {
                            {
                                uint temp_a0_2 = c.A0;
                                c.A0 = c.A0 + 361u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(4, 4, 361, c.A0, temp_a0_2);
                            }
                            {
                                uint temp_v1_18 = c.V1;
                                c.V0 = c.V1 - 97u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(2, 3, -97, c.V0, temp_v1_18);
                            }
                            {
                                uint temp_v0_25 = c.V0;
                                c.V0 = c.V0 < 26u ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sltiu(2, 2, 26, c.V0, temp_v0_25);
                            }
                            if (c.V0 != 0)
                            {
                                {
                                    uint temp_s4 = c.S4;
                                    // A lowercase letter is placed on the previous character's
                                    // slot. The index is decremented, the position step is
                                    // added back, and S6 is raised by 4. The advance and decrement
                                    // at the end of the iteration then cancel these, so the next
                                    // character keeps its normal place.
                                    c.S4 = c.S4 - 1u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Addi(20, 20, -1, c.S4, temp_s4);
                                }
                                c.A0 = c.S7;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Move(4, 23, c.A0);
                                c.A1 = c.S7;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Move(5, 23, c.A1);
                                temp_at = c.SP;
                                c.A2 = c.SP + 32u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(6, 29, 32, c.A2, temp_at);
                                c.RA = 2147718812u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(31, c.RA);
                                // The pointer pair passed here matches the tail call's, with S7 as
                                // both the first and second argument and SP+32 as the third.
                                func_80016D54(c, m);
                                {
                                    uint temp_s6_3 = c.S6;
                                    c.S6 = c.S6 + 4u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Addi(22, 22, 4, c.S6, temp_s6_3);
                                }
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Move(5, 19, c.A1);
                                c.A0 = ps.ReadU8(c.S5 + 0u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Invalidate(4);
                                c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(2, c.V0);
                                c.V0 = ps.ReadU32(c.V0 - 1820u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.V0 - 1820u, c.V0);
                                {
                                    uint temp_a0_3 = c.A0;
                                    // A lowercase letter passes the byte plus 268 as its code, so
                                    // 'b' (98) gives 366, while uppercase 'B' gives 427.
                                    c.A0 = c.A0 + 268u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Addi(4, 4, 268, c.A0, temp_a0_3);
                                }
                            }
                            else
                            {
                                // Every character that is neither a letter nor a space, such as a
                                // digit or punctuation, passes the same code, 76.
                                c.A0 = 76u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(4, c.A0);
                                c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(2, c.V0);
                                c.V0 = ps.ReadU32(c.V0 - 1820u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.V0 - 1820u, c.V0);
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Move(5, 19, c.A1);
                            }
                        }
                        {
                            uint temp_s6_4 = c.S6;
                            // S1 is taken from S6 before the call. As a callee-saved register it
                            // keeps the value across the dispatched call and is multiplied by 16
                            // afterwards.
                            c.S1 = c.S6 & 255u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(17, 22, 255, c.S1, temp_s6_4);
                        }
                        c.RA = 2147718864u;
                        // Dispatcher.Call runs the guest code at the address in V0. Its V0 result
                        // is the new object's address, which S2 keeps for the rest of the
                        // iteration.
                        Dispatcher.Call(c, m, c.V0);
                        c.S2 = c.V0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(18, 2, c.S2);
                        c.V0 = ps.ReadU32(c.S2 + 0u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.S2, c.V0);
                        // The new object's first word is itself a pointer. The source object
                        // pointer is stored at its target, and the halfwords at +4 and +6 from
                        // that target receive FP and S4.
                        ps.WriteU32(c.V0 + 0u, c.S3);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(19, c.V0, c.S3);
                        c.V0 = ps.ReadU32(c.S2 + 0u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.S2, c.V0);
                        {
                            uint temp_s1 = c.S1;
                            c.S1 = c.S1 << 4;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(17, 17, 4, c.S1, temp_s1);
                        }
                        ps.WriteU16(c.V0 + 4u, (ushort)c.FP);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(30, c.V0 + 4u, c.FP);
                        c.V0 = ps.ReadU32(c.S2 + 0u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.S2, c.V0);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 17, c.A0);
                        // A lowercase letter stores the same index as the character before it,
                        // because S4 was decremented in its branch. In "AbC", both A and b store 0
                        // and C stores 1.
                        ps.WriteU16(c.V0 + 6u, (ushort)c.S4);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(20, c.V0 + 6u, c.S4);
                        c.RA = 2147718908u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        func_800162AC(c, m);
                        c.V1 = ps.ReadU32(c.SP + 16u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.SP + 16u, c.V1);
                        {
                            nuint temp_v1_19 = (nuint)c.V1;
                            nuint temp_v0_29 = (nuint)c.V0;
                            long lo_hi_17 = (long)(int)temp_v1_19 * (long)(int)temp_v0_29;
                            c.LO = (uint)lo_hi_17;
                            c.HI = (uint)(lo_hi_17 >> 32);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Mult(3, 2, c.HI, c.LO, (uint)temp_v1_19, (uint)temp_v0_29, true);
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 17, c.A0);
                        c.A3 = c.LO;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Mflo(7, c.A3, c.LO);
                        // Object words +12 and +16 receive func_800162AC of this slot's value
                        // times the SP+16 and SP+20 components, and +20 is zeroed. The words from
                        // +12 to +20 thus form a vector with the same layout as the frame vectors.
                        ps.WriteU32(c.S2 + 12u, c.A3);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(7, c.S2 + 12u, c.A3);
                        c.RA = 2147718936u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        func_800162AC(c, m);
                        c.V1 = ps.ReadU32(c.SP + 20u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.SP + 20u, c.V1);
                        {
                            nuint temp_v1_20 = (nuint)c.V1;
                            nuint temp_v0_30 = (nuint)c.V0;
                            long lo_hi_18 = (long)(int)temp_v1_20 * (long)(int)temp_v0_30;
                            c.LO = (uint)lo_hi_18;
                            c.HI = (uint)(lo_hi_18 >> 32);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Mult(3, 2, c.HI, c.LO, (uint)temp_v1_20, (uint)temp_v0_30, true);
                        }
                        {
                            uint temp_s2 = c.S2;
                            c.S0 = c.S2 + 12u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(16, 18, 12, c.S0, temp_s2);
                        }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 16, c.A1);
                        temp_at = c.SP;
                        c.A2 = c.SP + 64u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(6, 29, 64, c.A2, temp_at);
                        ps.WriteU32(c.S2 + 20u, 0u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, c.S2 + 20u, 0u);
                        c.T0 = c.LO;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Mflo(8, c.T0, c.LO);
                        ps.WriteU32(c.S2 + 16u, c.T0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(8, c.S2 + 16u, c.T0);
                        c.RA = 2147718980u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        // The order matters here. First the SP+64 vector is subtracted
                        // (func_80016D88), then the whole vector is scaled via func_80016CC4 with
                        // 10. After that the SP+16 axis and the source object's +12 position are
                        // added (func_80016D54), and the running row position at SP+48 is
                        // subtracted.
                        func_80016D88(c, m);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = 10u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(5, c.A1);
                        c.RA = 2147718992u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        func_80016CC4(c, m);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 16, c.A1);
                        temp_at = c.SP;
                        c.A2 = c.SP + 16u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(6, 29, 16, c.A2, temp_at);
                        c.RA = 2147719008u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        func_80016D54(c, m);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 16, c.A1);
                        {
                            uint temp_s3 = c.S3;
                            // A2 points at the source object's +12 word, so its +12, +16 and +20
                            // words are used as a three-word vector in the same layout.
                            c.A2 = c.S3 + 12u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(6, 19, 12, c.A2, temp_s3);
                        }
                        c.RA = 2147719024u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        func_80016D54(c, m);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = c.A0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 4, c.A1);
                        temp_at = c.SP;
                        // SP+48 is the running row position that the tail of each iteration
                        // updates, so each object's final vector depends on how many characters
                        // came before it.
                        c.A2 = c.SP + 48u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(6, 29, 48, c.A2, temp_at);
                        c.RA = 2147719040u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        func_80016D88(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2147719048u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        // A further func_800162AC result for this slot, times 3/8, is added only
                        // to the third component at +20. A result of 4096 adds 1536.
                        func_800162AC(c, m);
                        {
                            uint temp_v0_31 = c.V0;
                            c.V1 = c.V0 << 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(3, 2, 1, c.V1, temp_v0_31);
                        }
                        {
                            uint temp_v1_25 = c.V1;
                            uint temp_v0_32 = c.V0;
                            c.V1 = temp_v1_25 + temp_v0_32;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_25, temp_v0_32);
                        }
                        c.V0 = ps.ReadU32(c.S2 + 20u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.S2 + 20u, c.V0);
                        {
                            uint temp_v1_27 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 3);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sra(3, 3, 3, c.V1, temp_v1_27);
                        }
                        {
                            uint temp_v0_34 = c.V0;
                            uint temp_v1_29 = c.V1;
                            c.A0 = temp_v0_34 + temp_v1_29;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(4, 2, 3, c.A0, temp_v0_34, temp_v1_29);
                        }
                        // The signed halfword at the new object's +54 is compared with 76, the
                        // same constant passed as the code for non-letters. On a match, 256 more
                        // is added to +20. Both branches write +20 first, so the final value is A0
                        // or A0 + 256.
                        c.V1 = (uint)(short)ps.ReadU16(c.S2 + 54u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.S2 + 54u, c.V1);
                        c.V0 = 76u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            ps.WriteU32(c.S2 + 20u, c.A0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(4, c.S2 + 20u, c.A0);
                        }
                        else
                        {
                            ps.WriteU32(c.S2 + 20u, c.A0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(4, c.S2 + 20u, c.A0);
                            {
                                uint temp_a0_6 = c.A0;
                                c.V0 = c.A0 + 256u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(2, 4, 256, c.V0, temp_a0_6);
                            }
                            ps.WriteU32(c.S2 + 20u, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S2 + 20u, c.V0);
                        }
                        // The direction byte from SP+96 is copied into the object's +70 byte and,
                        // zero-extended, into its +56 halfword.
                        c.A3 = ps.ReadU8(c.SP + 96u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(7);
                        ps.WriteU8(c.S2 + 70u, (byte)c.A3);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S2 + 70u, c.A3);
                        c.V0 = ps.ReadU8(c.SP + 96u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        ps.WriteU16(c.S2 + 56u, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.S2 + 56u, c.V0);
                        // Byte +73 receives the slot index times 8, truncated to a byte (index 33
                        // gives 264, stored as 8). Byte +79 is set to 2, and byte +72 copies the
                        // source object's +73 byte.
                        c.V1 = ps.ReadU8(c.S3 + 73u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        {
                            uint temp_s4 = c.S4;
                            c.V0 = c.S4 << 3;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(2, 20, 3, c.V0, temp_s4);
                        }
                        ps.WriteU8(c.S2 + 73u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S2 + 73u, c.V0);
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.S2 + 79u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S2 + 79u, c.V0);
                        ps.WriteU8(c.S2 + 72u, (byte)c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S2 + 72u, c.V1);
                    }
                    // Tail run for every character, spaces included. SP+48 is combined in place
                    // with SP+32, S6 drops by 4 and S5 moves to the next byte.
                    c.A0 = c.S7;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 23, c.A0);
                    c.A1 = c.S7;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 23, c.A1);
                    temp_at = c.SP;
                    c.A2 = c.SP + 32u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(6, 29, 32, c.A2, temp_at);
                    c.RA = 2147719156u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    func_80016D88(c, m);
                    {
                        uint temp_s6_11 = c.S6;
                        c.S6 = c.S6 - 4u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(22, 22, -4, c.S6, temp_s6_11);
                    }
                    {
                        uint temp_s5 = c.S5;
                        c.S5 = c.S5 + 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(21, 21, 1, c.S5, temp_s5);
                    }
                    c.T0 = ps.ReadU32(c.SP + 80u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(8, c.SP + 80u, c.T0);
                    // The end test recomputes start + length from SP+88 and SP+80 and compares it
                    // signed with S5. For a start of 1000 and a length of 3, the loop runs while
                    // S5 is below 1003.
                    c.A3 = ps.ReadU32(c.SP + 88u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(7, c.SP + 88u, c.A3);
                    {
                        uint temp_t0 = c.T0;
                        uint temp_a3 = c.A3;
                        c.V0 = temp_t0 + temp_a3;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 8, 7, c.V0, temp_t0, temp_a3);
                    }
                    {
                        uint temp_s5_2 = c.S5;
                        uint temp_v0_41 = c.V0;
                        c.V0 = (uint)((int)temp_s5_2 < (int)temp_v0_41 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slt(2, 21, 2, c.V0, temp_s5_2, temp_v0_41);
                    }
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    {
                        uint temp_s4_3 = c.S4;
                        // S4 advances only when another character follows, so consecutive
                        // non-lowercase characters receive indices 0, 1, 2 and so on.
                        c.S4 = c.S4 + 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(20, 20, 1, c.S4, temp_s4_3);
                    }
                }
                {
                    uint temp_s4_4 = c.S4;
                    c.S4 = c.S4 + 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(20, 20, 1, c.S4, temp_s4_4);
                }
            }
            // Every saved register is restored from its entry slot, and then the 144-byte frame is
            // released.
            c.RA = ps.ReadU32(c.SP + 140u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 140u, c.RA);
            c.FP = ps.ReadU32(c.SP + 136u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(30, c.SP + 136u, c.FP);
            c.S7 = ps.ReadU32(c.SP + 132u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(23, c.SP + 132u, c.S7);
            c.S6 = ps.ReadU32(c.SP + 128u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(22, c.SP + 128u, c.S6);
            c.S5 = ps.ReadU32(c.SP + 124u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(21, c.SP + 124u, c.S5);
            c.S4 = ps.ReadU32(c.SP + 120u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(20, c.SP + 120u, c.S4);
            c.S3 = ps.ReadU32(c.SP + 116u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(19, c.SP + 116u, c.S3);
            c.S2 = ps.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 112u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 108u, c.S1);
            c.S0 = ps.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 104u, c.S0);
            {
                uint temp_sp_2 = c.SP;
                c.SP = c.SP + 144u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, 144, c.SP, temp_sp_2);
            }
            return;
        }
        #endregion
    }
}
