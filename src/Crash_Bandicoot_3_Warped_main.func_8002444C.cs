/*
 * Runs one translated MIPS routine over the CPU context and memory, with the first argument kept
 * in S1 and the second in S2 for the whole call. It copies three words from a global block into a
 * stack vector and passes it to func_8002616C, whose signed result picks one of three paths. On a
 * positive or negative result, func_80026464 and then func_80025CE8 turn the vector into a new
 * three-word value; on zero, the global words are used as they stand. The chosen triple goes to
 * func_800215E8, and then func_80024590 and func_80025188 each get the first argument. The
 * 104-byte frame holds the argument buffers and the saved S0, S1, S2 and RA, which are restored
 * before return.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002444C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Holds a register's value from before an update so each Pgxp call can link the new
            // value to its source.
            uint prev;

            prev = c.SP;
            // Frame layout: SP+16 and SP+20 are the fifth and sixth outgoing argument slots,
            // SP+24..32 and SP+56..64 are three-word buffers, SP+72, SP+76 and SP+80 are
            // single-word outputs, and SP+88..100 hold the saved registers.
            c.SP = c.SP - 104u;
            // When precision tracking is on, each Pgxp call repeats the operation just above it,
            // using MIPS register numbers, so tracked values follow the same moves (29 is SP, 17
            // is S1, 31 is RA).
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-104), c.SP, prev);

            mem.WriteU32(c.SP + 92u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92u, c.S1);

            // S1 keeps the first argument across every later call, because A0 is overwritten to
            // build the arguments for each callee.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);

            mem.WriteU32(c.SP + 96u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96u, c.S2);

            // S2 keeps the second argument; later it only decides the A3 value passed to
            // func_80025CE8.
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);

            prev = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, prev);

            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);

            prev = c.SP;
            c.A2 = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)72, c.A2, prev);

            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            mem.WriteU32(c.SP + 88u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88u, c.S0);

            prev = c.V0;
            // S0 becomes 0x80060000 + 23696 = 0x80065C90, the base of the global block whose words
            // at +204, +212 and +224 are read here and again on the zero path.
            c.S0 = c.V0 + 23696u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)23696, c.S0, prev);

            mem.WriteU32(c.SP + 100u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100u, c.RA);

            c.V0 = mem.ReadU32(c.S0 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 204u, c.V0);

            c.V1 = mem.ReadU32(c.S0 + 212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 212u, c.V1);

            c.T0 = mem.ReadU32(c.S0 + 224u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 224u, c.T0);

            prev = c.SP;
            c.A3 = c.SP + 76u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)76, c.A3, prev);

            // The three global words fill SP+24..32, and that vector is the first argument of
            // every helper call below.
            mem.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);

            prev = c.SP;
            c.V0 = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)80, c.V0, prev);

            mem.WriteU32(c.SP + 28u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 28u, c.V1);

            mem.WriteU32(c.SP + 32u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 32u, c.T0);

            // The fifth argument of func_8002616C goes on the stack and is the address SP+80, so
            // all three of its outputs (SP+72, SP+76, SP+80) land in this frame.
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);

            // RA is set to the address a MIPS jal would leave before each call, so a callee that
            // saves or reads RA sees the expected value.
            c.RA = 0x800244A4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8002616C(c, m);

            // Signed test: a result read as a positive int takes this path; negative and zero
            // results go to the else branch.
            if ((int)c.V0 > 0)
            {
                prev = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, prev);

                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);

                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);

                // The positive path passes the word from SP+76 as the third argument; the negative
                // path uses the word from SP+72 instead.
                c.A2 = mem.ReadU32(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 76u, c.A2);

                c.V1 = mem.ReadU32(c.SP + 80u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 80u, c.V1);

                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // Fifth stack argument is the word func_8002616C wrote to SP+80, and the sixth is
                // 1.
                mem.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);

                mem.WriteU32(c.SP + 16u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);

                c.RA = 0x800244CCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80026464(c, m);

                // A3 is -1 (0xFFFFFFFF) unless S2 is nonzero, in which case it becomes 256.
                c.A3 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);

                prev = c.SP;
                c.A2 = c.SP + 56u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, prev);

                if (c.S2 != 0u)
                {
                    c.A3 = 256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                }

                prev = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, prev);

                // The result of func_80026464 goes to func_80025CE8 as its second argument, and
                // SP+56 receives its three-word output.
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);

                c.RA = 0x800244E8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80025CE8(c, m);

                // The three words written at SP+56..64 become A0..A2 for func_800215E8 after the
                // branch.
                c.A0 = mem.ReadU32(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 56u, c.A0);

                c.A1 = mem.ReadU32(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 60u, c.A1);

                c.A2 = mem.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 64u, c.A2);
            }
            else
            {
                prev = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, prev);

                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);

                // V0 still holds the result of func_8002616C here, since no call happens between
                // the first test and this one.
                if ((int)c.V0 < 0)
                {
                    prev = c.SP;
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, prev);

                    c.A3 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);

                    c.A2 = mem.ReadU32(c.SP + 72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 72u, c.A2);

                    c.V1 = mem.ReadU32(c.SP + 80u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 80u, c.V1);

                    // V0 is copied from A3, so the sixth stack argument is 1, the same as on the
                    // positive path.
                    c.V0 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);

                    mem.WriteU32(c.SP + 20u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);

                    mem.WriteU32(c.SP + 16u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);

                    c.RA = 0x80024524u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80026464(c, m);

                    c.A3 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);

                    prev = c.SP;
                    c.A2 = c.SP + 56u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, prev);

                    if (c.S2 != 0u)
                    {
                        c.A3 = 256u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    }

                    prev = c.SP;
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, prev);

                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);

                    c.RA = 0x80024540u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80025CE8(c, m);

                    c.A0 = mem.ReadU32(c.SP + 56u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 56u, c.A0);

                    c.A1 = mem.ReadU32(c.SP + 60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 60u, c.A1);

                    c.A2 = mem.ReadU32(c.SP + 64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 64u, c.A2);
                }
                else
                {
                    // A zero result skips both helper calls and passes the unchanged global words
                    // straight to func_800215E8.
                    c.A0 = mem.ReadU32(c.S0 + 204u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 204u, c.A0);

                    c.A1 = mem.ReadU32(c.S0 + 212u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 212u, c.A1);

                    c.A2 = mem.ReadU32(c.S0 + 224u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 224u, c.A2);
                }
            }

            // Every path reaches here with A0..A2 holding a three-word value; A3 is cleared as the
            // fourth argument.
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);

            c.RA = 0x80024568u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800215E8(c, m);

            // Both later calls get the first argument again from S1, because the earlier calls may
            // have changed A0.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

            c.RA = 0x80024570u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80024590(c, m);

            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

            c.RA = 0x80024578u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80025188(c, m);

            // Epilogue restores RA and the callee-saved S0..S2 from the frame, and then releases
            // all 104 bytes so the caller gets back its stack pointer.
            c.RA = mem.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100u, c.RA);

            c.S2 = mem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96u, c.S2);

            c.S1 = mem.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92u, c.S1);

            c.S0 = mem.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88u, c.S0);

            prev = c.SP;
            c.SP = c.SP + 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, prev);
        }
    }
}
