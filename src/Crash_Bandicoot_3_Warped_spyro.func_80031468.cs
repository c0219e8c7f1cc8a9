/*
 * Steps a three-word record at 0x8007306C through the emulated CPU context c and PSMemory, testing
 * it with func_80049044 and changing global words that later parts of the routine read back. A
 * vector in the stack buffer at SP+0x20 is split into S2 equal steps, and each step runs up to six
 * test calls; S4 and S1 carry the outcome into the block that writes the flag word at 0x80073104.
 * A pair of func_80030E28 checks then picks one of two paths. The passing path adjusts the
 * countdown at 0x800730FC and the counter at 0x80073100. The other path bumps 0x80073100 and then
 * tries five table offsets at one, two and four times their size. Every path ends at label_3A80,
 * which restores the callee-saved registers and the 0x68-byte frame, so any new exit must jump
 * there too.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Reads none of the argument registers on entry: its inputs come from fixed addresses,
        /// from GP and from the stack buffers it fills itself. The caller's S0–S6 and RA are saved
        /// and restored. A0–A3, V0, V1, At and HI/LO are left with whatever the last executed steps
        /// put in them, so callers cannot rely on V0 as a result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031468(CpuContext c, IMemory m)
        {
            // The cast needs m to be a PSMemory; any other IMemory implementation makes it throw
            // before SP or any register has been changed.
            var mem = (PSMemory)m;

            // Opens a 0x68-byte frame. SP+0x10..0x18 and SP+0x20..0x28 are two three-word buffers,
            // SP+0x30..0x44 is a six-word copy of the block at 0x800730C8, and SP+0x48..0x64 are
            // the slots for S0–S6 and RA. The PgxpCpu calls after each step take MIPS register
            // numbers (4 is A0, 16–22 are S0–S6, 29 is SP, 31 is RA) and run only while
            // Pgxp.CpuTracking is set.
            uint oldSp_17520 = c.SP;
            c.SP = unchecked(c.SP - 0x68u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFF98), c.SP, oldSp_17520);
            // Each callee-saved register is stored before its first overwrite, and label_3A80
            // reloads from the same offsets, so an offset changed here must be changed in the
            // epilogue as well.
            mem.WriteU32(unchecked(c.SP + 0x58u), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.SP + 0x58u), c.S4);
            // S4 starts at 0 and stays 0 unless some func_80049044 call in the stepping loop
            // returns nonzero; the block after the loop uses it to choose between two ways of
            // updating 0x80073060.
            c.S4 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            mem.WriteU32(unchecked(c.SP + 0x48u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 0x48u), c.S0);
            uint oldSp_17552 = c.SP;
            // S0 keeps the address of the SP+0x20 buffer through the opening calls, where it is
            // passed as A0 to func_80016D88 and func_800167F8 twice each.
            c.S0 = unchecked(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)0x0020), c.S0, oldSp_17552);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            mem.WriteU32(unchecked(c.SP + 0x54u), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 0x54u), c.S3);
            // S3 is the record address 0x8007306C for most of the method: the upper half
            // 0x80070000 plus 0x306C. Nearby addresses are later derived from it, or from
            // 0x80073104 and 0x800730C8, by fixed offsets.
            c.S3 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            uint oldU_17578 = c.S3;
            c.S3 = unchecked(c.S3 + 0x306Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)0x306C), c.S3, oldU_17578);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            // A2 = 0x80074CC0 is the third argument of the first func_80016D88 call; the same
            // address is passed again later to func_80016CFC and to func_800170A0.
            c.A2 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint oldU_17601 = c.A2;
            c.A2 = unchecked(c.A2 + 0x4CC0u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)0x4CC0), c.A2, oldU_17601);
            mem.WriteU32(unchecked(c.SP + 0x64u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 0x64u), c.RA);
            mem.WriteU32(unchecked(c.SP + 0x60u), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, unchecked(c.SP + 0x60u), c.S6);
            mem.WriteU32(unchecked(c.SP + 0x5Cu), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, unchecked(c.SP + 0x5Cu), c.S5);
            mem.WriteU32(unchecked(c.SP + 0x50u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 0x50u), c.S2);
            mem.WriteU32(unchecked(c.SP + 0x4Cu), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 0x4Cu), c.S1);
            // RA is set to the address just past each call site before the call, so code that
            // reads RA sees a consistent value; the caller's RA is already saved at SP+0x64 and
            // comes back only at label_3A80.
            c.RA = 0x800314B0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // First call: func_80016D88 with the SP+0x20 buffer, the record and 0x80074CC0. All
            // the callee-saved stores come before it, so the caller's values are already in the
            // frame whatever later code does to those registers.
            func_80016D88(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x800314BCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800167F8 is called with the buffer and A1 = 1. This first result is used only
            // for the S6 flag below; the second call of the same shape supplies the step count.
            func_800167F8(c, m);
            uint oldSp_17680 = c.SP;
            // A0 and A1 are set here for the func_80016CFC call that comes after the flag
            // computation (SP+0x10 and the record). The slti and xor in between use only V0 and
            // S6, so they must not be changed to touch A0 or A1.
            c.A0 = unchecked(c.SP + 0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x0010), c.A0, oldSp_17680);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            uint oldU_17688 = c.V0;
            // S6 becomes 1 when the first func_800167F8 result is at least 8193 (0x2001) as a
            // signed number, and 0 otherwise. The slti gives 1 for results up to 8192, and the XOR
            // with 1 flips it. Example: 9000 gives slti 0 and S6 1; 500 gives slti 1 and S6 0. S6
            // is read only near the end, where a nonzero S6 sends the in-range case to the
            // increment at label_3A68.
            c.V0 = ((int)c.V0 < 8193) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)0x2001), c.V0, oldU_17688);
            uint oldU_17692 = c.V0;
            c.S6 = unchecked(c.V0 ^ 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(22, 2, unchecked((ushort)0x0001), c.S6, oldU_17692);
            c.RA = 0x800314D0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CFC(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            uint oldU_17708 = c.S3;
            // S5 = 0x8007306C - 0xC = 0x80073060. It is kept in S5 so that it can be passed as A2
            // to func_80016D88 now and as A1 to func_80016CFC after the division block.
            c.S5 = unchecked(c.S3 - 0xCu);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 19, unchecked((short)0xFFF4), c.S5, oldU_17708);
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            c.RA = 0x800314E4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Second pass over the buffer: func_80016D88 again, now with 0x80073060 in A2 instead
            // of 0x80074CC0, then func_800167F8 with A1 = 1. Its V0 result is turned into the step
            // count S2.
            func_80016D88(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x800314F0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800167F8(c, m);
            // Signed division of the func_800167F8 result by 256, rounding toward zero: a negative
            // value gets 0xFF added before the arithmetic shift by 8. For 1000, 1000>>8 = 3 and S2
            // = 4. For -300, -300+255 = -45 and -45>>8 = -1, so S2 = 0. S2 is one more than the
            // quotient and is the number of steps used from here on.
            if (((int)c.V0) < 0)
            {
                uint oldU_17752 = c.V0;
                c.V0 = unchecked(c.V0 + 0xFFu);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x00FF), c.V0, oldU_17752);
            }
            uint oldS_17756 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, oldS_17756);
            uint oldU_17760 = c.V0;
            c.S2 = unchecked(c.V0 + 0x1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, unchecked((short)0x0001), c.S2, oldU_17760);
            uint oldU_17764 = c.S2;
            // With S2 below 2 (signed), the SP+0x20 buffer is left whole. Otherwise each of its
            // three words is replaced by its signed quotient by S2, so the stepping loop moves by
            // that fraction each pass.
            c.V0 = ((int)c.S2 < 2) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)0x0002), c.V0, oldU_17764);
            if (c.V0 != 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
            else
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A0 = mem.ReadU32(unchecked(c.SP + 0x20u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.SP + 0x20u), c.A0);
                // Each division follows the hardware divide rules. A zero divisor leaves LO and HI
                // as they were. A dividend of 0x80000000 with a divisor of -1 gives LO 0x80000000
                // and HI 0. Any other pair uses C# division, which truncates toward zero. This
                // branch runs only with S2 at least 2, so the special cases do not arise here.
                uint c4_18073 = c.A0;
                uint div_dval_18073 = c.S2;
                if (div_dval_18073 != 0)
                {
                    if (c4_18073 == 0x80000000u && div_dval_18073 == uint.MaxValue) { c.LO = 0x80000000u; c.HI = 0u; }
                    else { c.LO = (uint)((int)c4_18073 / (int)div_dval_18073); c.HI = (uint)((int)c4_18073 % (int)div_dval_18073); }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(4, 18, c.HI, c.LO, c4_18073, div_dval_18073, true);
                if (c.S2 == 0u) Bios.Break(c, m);
                // The zero and -1 tests run after LO and HI are set. A break needs S2 == 0, or S2
                // == -1 together with a dividend of exactly 0x80000000. At ends up 0x80000000 on
                // both branches.
                c.At = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.S2 != c.At) { c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); }
                else
                {
                    c.At = 0x80000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.A0 == c.At) Bios.Break(c, m);
                }
                // Only the quotients in LO are kept. With S2 = 4 and the buffer holding 400, -201
                // and 80, the words become 100, -50 and 20, because -201/4 truncates to -50.
                c.A0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                // The second and third words are divided the same way, using V1 and V0 as scratch.
                // The three quotients stay in A0, V1 and V0 until all the divisions are done.
                c.V1 = mem.ReadU32(unchecked(c.SP + 0x24u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP + 0x24u), c.V1);
                uint v1_18074 = c.V1;
                uint div_dval_18074 = c.S2;
                if (div_dval_18074 != 0)
                {
                    if (v1_18074 == 0x80000000u && div_dval_18074 == uint.MaxValue) { c.LO = 0x80000000u; c.HI = 0u; }
                    else { c.LO = (uint)((int)v1_18074 / (int)div_dval_18074); c.HI = (uint)((int)v1_18074 % (int)div_dval_18074); }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(3, 18, c.HI, c.LO, v1_18074, div_dval_18074, true);
                if (c.S2 == 0u) Bios.Break(c, m);
                c.At = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.S2 != c.At) { c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); }
                else
                {
                    c.At = 0x80000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V1 == c.At) Bios.Break(c, m);
                }
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.V0 = mem.ReadU32(unchecked(c.SP + 0x28u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 0x28u), c.V0);
                uint v0_18075 = c.V0;
                uint div_dval_18075 = c.S2;
                if (div_dval_18075 != 0)
                {
                    if (v0_18075 == 0x80000000u && div_dval_18075 == uint.MaxValue) { c.LO = 0x80000000u; c.HI = 0u; }
                    else { c.LO = (uint)((int)v0_18075 / (int)div_dval_18075); c.HI = (uint)((int)v0_18075 % (int)div_dval_18075); }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 18, c.HI, c.LO, v0_18075, div_dval_18075, true);
                if (c.S2 == 0u) Bios.Break(c, m);
                c.At = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.S2 != c.At) { c.At = 0x80000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); }
                else
                {
                    c.At = 0x80000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == c.At) Bios.Break(c, m);
                }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                // The quotients are written back in place, so SP+0x20 now holds one step's share
                // of the vector and the undivided values are gone.
                mem.WriteU32(unchecked(c.SP + 0x20u), c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.SP + 0x20u), c.A0);
                mem.WriteU32(unchecked(c.SP + 0x24u), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP + 0x24u), c.V1);
                mem.WriteU32(unchecked(c.SP + 0x28u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP + 0x28u), c.V0);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
            // Both division branches leave A0 = S3, so this func_80016CFC call always receives the
            // record 0x8007306C and 0x80073060.
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
            c.RA = 0x800315C4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CFC(c, m);
            uint p0_20699 = c.S4;
            uint p1_20699 = c.S2;
            // The stepping loop runs only when 0 < S2 (signed compare with S4, which is still 0
            // here). A zero or negative step count skips it and leaves S4 at 0.
            c.V0 = ((int)p0_20699 < (int)p1_20699) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 18, c.V0, p0_20699, p1_20699);
            if (c.V0 == 0)
            {
                c.S0 = 0x00000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                c.S0 = 0x00000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                // One pass per step. S0 counts passes from 0. Each pass first calls func_80016D54
                // with the record as A0 and A1 and the step buffer SP+0x20 as A2, then runs the
                // inner test loop. The loop ends when S0 reaches S2, or right after a pass whose
                // inner loop hit its limit of six, because that branch sets S0 to S2 + 1.
                while (true)
                {
                    // Interrupts.Poll is called at the top of every iteration of this loop and of
                    // each loop below, before any register setup for that iteration.
                    Interrupts.Poll(c, m);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    uint oldSp_21100 = c.SP;
                    c.A2 = unchecked(c.SP + 0x20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x0020), c.A2, oldSp_21100);
                    c.RA = 0x800315E0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D54(c, m);
                    // S1 counts how many times in a row func_80049044 returned nonzero in this
                    // pass. A zero return jumps to label_31B4 with S1 between 0 and 5. A nonzero
                    // return is followed by another call, and the test repeats until S1 reaches 6.
                    c.S1 = 0x00000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        c.A1 = 0x00000100u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 0x00000100u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 0x800315F4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80049044(c, m);
                        // A zero result ends the inner loop early. V0 is set to 6 before the jump
                        // because label_31B4 compares S1 with V0.
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x00000006u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            goto label_31B4;
                        }
                        c.V0 = 0x00000006u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // After each nonzero result, func_80016CFC receives the record and
                        // 0x80072E28 before the next test, so every retry follows one such call.
                        c.A1 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        uint oldU_21142 = c.A1;
                        c.A1 = unchecked(c.A1 + 0x2E28u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2E28), c.A1, oldU_21142);
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        c.RA = 0x8003160Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80016CFC(c, m);
                        uint oldU_21166 = c.S1;
                        c.S1 = unchecked(c.S1 + 0x1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x0001), c.S1, oldU_21166);
                        uint oldU_21170 = c.S1;
                        c.V0 = ((int)c.S1 < 6) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)0x0006), c.V0, oldU_21170);
                        // S4 is set to 1 after every nonzero result that leaves S1 below 6, and
                        // again after the loop stops at 6. So S4 = 1 means that at least one
                        // func_80049044 call in any pass returned nonzero.
                        if (c.V0 == 0) break;
                        c.S4 = 0x00000001u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    }
                    c.S4 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    c.V0 = 0x00000006u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// S1 equal to 6 means six nonzero results in a row in this pass. In that case func_80016CFC is
// called with the record and SP+0x10, and S0 is set to S2 + 1 so that the check below ends the
// outer loop. Otherwise S0 just advances by one. Example: with S2 = 4 and S1 = 6 in the second
// pass, S0 becomes 5, and 5 < 4 fails.
label_31B4:
                    if (c.S1 != c.V0)
                    {
                        uint oldU_21240 = c.S0;
                        c.S0 = unchecked(c.S0 + 0x1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x0001), c.S0, oldU_21240);
                    }
                    else
                    {
                        uint oldU_21254 = c.S0;
                        c.S0 = unchecked(c.S0 + 0x1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x0001), c.S0, oldU_21254);
                        // SP+0x10 here is the buffer that was the first argument of the
                        // func_80016CFC call near the start.
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        uint oldU_21268 = c.SP;
                        c.A1 = unchecked(c.SP + 0x10u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)0x0010), c.A1, oldU_21268);
                        c.RA = 0x80031634u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80016CFC(c, m);
                        c.S0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                        uint oldU_21292 = c.S0;
                        c.S0 = unchecked(c.S0 + 0x1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x0001), c.S0, oldU_21292);
                    }
                    uint oldU_21296 = c.S0;
                    uint oldU_21300 = c.S2;
                    // Signed compare: S0 equal to or above S2 ends the stepping. The extra A0 = S3
                    // on the continuing path sets up the func_80016D54 call at the top of the next
                    // pass.
                    c.V0 = ((int)oldU_21296 < (int)oldU_21300) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, oldU_21296, oldU_21300);
                    if (c.V0 == 0) break;
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                }
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
            // S0 = 0x80073104. This word is set to 0 on both branches below, and the S4 == 0 case
            // then overwrites it with 1. 0x80073060 and the record are reached from it as S0 -
            // 0xA4 and S0 - 0x98.
            c.S0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint oldU_21372 = c.S0;
            c.S0 = unchecked(c.S0 + 0x3104u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x3104), c.S0, oldU_21372);
            uint oldU_21376 = c.S1;
            // After the stepping loop, S1 is the inner count from the last pass that ran. A value
            // below 6 means that pass ended on a zero test result. A value of 6 or more only
            // clears 0x80073104.
            c.V0 = ((int)c.S1 < 6) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)0x0006), c.V0, oldU_21376);
            if (c.V0 == 0)
            {
                mem.WriteU32(c.S0, 0x00000000u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0x00000000u);
            }
            else
            {
                mem.WriteU32(c.S0, 0x00000000u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0x00000000u);
                // With S4 still 0, no test call returned nonzero. func_80016CFC is then called
                // with 0x80073060 as A0 and the record as A1, and the word at 0x80073104 becomes
                // 1.
                if (c.S4 == 0)
                {
                    uint oldU_21084 = c.S0;
                    c.A1 = unchecked(c.S0 - 0x98u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)0xFF68), c.A1, oldU_21084);
                    uint oldU_21820 = c.S0;
                    c.A0 = unchecked(c.S0 - 0xA4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)0xFF5C), c.A0, oldU_21820);
                    uint oldU_21824 = c.S0;
                    c.A1 = unchecked(c.S0 - 0x98u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)0xFF68), c.A1, oldU_21824);
                    c.RA = 0x80031700u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016CFC(c, m);
                    c.V0 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.S0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                }
                else
                {
                    // With S4 set, func_80016D88 is called with SP+0x10, the record and 0x80073060
                    // (S0 is moved to 0x80073060 for this). The three words at SP+0x10 are then
                    // cleared when their magnitude is below 32, and finally func_80016D54 gets
                    // 0x80073060 twice and SP+0x10.
                    uint oldU_21404 = c.S0;
                    c.A1 = unchecked(c.S0 - 0x98u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)0xFF68), c.A1, oldU_21404);
                    uint oldU_21432 = c.SP;
                    c.A0 = unchecked(c.SP + 0x10u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x0010), c.A0, oldU_21432);
                    uint oldU_21436 = c.S0;
                    c.S0 = unchecked(c.S0 - 0xA4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xFF5C), c.S0, oldU_21436);
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    c.RA = 0x80031674u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D88(c, m);
                    c.V0 = mem.ReadU32(unchecked(c.SP + 0x10u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 0x10u), c.V0);
                    // Each component gets a magnitude test. A negative word is negated only for
                    // the compare, and a magnitude below 32 (signed) clears the word in memory.
                    // Example: -20 tests as 20, so SP+0x10 is set to 0; -40 tests as 40, so the
                    // word stays -40. Negating 0x80000000 gives the same negative value, which is
                    // below 32, so that word is cleared too.
                    if (((int)c.V0) < 0)
                    {
                        uint oldU_21468 = 0x00000000u;
                        uint v0_20467 = c.V0;
                        c.V0 = unchecked(oldU_21468 - v0_20467);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, oldU_21468, v0_20467);
                    }
                    uint oldU_21472 = c.V0;
                    c.V0 = ((int)c.V0 < 32) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)0x0020), c.V0, oldU_21472);
                    if (c.V0 != 0)
                    {
                        mem.WriteU32(unchecked(c.SP + 0x10u), 0x00000000u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 0x10u), 0x00000000u);
                    }
                    c.V0 = mem.ReadU32(unchecked(c.SP + 0x14u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 0x14u), c.V0);
                    if (((int)c.V0) < 0)
                    {
                        uint oldU_21580 = 0x00000000u;
                        uint v0_20579 = c.V0;
                        c.V0 = unchecked(oldU_21580 - v0_20579);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, oldU_21580, v0_20579);
                    }
                    uint oldU_21584 = c.V0;
                    c.V0 = ((int)c.V0 < 32) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)0x0020), c.V0, oldU_21584);
                    if (c.V0 != 0)
                    {
                        // The second component at SP+0x14 is handled exactly like the first; only
                        // a word of magnitude 32 or more keeps its value.
                        mem.WriteU32(unchecked(c.SP + 0x14u), 0x00000000u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 0x14u), 0x00000000u);
                    }
                    c.V0 = mem.ReadU32(unchecked(c.SP + 0x18u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 0x18u), c.V0);
                    if (((int)c.V0) < 0)
                    {
                        uint oldU_21692 = 0x00000000u;
                        uint v0_20691 = c.V0;
                        c.V0 = unchecked(oldU_21692 - v0_20691);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, oldU_21692, v0_20691);
                    }
                    uint oldU_21696 = c.V0;
                    c.V0 = ((int)c.V0 < 32) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)0x0020), c.V0, oldU_21696);
                    // The third component at SP+0x18 uses the same test. Both branches set A0 to
                    // S0, which now holds 0x80073060 after the subtraction above.
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        mem.WriteU32(unchecked(c.SP + 0x18u), 0x00000000u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 0x18u), 0x00000000u);
                    }
                    // A1 is copied from A0, so func_80016D54 gets 0x80073060 as both A0 and A1 and
                    // the cleaned SP+0x10 buffer as A2.
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    uint oldU_21788 = c.SP;
                    c.A2 = unchecked(c.SP + 0x10u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x0010), c.A2, oldU_21788);
                    c.RA = 0x800316ECu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D54(c, m);
                }
            }
            // S2 = 0x80073060 from here on until the five-entry loop reassigns it. func_80030EF0
            // is called with it as A0.
            c.S2 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            uint oldU_21940 = c.S2;
            c.S2 = unchecked(c.S2 + 0x3060u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x3060), c.S2, oldU_21940);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x80031718u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80030EF0(c, m);
            uint oldSp_21964 = c.SP;
            c.S0 = unchecked(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)0x0020), c.S0, oldSp_21964);
            // The func_80030EF0 result in V0 is stored at 0x80073120 while the next call's
            // arguments are set up. The passing path later reads that word to decide whether to
            // lower the countdown at 0x800730FC.
            c.A1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint oldU_21968 = c.A1;
            c.A1 = unchecked(c.A1 + 0x4CC0u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x4CC0), c.A1, oldU_21968);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(unchecked(c.At + 0x3120u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.At + 0x3120u), c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80031734u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // S0 is reset to the SP+0x20 buffer, and func_80016CFC is called with it and
            // 0x80074CC0 before the buffer is read again.
            func_80016CFC(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            // The third word of SP+0x20 is lowered by 0x134 (308) in memory before the two
            // func_80030E28 checks; for example 500 becomes 192. The change stays in the buffer
            // for the rest of the method.
            c.V0 = mem.ReadU32(unchecked(c.SP + 0x28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 0x28u), c.V0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            uint oldU_22033 = c.V0;
            c.V0 = unchecked(c.V0 - 0x134u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFECC), c.V0, oldU_22033);
            mem.WriteU32(unchecked(c.SP + 0x28u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP + 0x28u), c.V0);
            c.RA = 0x8003174Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80030E28 is called in both orders: record then buffer, and buffer then record.
            // Only when both calls return nonzero does control go to label_34B0, with V0 = 1. A
            // zero from either call falls into the counter and probe code below.
            func_80030E28(c, m);
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            }
            else
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 0x8003175Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80030E28(c, m);
                if (c.V0 != 0)
                {
                    c.V0 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto label_34B0;
                }
                c.V0 = 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Byte 0x80074CE7 is read zero-extended. Values 0 to 0x7E (unsigned) are replaced by
            // 2, and values from 0x7F up are kept. The word at GP+0x664 is set to 0 on this path;
            // label_34B0 sets it to 1 instead.
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU8(unchecked(c.V0 + 0x4CE7u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            mem.WriteU32(unchecked(c.GP + 0x664u), 0x00000000u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.GP + 0x664u), 0x00000000u);
            uint oldU_22252 = c.V0;
            c.V0 = ((c.V0) < (uint)0x7F) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x007F), c.V0, oldU_22252);
            if (c.V0 == 0)
            {
                c.V0 = 0x00000002u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x00000002u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU8(unchecked(c.At + 0x4CE7u), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.At + 0x4CE7u), c.V0);
            }
            // The counter at 0x80073100 is incremented, and 0x80076BD4 is cleared between the load
            // and the store. A new count below 31 (signed) skips the five-entry loop and reaches
            // the probe rounds with S5 = 0. A count of 31 or more runs that loop first. Example: a
            // stored 30 becomes 31, so the loop runs.
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(unchecked(c.V0 + 0x3100u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 0x3100u), c.V0);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(unchecked(c.At + 0x6BD4u), 0x00000000u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.At + 0x6BD4u), 0x00000000u);
            uint oldU_22400 = c.V0;
            c.V0 = unchecked(c.V0 + 0x1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0001), c.V0, oldU_22400);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(unchecked(c.At + 0x3100u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.At + 0x3100u), c.V0);
            uint oldU_22418 = c.V0;
            c.V0 = ((int)c.V0 < 31) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)0x001F), c.V0, oldU_22418);
            if (c.V0 != 0)
            {
                c.S5 = 0x00000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            }
            else
            {
                // Counter at least 31. S4 = S2 + 0xB0 = 0x80073110 and S3 = S2 + 0xC = the record.
                // S2 then takes the SP+0x20 buffer for the func_80030E28 pair. S1 counts entries 0
                // to 4, and S0 steps through a table by 0x18.
                c.S5 = 0x00000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                c.S1 = 0x00000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                uint oldU_22448 = c.S2;
                c.S4 = unchecked(c.S2 + 0xB0u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 18, unchecked((short)0x00B0), c.S4, oldU_22448);
                uint oldU_22464 = c.S2;
                c.S3 = unchecked(c.S2 + 0xCu);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, unchecked((short)0x000C), c.S3, oldU_22464);
                // S2 must be overwritten only after S4 and S3 are derived from it; reversing the
                // order would base both on the stack address.
                c.S2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
                c.S0 = 0x00000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint oldU_22540 = c.V0;
                    c.V0 = unchecked(c.V0 + 0x6944u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x6944), c.V0, oldU_22540);
                    // Entry addresses for passes 0 to 4 are 0x80066944, 0x8006695C, 0x80066974,
                    // 0x8006698C and 0x800669A4, 24 bytes apart. The address itself, not a value
                    // read from it, is stored at 0x80073110 before func_80031340 runs.
                    uint p0_25959 = c.S0;
                    uint p1_25959 = c.V0;
                    c.V0 = unchecked(p0_25959 + p1_25959);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, p0_25959, p1_25959);
                    mem.WriteU32(c.S4, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4, c.V0);
                    c.RA = 0x800317D4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80031340(c, m);
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = 0x00000100u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0x00000100u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 0x800317E4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80049044(c, m);
                    // A nonzero test result just moves on to the next entry. A zero result runs
                    // the func_80030E28 pair in both orders (record and SP+0x20). If both return
                    // nonzero, the method leaves at once through label_3A80 without running the
                    // probe rounds below.
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.RA = 0x800317F4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80030E28(c, m);
                        if (c.V0 == 0)
                        {
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        }
                        else
                        {
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                            c.RA = 0x80031804u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80030E28(c, m);
                            if (c.V0 != 0) goto label_3A80;
                        }
                    }
                    uint oldU_22746 = c.S1;
                    c.S1 = unchecked(c.S1 + 0x1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x0001), c.S1, oldU_22746);
                    uint oldU_22750 = c.S1;
                    c.V0 = ((int)c.S1 < 5) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)0x0005), c.V0, oldU_22750);
                    if (c.V0 == 0) break;
                    uint oldU_22758 = c.S0;
                    c.S0 = unchecked(c.S0 + 0x18u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x0018), c.S0, oldU_22758);
                }
                // The extra S0 step after the loop has no later reader; S5 = 0 leaves the bit mask
                // empty for the first probe round.
                uint oldU_22780 = c.S0;
                c.S0 = unchecked(c.S0 + 0x18u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x0018), c.S0, oldU_22780);
                c.S5 = 0x00000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            }
            // Six words (0x18 bytes) starting at 0x800730C8 are copied to SP+0x30..0x44 before any
            // probe writes. label_3560 writes them back, so this copy must stay ahead of the probe
            // loops.
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint oldU_22824 = c.V0;
            c.V0 = unchecked(c.V0 + 0x30C8u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x30C8), c.V0, oldU_22824);
            c.V1 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            c.A0 = mem.ReadU32(unchecked(c.V0 + 0x4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.V0 + 0x4u), c.A0);
            c.A1 = mem.ReadU32(unchecked(c.V0 + 0x8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.V0 + 0x8u), c.A1);
            c.A2 = mem.ReadU32(unchecked(c.V0 + 0xCu));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, unchecked(c.V0 + 0xCu), c.A2);
            mem.WriteU32(unchecked(c.SP + 0x30u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP + 0x30u), c.V1);
            mem.WriteU32(unchecked(c.SP + 0x34u), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.SP + 0x34u), c.A0);
            mem.WriteU32(unchecked(c.SP + 0x38u), c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, unchecked(c.SP + 0x38u), c.A1);
            mem.WriteU32(unchecked(c.SP + 0x3Cu), c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, unchecked(c.SP + 0x3Cu), c.A2);
            c.V1 = mem.ReadU32(unchecked(c.V0 + 0x10u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V0 + 0x10u), c.V1);
            c.A0 = mem.ReadU32(unchecked(c.V0 + 0x14u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.V0 + 0x14u), c.A0);
            mem.WriteU32(unchecked(c.SP + 0x40u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.SP + 0x40u), c.V1);
            mem.WriteU32(unchecked(c.SP + 0x44u), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.SP + 0x44u), c.A0);
            // Probe setup. S0 = 0x800730B0 (the block minus 0x18), S3 = the record, S4 = SP+0x20,
            // S1 = entry index 0 to 4, and S2 = byte offset into the three-word table at
            // 0x800666BC, stepping by 0x18.
            c.S1 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            uint oldU_22896 = c.V0;
            c.S0 = unchecked(c.V0 - 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)0xFFE8), c.S0, oldU_22896);
            uint oldU_22900 = c.V0;
            c.S3 = unchecked(c.V0 - 0x5Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, unchecked((short)0xFFA4), c.S3, oldU_22900);
            uint oldU_22904 = c.SP;
            c.S4 = unchecked(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, unchecked((short)0x0020), c.S4, oldU_22904);
            c.S2 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // For each entry, the first two target words at 0x800730B0 and 0x800730B4 are the base
            // word plus the table word, masked to 12 bits. The third, at 0x800730B8, is the sum
            // with no mask. The base words are read from S0+0x18..0x20, the 0x800730C8 block, so
            // each entry is offset from that block and not from the previous entry.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(unchecked(c.S0 + 0x18u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 0x18u), c.V0);
                c.At = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint p0_26973 = c.At;
                uint p1_26973 = c.S2;
                c.At = unchecked(p0_26973 + p1_26973);
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, p0_26973, p1_26973);
                c.V1 = mem.ReadU32(unchecked(c.At + 0x66BCu));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.At + 0x66BCu), c.V1);
                uint p0_26985 = c.V0;
                uint p1_26985 = c.V1;
                c.V0 = unchecked(p0_26985 + p1_26985);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, p0_26985, p1_26985);
                uint oldU_22940 = c.V0;
                // Masking with 0xFFF keeps the result in 0..4095 and wraps values past either end.
                // Example: base 0xFF0 with table word 0x20 gives 0x1010 & 0xFFF = 0x010. Base
                // 0x005 with table word 0xFFFFFFF0 gives 0xFFFFFFF5 & 0xFFF = 0xFF5.
                c.V0 = unchecked((oldU_22940) & (uint)0xFFF);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0FFF), c.V0, oldU_22940);
                mem.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.V0 = mem.ReadU32(unchecked(c.S0 + 0x1Cu));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 0x1Cu), c.V0);
                c.At = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint p0_27022 = c.At;
                uint p1_27022 = c.S2;
                c.At = unchecked(p0_27022 + p1_27022);
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, p0_27022, p1_27022);
                c.V1 = mem.ReadU32(unchecked(c.At + 0x66C0u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.At + 0x66C0u), c.V1);
                uint p0_27036 = c.V0;
                uint p1_27036 = c.V1;
                c.V0 = unchecked(p0_27036 + p1_27036);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, p0_27036, p1_27036);
                oldU_22940 = c.V0;
                c.V0 = unchecked((oldU_22940) & (uint)0xFFF);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0FFF), c.V0, oldU_22940);
                mem.WriteU32(unchecked(c.S0 + 0x4u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 0x4u), c.V0);
                c.V0 = mem.ReadU32(unchecked(c.S0 + 0x20u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 0x20u), c.V0);
                c.At = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint p0_27117 = c.At;
                uint p1_27117 = c.S2;
                c.At = unchecked(p0_27117 + p1_27117);
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, p0_27117, p1_27117);
                c.V1 = mem.ReadU32(unchecked(c.At + 0x66C4u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.At + 0x66C4u), c.V1);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                uint p0_27129 = c.V0;
                uint p1_27129 = c.V1;
                c.V0 = unchecked(p0_27129 + p1_27129);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, p0_27129, p1_27129);
                // The third word is stored without a mask, so it can go negative or above 4095.
                mem.WriteU32(unchecked(c.S0 + 0x8u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 0x8u), c.V0);
                c.RA = 0x800318CCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // After the target words are written, func_800311EC is called with the record.
                // Then func_80016D54 is called with the record twice and the word at S0+0x58
                // (0x80073108), and finally the func_80049044 test with 0x100 and 0x100.
                func_800311EC(c, m);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A2 = mem.ReadU32(unchecked(c.S0 + 0x58u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, unchecked(c.S0 + 0x58u), c.A2);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.RA = 0x800318DCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016D54(c, m);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = 0x00000100u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0x00000100u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 0x800318ECu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80049044(c, m);
                // A zero test result marks the entry by setting bit S1 in S5 (entry 2 sets 0x4).
                // It then runs the func_80030E28 pair with the record and SP+0x20; if both calls
                // return nonzero, control jumps to label_3560 with S0 still 0x800730B0.
                if (c.V0 != 0)
                {
                    c.V0 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    uint shift_27384 = c.S1;
                    uint oldU_27385 = c.V0;
                    // The shift count is S1 & 31. S1 is 0 to 4 here, so the mask bits run from 0x1
                    // to 0x10 and S5 never exceeds 0x1F.
                    c.V0 = oldU_27385 << (int)(shift_27384 & 31u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)(shift_27384 & 31u), c.V0, oldU_27385);
                    uint p0_27408 = c.S5;
                    uint p1_27408 = c.V0;
                    c.S5 = unchecked(p0_27408 | p1_27408);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(21, 21, 2, c.S5, p0_27408, p1_27408);
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.RA = 0x80031908u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80030E28(c, m);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                        c.RA = 0x80031918u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80030E28(c, m);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                            goto label_3560;
                        }
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    }
                }
                uint oldU_27496 = c.S1;
                c.S1 = unchecked(c.S1 + 0x1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x0001), c.S1, oldU_27496);
                uint oldU_27500 = c.S1;
                c.V0 = ((int)c.S1 < 5) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)0x0005), c.V0, oldU_27500);
                if (c.V0 == 0) break;
                uint oldU_27508 = c.S2;
                c.S2 = unchecked(c.S2 + 0x18u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x0018), c.S2, oldU_27508);
            }
            uint oldU_27530 = c.S2;
            c.S2 = unchecked(c.S2 + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x0018), c.S2, oldU_27530);
            // An empty S5 means no entry had a zero test result, and the method exits. Otherwise
            // the set bits select which entries are retried with doubled table offsets.
            if (c.S5 == 0)
            {
                c.S1 = 0x00000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                goto label_3A80;
            }
            c.S1 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint oldU_27518 = c.S0;
            c.S0 = unchecked(c.S0 + 0x30B0u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x30B0), c.S0, oldU_27518);
            uint oldU_27654 = c.S0;
            c.S3 = unchecked(c.S0 - 0x44u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 16, unchecked((short)0xFFBC), c.S3, oldU_27654);
            uint oldU_27658 = c.SP;
            c.S4 = unchecked(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, unchecked((short)0x0020), c.S4, oldU_27658);
            c.S2 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // Second round: the same five entries, but only those whose bit is set in S5 (shifted
            // right by S1 and masked with 1). Each table word is shifted left by one before being
            // added. S5 is only read in this round.
            while (true)
            {
                Interrupts.Poll(c, m);
                uint oldU_27668 = c.S1;
                uint p0_28716 = c.S5;
                c.V0 = (uint)((int)p0_28716 >> (int)(oldU_27668 & 31u));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 21, (int)(oldU_27668 & 31u), c.V0, p0_28716);
                uint oldU_27680 = c.V0;
                c.V0 = oldU_27680 & 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0001), c.V0, oldU_27680);
                if (c.V0 == 0)
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                }
                else
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.At = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    uint p0_28748 = c.At;
                    uint p1_28748 = c.S2;
                    c.At = unchecked(p0_28748 + p1_28748);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, p0_28748, p1_28748);
                    c.V1 = mem.ReadU32(unchecked(c.At + 0x66BCu));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.At + 0x66BCu), c.V1);
                    c.V0 = mem.ReadU32(unchecked(c.S0 + 0x18u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 0x18u), c.V0);
                    uint oldU_27760 = c.V1;
                    // Example for this round: a table word of 0x30 at 0x800666BC + S2 is doubled
                    // to 0x60 before being added to the base word at 0x800730C8, and the sum is
                    // then masked to 12 bits.
                    c.V1 = oldU_27760 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, oldU_27760);
                    uint p0_27764 = c.V0;
                    uint p1_27764 = c.V1;
                    c.V0 = unchecked(p0_27764 + p1_27764);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, p0_27764, p1_27764);
                    uint oldU_27768 = c.V0;
                    c.V0 = unchecked((oldU_27768) & (uint)0xFFF);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0FFF), c.V0, oldU_27768);
                    mem.WriteU32(c.S0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                    c.At = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    uint p0_27779 = c.At;
                    uint p1_27779 = c.S2;
                    c.At = unchecked(p0_27779 + p1_27779);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, p0_27779, p1_27779);
                    c.V1 = mem.ReadU32(unchecked(c.At + 0x66C0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.At + 0x66C0u), c.V1);
                    c.V0 = mem.ReadU32(unchecked(c.S0 + 0x1Cu));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 0x1Cu), c.V0);
                    uint oldU_27843 = c.V1;
                    c.V1 = oldU_27843 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, oldU_27843);
                    uint p0_27847 = c.V0;
                    uint p1_27847 = c.V1;
                    c.V0 = unchecked(p0_27847 + p1_27847);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, p0_27847, p1_27847);
                    uint oldU_27851 = c.V0;
                    c.V0 = unchecked((oldU_27851) & (uint)0xFFF);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0FFF), c.V0, oldU_27851);
                    mem.WriteU32(unchecked(c.S0 + 0x4u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 0x4u), c.V0);
                    c.At = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    uint p0_27858 = c.At;
                    uint p1_27858 = c.S2;
                    c.At = unchecked(p0_27858 + p1_27858);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, p0_27858, p1_27858);
                    c.V0 = mem.ReadU32(unchecked(c.At + 0x66C4u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.At + 0x66C4u), c.V0);
                    c.V1 = mem.ReadU32(unchecked(c.S0 + 0x20u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.S0 + 0x20u), c.V1);
                    uint oldU_27930 = c.V0;
                    c.V0 = oldU_27930 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, oldU_27930);
                    uint p0_27934 = c.V1;
                    uint p1_27934 = c.V0;
                    c.V1 = unchecked(p0_27934 + p1_27934);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, p0_27934, p1_27934);
                    // Third target word: the base at S0+0x20 plus the doubled table word, again
                    // stored without the 12-bit mask.
                    mem.WriteU32(unchecked(c.S0 + 0x8u), c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.S0 + 0x8u), c.V1);
                    c.RA = 0x800319BCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The call sequence matches the first round: func_800311EC, func_80016D54 with
                    // the word at 0x80073108, then the func_80049044 test. On a zero result comes
                    // the func_80030E28 pair, which can jump to label_3560.
                    func_800311EC(c, m);
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A2 = mem.ReadU32(unchecked(c.S0 + 0x58u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, unchecked(c.S0 + 0x58u), c.A2);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.RA = 0x800319CCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D54(c, m);
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = 0x00000100u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0x00000100u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 0x800319DCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80049044(c, m);
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        c.RA = 0x800319ECu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80030E28(c, m);
                        if (c.V0 == 0)
                        {
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        }
                        else
                        {
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                            c.RA = 0x800319FCu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80030E28(c, m);
                            if (c.V0 != 0)
                            {
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                goto label_3560;
                            }
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        }
                    }
                }
                uint oldU_28132 = c.S1;
                c.S1 = unchecked(c.S1 + 0x1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x0001), c.S1, oldU_28132);
                uint oldU_28136 = c.S1;
                c.V0 = ((int)c.S1 < 5) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)0x0005), c.V0, oldU_28136);
                if (c.V0 == 0) break;
                uint oldU_28144 = c.S2;
                c.S2 = unchecked(c.S2 + 0x18u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x0018), c.S2, oldU_28144);
            }
            uint oldU_28166 = c.S2;
            c.S2 = unchecked(c.S2 + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x0018), c.S2, oldU_28166);
            if (c.S5 == 0)
            {
                c.S1 = 0x00000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                goto label_3A80;
            }
            c.S1 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint oldU_28154 = c.S0;
            c.S0 = unchecked(c.S0 + 0x30B0u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x30B0), c.S0, oldU_28154);
            uint oldU_28290 = c.S0;
            c.S3 = unchecked(c.S0 - 0x44u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 16, unchecked((short)0xFFBC), c.S3, oldU_28290);
            uint oldU_28294 = c.SP;
            c.S4 = unchecked(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, unchecked((short)0x0020), c.S4, oldU_28294);
            c.S2 = 0x00000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // Third round: the same as the second, with the same S5 mask, but each table word is
            // shifted left by two, so the offsets are four times those of the first round.
            while (true)
            {
                Interrupts.Poll(c, m);
                uint oldU_28304 = c.S1;
                uint p0_29533 = c.S5;
                c.V0 = (uint)((int)p0_29533 >> (int)(oldU_28304 & 31u));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 21, (int)(oldU_28304 & 31u), c.V0, p0_29533);
                uint oldU_28316 = c.V0;
                c.V0 = oldU_28316 & 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0001), c.V0, oldU_28316);
                if (c.V0 == 0)
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                }
                else
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.At = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    uint p0_29565 = c.At;
                    uint p1_29565 = c.S2;
                    c.At = unchecked(p0_29565 + p1_29565);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, p0_29565, p1_29565);
                    c.V1 = mem.ReadU32(unchecked(c.At + 0x66BCu));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.At + 0x66BCu), c.V1);
                    c.V0 = mem.ReadU32(unchecked(c.S0 + 0x18u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 0x18u), c.V0);
                    uint oldU_28396 = c.V1;
                    // Left shift by two: a table word of 0x30 adds 0xC0 in this round. The first
                    // two sums are still masked to 12 bits and the third is not.
                    c.V1 = oldU_28396 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, oldU_28396);
                    uint p0_28400 = c.V0;
                    uint p1_28400 = c.V1;
                    c.V0 = unchecked(p0_28400 + p1_28400);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, p0_28400, p1_28400);
                    uint oldU_28404 = c.V0;
                    c.V0 = unchecked((oldU_28404) & (uint)0xFFF);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0FFF), c.V0, oldU_28404);
                    mem.WriteU32(c.S0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                    c.At = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    uint p0_28415 = c.At;
                    uint p1_28415 = c.S2;
                    c.At = unchecked(p0_28415 + p1_28415);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, p0_28415, p1_28415);
                    c.V1 = mem.ReadU32(unchecked(c.At + 0x66C0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.At + 0x66C0u), c.V1);
                    c.V0 = mem.ReadU32(unchecked(c.S0 + 0x1Cu));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 0x1Cu), c.V0);
                    uint oldU_28480 = c.V1;
                    c.V1 = oldU_28480 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, oldU_28480);
                    uint p0_28484 = c.V0;
                    uint p1_28484 = c.V1;
                    c.V0 = unchecked(p0_28484 + p1_28484);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, p0_28484, p1_28484);
                    uint oldU_28488 = c.V0;
                    c.V0 = unchecked((oldU_28488) & (uint)0xFFF);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0FFF), c.V0, oldU_28488);
                    mem.WriteU32(unchecked(c.S0 + 0x4u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 0x4u), c.V0);
                    c.At = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    uint p0_28495 = c.At;
                    uint p1_28495 = c.S2;
                    c.At = unchecked(p0_28495 + p1_28495);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, p0_28495, p1_28495);
                    c.V0 = mem.ReadU32(unchecked(c.At + 0x66C4u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.At + 0x66C4u), c.V0);
                    c.V1 = mem.ReadU32(unchecked(c.S0 + 0x20u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.S0 + 0x20u), c.V1);
                    uint oldU_28551 = c.V0;
                    c.V0 = oldU_28551 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, oldU_28551);
                    uint p0_28555 = c.V1;
                    uint p1_28555 = c.V0;
                    c.V1 = unchecked(p0_28555 + p1_28555);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, p0_28555, p1_28555);
                    mem.WriteU32(unchecked(c.S0 + 0x8u), c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.S0 + 0x8u), c.V1);
                    c.RA = 0x80031AA0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800311EC(c, m);
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A2 = mem.ReadU32(unchecked(c.S0 + 0x58u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, unchecked(c.S0 + 0x58u), c.A2);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.RA = 0x80031AB0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016D54(c, m);
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = 0x00000100u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0x00000100u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 0x80031AC0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80049044(c, m);
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        c.RA = 0x80031AD0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80030E28(c, m);
                        if (c.V0 == 0)
                        {
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        }
                        else
                        {
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                            c.RA = 0x80031AE0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80030E28(c, m);
                            if (c.V0 != 0)
                            {
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                goto label_3560;
                            }
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        }
                    }
                }
                uint oldU_28834 = c.S1;
                c.S1 = unchecked(c.S1 + 0x1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x0001), c.S1, oldU_28834);
                uint oldU_28838 = c.S1;
                c.V0 = ((int)c.S1 < 5) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)0x0005), c.V0, oldU_28838);
                if (c.V0 == 0) break;
                uint oldU_28846 = c.S2;
                c.S2 = unchecked(c.S2 + 0x18u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x0018), c.S2, oldU_28846);
            }
            uint oldU_28868 = c.S2;
            c.S2 = unchecked(c.S2 + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x0018), c.S2, oldU_28868);
            // When no entry in any round reaches label_3560, the method exits with the target
            // words from the last entry tried and without writing back the SP+0x30 copy.
            goto label_3A80;
// Passing path. The countdown word at 0x800730FC is read, and GP+0x664 is set to 1 (V0 carried
// from the jump). A nonzero countdown is lowered by 1 at once unless the word at 0x80073090 is 0
// or 0x80000009. In those two cases it is lowered only when the word at 0x80073120, the stored
// func_80030EF0 result, is nonzero.
label_34B0:
            c.A0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(unchecked(c.A0 + 0x30FCu));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 + 0x30FCu), c.A0);
            mem.WriteU32(unchecked(c.GP + 0x664u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.GP + 0x664u), c.V0);
            // A countdown of 0 skips all of this and goes straight to the sign test of 0x80073090
            // at label_34D0.
            if (c.A0 != 0)
            {
                c.V1 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // 0x80073090 is read here only when the countdown is nonzero. Its value chooses
                // between the direct decrement and the test of 0x80073120.
                c.V1 = mem.ReadU32(unchecked(c.V1 + 0x3090u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 + 0x3090u), c.V1);
                if (c.V1 == 0)
                {
                    c.V0 = 0x80000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint oldU_29006 = c.V0;
                    // V0 = 0x80000000 | 9 = 0x80000009 is the only nonzero value of 0x80073090
                    // that takes the same route as zero.
                    c.V0 = c.V0 | 0x9u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x0009), c.V0, oldU_29006);
                    // Example: a countdown of 3 with 0x80073090 holding 7 stores 2 directly
                    // through label_350C. With 0x80073090 holding 0 and 0x80073120 holding 0, the
                    // countdown stays 3.
                    if (c.V1 != c.V0)
                    {
                        uint oldU_29026 = c.A0;
                        c.V0 = unchecked(oldU_29026 - 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)0xFFFF), c.V0, oldU_29026);
                        goto label_350C;
                    }
                    uint oldU_29034 = c.A0;
                    c.V0 = unchecked(oldU_29034 - 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)0xFFFF), c.V0, oldU_29034);
                }
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(unchecked(c.V0 + 0x3120u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 0x3120u), c.V0);
                // On this route the countdown is reloaded from 0x800730FC instead of reusing A0.
                // Nothing between the two loads writes that word, so both give the same starting
                // value.
                if (c.V0 == 0) goto label_34D0;
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(unchecked(c.V0 + 0x30FCu));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 0x30FCu), c.V0);
                uint oldU_29281 = c.V0;
                c.V0 = unchecked(c.V0 - 0x1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, oldU_29281);
label_350C:
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // Both decrement routes meet here and store V0 back to 0x800730FC. For example, a
                // countdown of 1 becomes 0, after which this block leaves it alone on later calls.
                mem.WriteU32(unchecked(c.At + 0x30FCu), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.At + 0x30FCu), c.V0);
            }
// When the word at 0x80073090 is negative as a signed value, the range checks are skipped and the
// counter at 0x80073100 is reset to 0.
label_34D0:
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(unchecked(c.V0 + 0x3090u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 0x3090u), c.V0);
            if (((int)c.V0) >= 0)
            {
                c.A1 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint oldU_29072 = c.A1;
                c.A1 = unchecked(c.A1 + 0x4CC0u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x4CC0), c.A1, oldU_29072);
                uint oldU_29088 = c.SP;
                c.A0 = unchecked(c.SP + 0x20u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x0020), c.A0, oldU_29088);
                c.RA = 0x80031B84u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // After func_800170A0 is called with SP+0x20 and 0x80074CC0, the first word of the
                // buffer must be in 33..479. The check is one unsigned compare after subtracting
                // the lower bound. Example: 20 - 33 wraps to 0xFFFFFFF3, which is not below 0x1BF,
                // so it fails; 479 - 33 = 446 = 0x1BE passes.
                func_800170A0(c, m);
                c.V0 = mem.ReadU32(unchecked(c.SP + 0x20u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 0x20u), c.V0);
                uint oldU_29101 = c.V0;
                c.V0 = unchecked(c.V0 - 0x21u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFDF), c.V0, oldU_29101);
                uint oldU_29113 = c.V0;
                c.V0 = ((c.V0) < (uint)0x1BF) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x01BF), c.V0, oldU_29113);
                if (c.V0 == 0) goto label_3A68;
                c.V0 = mem.ReadU32(unchecked(c.SP + 0x24u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 0x24u), c.V0);
                uint oldU_29141 = c.V0;
                c.V0 = unchecked(c.V0 - 0x19u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFE7), c.V0, oldU_29141);
                uint oldU_29153 = c.V0;
                // Second word range: (y - 25), tested unsigned, must be below 0xBF (191), which
                // accepts 25..215. Example: 215 - 25 = 190 passes, while 216 gives 191 and fails.
                c.V0 = ((c.V0) < (uint)0xBF) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x00BF), c.V0, oldU_29153);
                // Even with both words in range, a set S6 (first func_800167F8 result of at least
                // 8193) sends control to the increment at label_3A68 instead of the reset.
                if (c.V0 == 0 || c.S6 != 0)
                    goto label_3A68;
            }
            // Reset: the counter at 0x80073100 goes to 0, so it has to climb back to 31 through
            // later increments before the five-entry loop runs again.
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(unchecked(c.At + 0x3100u), 0x00000000u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.At + 0x3100u), 0x00000000u);
            goto label_3A80;
// Reached when an entry passes all three checks. The word at S0+0x4C (0x800730FC, the countdown
// read by the passing path) is set to 5, and func_80030EF0 is called with the record in A0. The
// block at 0x800730B0..0x800730DC is then rewritten from the base words and the stack copy.
label_3560:
            c.V0 = 0x00000005u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(unchecked(c.S0 + 0x4Cu), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 0x4Cu), c.V0);
            c.RA = 0x80031BD8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80030EF0(c, m);
            c.V0 = mem.ReadU32(unchecked(c.S0 + 0x18u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 0x18u), c.V0);
            c.V1 = mem.ReadU32(unchecked(c.S0 + 0x1Cu));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.S0 + 0x1Cu), c.V1);
            c.A0 = mem.ReadU32(unchecked(c.S0 + 0x20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.S0 + 0x20u), c.A0);
            // The base words are read from 0x800730C8..0x800730D0 before the saved copy overwrites
            // them. So 0x800730B0..0x800730B8 receive the block's current values, not the values
            // copied at the start of the probe rounds.
            mem.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            mem.WriteU32(unchecked(c.S0 + 0x4u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.S0 + 0x4u), c.V1);
            mem.WriteU32(unchecked(c.S0 + 0x8u), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.S0 + 0x8u), c.A0);
            c.V0 = mem.ReadU32(unchecked(c.SP + 0x30u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 0x30u), c.V0);
            c.V1 = mem.ReadU32(unchecked(c.SP + 0x34u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP + 0x34u), c.V1);
            c.A0 = mem.ReadU32(unchecked(c.SP + 0x38u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.SP + 0x38u), c.A0);
            c.A1 = mem.ReadU32(unchecked(c.SP + 0x3Cu));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.SP + 0x3Cu), c.A1);
            // The six words saved at SP+0x30..0x44 go back to 0x800730C8..0x800730DC, undoing any
            // change made to that block since the copy.
            mem.WriteU32(unchecked(c.S0 + 0x18u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 0x18u), c.V0);
            mem.WriteU32(unchecked(c.S0 + 0x1Cu), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.S0 + 0x1Cu), c.V1);
            mem.WriteU32(unchecked(c.S0 + 0x20u), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.S0 + 0x20u), c.A0);
            mem.WriteU32(unchecked(c.S0 + 0x24u), c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, unchecked(c.S0 + 0x24u), c.A1);
            c.V0 = mem.ReadU32(unchecked(c.SP + 0x40u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 0x40u), c.V0);
            c.V1 = mem.ReadU32(unchecked(c.SP + 0x44u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.SP + 0x44u), c.V1);
            mem.WriteU32(unchecked(c.S0 + 0x28u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 0x28u), c.V0);
            mem.WriteU32(unchecked(c.S0 + 0x2Cu), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.S0 + 0x2Cu), c.V1);
            goto label_3A80;
// Counter path: the word at 0x80073100 is incremented in place, with V1 holding its address for
// both the load and the store.
label_3A68:
            c.V1 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint oldU_30420 = c.V1;
            c.V1 = unchecked(c.V1 + 0x3100u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x3100), c.V1, oldU_30420);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            uint oldU_30428 = c.V0;
            c.V0 = unchecked(c.V0 + 0x1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0001), c.V0, oldU_30428);
            mem.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
// Common exit. RA and S0–S6 are reloaded from the prologue's slots, and SP is raised by 0x68 to
// drop the frame. No result value is set here, so V0 is whatever the last executed step left in
// it.
label_3A80:
            c.RA = mem.ReadU32(unchecked(c.SP + 0x64u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 0x64u), c.RA);
            c.S6 = mem.ReadU32(unchecked(c.SP + 0x60u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, unchecked(c.SP + 0x60u), c.S6);
            c.S5 = mem.ReadU32(unchecked(c.SP + 0x5Cu));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, unchecked(c.SP + 0x5Cu), c.S5);
            c.S4 = mem.ReadU32(unchecked(c.SP + 0x58u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 0x58u), c.S4);
            c.S3 = mem.ReadU32(unchecked(c.SP + 0x54u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 0x54u), c.S3);
            c.S2 = mem.ReadU32(unchecked(c.SP + 0x50u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 0x50u), c.S2);
            c.S1 = mem.ReadU32(unchecked(c.SP + 0x4Cu));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 0x4Cu), c.S1);
            c.S0 = mem.ReadU32(unchecked(c.SP + 0x48u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 0x48u), c.S0);
            uint oldSp_30570 = c.SP;
            c.SP = unchecked(c.SP + 0x68u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0068), c.SP, oldSp_30570);
        }
    }
}
