/*
 * Updates one three-word record inside the structure whose address arrives in A0, steered by bit
 * fields of the packed control word in A1. Bits 12-14 pick a source record at A0+96+12*n. Bits
 * 18-20 pick one of up to seven handlers through a jump table at 0x80010848. Bits 15-17 pick the
 * record that receives the handler's result. Each inline handler copies the record at A0+96 to
 * stack scratch space, passes its address to callees that adjust or fill it, and stores a callee's
 * return value at A0+212; three of them may also write another three-word record to a destination
 * chosen from the low 12 bits of A1. Arguments, results and saved registers all live in the
 * emulated CPU context and in guest memory, and each step is mirrored into PGXP tracking when that
 * is enabled.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037300(CpuContext c, IMemory m)
    {
        // The cast gives direct ReadU32/WriteU32 access to guest memory. It throws
        // InvalidCastException if an IMemory of another type is passed in.
        PSMemory ms = (PSMemory)m;
        // Opens a 128-byte frame on the guest stack. Offsets 112, 116, 120 and 124 hold the saved
        // S0, S1, S2 and RA. Offsets 16 through 104 are scratch space for three-word records that
        // are passed to callees by address.
        uint _old_sp = c.SP;
        c.SP = unchecked(c.SP - 128u);
        // Each Pgxp line reports the operation just done to PGXP tracking. MIPS registers are
        // named by number: 29 SP, 16-18 S0-S2, 2 V0, 3 V1, 4-7 A0-A3, 8-10 T0-T2, 31 RA. The new
        // value is passed, plus the previous one where it was overwritten. Guest registers and
        // memory end up the same whether tracking is on or off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-128)), c.SP, _old_sp);
        // S0 is saved before it is reused. It is callee-saved, so the caller expects it back
        // unchanged after the epilogue.
        ms.WriteU32(unchecked(c.SP + 112u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 112u), c.S0);
        // S0 keeps the structure pointer for the whole function, because A0 is reloaded with other
        // arguments before most calls.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ms.WriteU32(unchecked(c.SP + 116u), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 116u), c.S1);
        // S1 keeps the packed control word. Every later field extraction reads S1 rather than A1,
        // because A1 and the V registers are overwritten by the calls made here.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        uint _old_a1_117 = c.S1;
        // First argument set for func_80035538: the low 12 bits of the control word (0..4095) in
        // A1 and zero in A2. A0 still holds the structure pointer from the caller.
        c.A1 = unchecked(c.S1 & 4095u);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 17, unchecked((ushort)4095), c.A1, _old_a1_117);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        uint _old_v1_119 = c.S1;
        // Computes the byte offset 96 + 12*n, where n is bits 12-14 (0..7). Shifting left by 1 and
        // adding n gives n*3, and the later shift by 2 makes n*12. For n = 5: 5<<1 = 10, plus 5 is
        // 15, <<2 is 60, plus 96 is 156.
        c.V1 = unchecked(c.S1 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 17, 12, c.V1, _old_v1_119);
        uint _old_v1_122 = c.V1;
        c.V1 = unchecked(c.V1 & 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)7), c.V1, _old_v1_122);
        uint _old_v1_124 = c.V1;
        c.V0 = unchecked(c.V1 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _old_v1_124);
        uint _old_a5 = c.V1;
        uint _old_v1_125 = c.V0;
        c.V0 = unchecked(_old_v1_125 + _old_a5);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _old_v1_125, _old_a5);
        uint _old_v0_129 = c.V0;
        c.V0 = unchecked(c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old_v0_129);
        uint _old_v0_131 = c.V0;
        c.V0 = unchecked(c.V0 + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)96), c.V0, _old_v0_131);
        // S2 and RA are saved here, before S2 is overwritten and before the call replaces RA.
        ms.WriteU32(unchecked(c.SP + 120u), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 120u), c.S2);
        ms.WriteU32(unchecked(c.SP + 124u), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 124u), c.RA);
        uint _old_a0_136 = c.S0;
        uint _old_v0_135 = c.V0;
        // S2 points at the record selected by bits 12-14, which ranges from S0+96 for n=0 to
        // S0+180 for n=7. S2 is callee-saved, so the pointer survives the call below. Only the
        // first inline handler reads it.
        c.S2 = unchecked(_old_a0_136 + _old_v0_135);
        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 16, 2, c.S2, _old_a0_136, _old_v0_135);
        // RA gets the guest address just past this call site, as a jal would set it. This keeps
        // callees that save or compare RA consistent with guest execution.
        c.RA = 2147709764u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with A0 = structure, A1 = low 12 bits and A2 = 0. Its return value is not read
        // here: V0 is overwritten on the next line.
        func_80035538(c, m);
        uint _old_v0_140 = c.S1;
        // Handler index = bits 18-20 (0..7). The unsigned "less than 7" test lets 0..6 reach the
        // jump table. Index 7 goes straight to the epilogue.
        c.V0 = unchecked(c.S1 >> 18);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 17, 18, c.V0, _old_v0_140);
        uint _old_v0_142 = c.V0;
        c.V1 = unchecked(c.V0 & 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, unchecked((ushort)7), c.V1, _old_v0_142);
        uint _old_v1_143 = c.V1;
        c.V0 = (c.V1 < 7u ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)7), c.V0, _old_v1_143);
        if (c.V0 == 0u)
        {
            // Index 7 does nothing except load V0, so the function returns with V0 = 0x80010000.
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _old_v0_151 = c.V0;
            // Forms the table entry address 0x80010848 + 4*index and loads a code address from it.
            // For example, index 3 reads the word at 0x80010854.
            c.V0 = unchecked(c.V0 + 2120u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)2120), c.V0, _old_v0_151);
            uint _old_v1_154 = c.V1;
            c.V1 = unchecked(c.V1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _old_v1_154);
            uint _old_v1_155 = c.V1;
            uint _old_v0_153 = c.V0;
            c.V1 = unchecked(_old_v1_155 + _old_v0_153);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _old_v1_155, _old_v0_153);
            c.V0 = ms.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // Branches on the loaded target address, not on the index. The four addresses listed
            // are run inline. Any other table entry is handed to the dispatcher.
            switch (c.V0)
            {
                // First inline handler. It halves a signed value taken through the pointer at S0+8
                // and adds it to the second word of a copy of the S0+96 record. It passes that
                // copy and the bits 12-14 record to func_800296F8, then writes the copy back to
                // the record chosen by bits 15-17.
                case 0x80037374u:
                {
                    // Copies the three words at S0+96..104 to SP+16..24. The callee then works on
                    // a stack copy, which is written back only at the end of this case.
                    c.T0 = ms.ReadU32(unchecked(c.S0 + 96u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.S0 + 96u), c.T0);
                    c.T1 = ms.ReadU32(unchecked(c.S0 + 100u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.S0 + 100u), c.T1);
                    c.T2 = ms.ReadU32(unchecked(c.S0 + 104u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.S0 + 104u), c.T2);
                    ms.WriteU32(unchecked(c.SP + 16u), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.SP + 16u), c.T0);
                    ms.WriteU32(unchecked(c.SP + 20u), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.SP + 20u), c.T1);
                    ms.WriteU32(unchecked(c.SP + 24u), c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.SP + 24u), c.T2);
                    // Copies the record selected by bits 12-14 (through S2) to SP+32..40. This
                    // copy is what later goes to the destination chosen from the low 12 bits.
                    c.T0 = ms.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2, c.T0);
                    c.T1 = ms.ReadU32(unchecked(c.S2 + 4u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.S2 + 4u), c.T1);
                    c.T2 = ms.ReadU32(unchecked(c.S2 + 8u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.S2 + 8u), c.T2);
                    ms.WriteU32(unchecked(c.SP + 32u), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.SP + 32u), c.T0);
                    ms.WriteU32(unchecked(c.SP + 36u), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.SP + 36u), c.T1);
                    ms.WriteU32(unchecked(c.SP + 40u), c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.SP + 40u), c.T2);
                    // Follows the pointer stored at S0+8 and reads the word at offset 64 of the
                    // structure it points to.
                    c.V0 = ms.ReadU32(unchecked(c.S0 + 8u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 8u), c.V0);
                    uint _old_sp_168 = c.SP;
                    c.A0 = unchecked(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _old_sp_168);
                    c.V1 = ms.ReadU32(unchecked(c.V0 + 64u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V0 + 64u), c.V1);
                    uint _old_sp_169 = c.SP;
                    c.A1 = unchecked(c.SP + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, _old_sp_169);
                    uint _old_v1_171 = c.V1;
                    // Adding the sign bit before the arithmetic shift divides by 2, rounding
                    // toward zero. For 7: (7+0)>>1 = 3. For -7: (-7+1)>>1 = -3, whereas a plain
                    // shift would give -4.
                    c.V0 = unchecked(c.V1 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, _old_v1_171);
                    uint _old_v0_174 = c.V0;
                    uint _old_v1_173 = c.V1;
                    c.V1 = unchecked(_old_v1_173 + _old_v0_174);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _old_v1_173, _old_v0_174);
                    // The halved value is added to the second word of the stack copy (SP+20), then
                    // stored back so func_800296F8 sees the adjusted record.
                    c.V0 = ms.ReadU32(unchecked(c.SP + 20u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 20u), c.V0);
                    uint _old_v1_177 = c.V1;
                    c.V1 = unchecked((uint)((int)c.V1 >> 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, _old_v1_177);
                    uint _old_v1_179 = c.V1;
                    uint _old_v0_178 = c.V0;
                    c.V0 = unchecked(_old_v0_178 + _old_v1_179);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _old_v0_178, _old_v1_179);
                    ms.WriteU32(unchecked(c.SP + 20u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP + 20u), c.V0);
                    c.RA = 2147709904u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Called with A0 = SP+16 (the adjusted copy) and A1 = SP+32 (the bits 12-14
                    // copy). Both are addresses in this frame.
                    func_800296F8(c, m);
                    uint _old_v0_184 = c.S1;
                    // A1 is recomputed from S1 because the call may have changed it. This masked
                    // low-12-bit value drives the destination choice below.
                    c.A1 = unchecked(c.S1 & 4095u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 17, unchecked((ushort)4095), c.A1, _old_v0_184);
                    // The callee's return value is stored at S0+212 regardless of which
                    // destination branch follows.
                    ms.WriteU32(unchecked(c.S0 + 212u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 212u), c.V0);
                    c.V0 = 3040u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A masked value of 3040 skips the record copy to a destination. The V1 set in
                    // that branch is replaced by the later bits 15-17 computation.
                    if (c.A1 == c.V0)
                    {
                        uint _old_s1_400 = c.S1;
                        c.V1 = unchecked(c.S1 & 3584u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, unchecked((ushort)3584), c.V1, _old_s1_400);
                    }
                    else
                    {
                        uint _old_s1_401 = c.S1;
                        c.V1 = unchecked(c.S1 & 3584u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, unchecked((ushort)3584), c.V1, _old_s1_401);
                        c.V0 = 3584u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // If bits 9-11 are not all set (the AND with 3584 differs from 3584), the
                        // destination comes from func_80035410. It is called with A0 = S0 and A1
                        // still holding the masked low 12 bits. Its V0 result becomes the
                        // destination address in V1, and the 3615 loaded into V0 just before is
                        // overwritten by that result.
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 3615u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 2147709992u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80035410(c, m);
                            c.V1 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                        }
                        else
                        {
                            c.V0 = 3615u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // With bits 9-11 set, a masked value other than 3615 addresses a word
                            // array at S0+64 indexed by bits 0-8. For example, 0xE05 gives S0 + 64
                            // + 5*4 = S0+84.
                            if (c.A1 != c.V0)
                            {
                                uint _old_s1_402 = c.S1;
                                c.V0 = unchecked(c.S1 & 511u);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, unchecked((ushort)511), c.V0, _old_s1_402);
                                uint _old_v0_403 = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old_v0_403);
                                uint _old_v0_404 = c.V0;
                                c.V0 = unchecked(c.V0 + 64u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)64), c.V0, _old_v0_404);
                                uint _old_s0_405 = c.S0;
                                uint _old_v0_406 = c.V0;
                                c.V1 = unchecked(_old_s0_405 + _old_v0_406);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 2, c.V1, _old_s0_405, _old_v0_406);
                            }
                            else
                            {
                                // For 3615, bits 0-8 equal 31, which would address S0+188.
                                // Instead, the word stored at S0+188 is used as the destination
                                // address, and that stored word is then advanced by 4.
                                uint _old_s1_407 = c.S1;
                                c.V0 = unchecked(c.S1 & 511u);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, unchecked((ushort)511), c.V0, _old_s1_407);
                                c.V0 = ms.ReadU32(unchecked(c.S0 + 188u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 188u), c.V0);
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                                uint _old_v0_408 = c.V0;
                                c.V0 = unchecked(c.V0 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, _old_v0_408);
                                ms.WriteU32(unchecked(c.S0 + 188u), c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 188u), c.V0);
                            }
                        }
                        // Writes the bits 12-14 copy (SP+32..40) as three words at the destination
                        // chosen above, starting at V1.
                        c.T0 = ms.ReadU32(unchecked(c.SP + 32u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.SP + 32u), c.T0);
                        c.T1 = ms.ReadU32(unchecked(c.SP + 36u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.SP + 36u), c.T1);
                        c.T2 = ms.ReadU32(unchecked(c.SP + 40u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.SP + 40u), c.T2);
                        ms.WriteU32(c.V1, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1, c.T0);
                        ms.WriteU32(unchecked(c.V1 + 4u), c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.V1 + 4u), c.T1);
                        ms.WriteU32(unchecked(c.V1 + 8u), c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.V1 + 8u), c.T2);
                    }
                    // Destination for the adjusted copy is S0 + 12*m + 96, with m = bits 15-17,
                    // using the same 3*4 shift-and-add as the prologue. For m = 2: 2*12 = 24, so
                    // the words land at S0+120..128.
                    uint _old_s1_409 = c.S1;
                    c.V1 = unchecked(c.S1 >> 15);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 17, 15, c.V1, _old_s1_409);
                    uint _old_v1_410 = c.V1;
                    c.V1 = unchecked(c.V1 & 7u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)7), c.V1, _old_v1_410);
                    uint _old_v1_411 = c.V1;
                    c.V0 = unchecked(c.V1 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _old_v1_411);
                    uint _old_v0_412 = c.V0;
                    uint _old_v1_413 = c.V1;
                    c.V0 = unchecked(_old_v0_412 + _old_v1_413);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _old_v0_412, _old_v1_413);
                    uint _old_v0_414 = c.V0;
                    c.V0 = unchecked(c.V0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old_v0_414);
                    uint _old_v0_415 = c.V0;
                    uint _old_s0_416 = c.S0;
                    c.V0 = unchecked(_old_v0_415 + _old_s0_416);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, _old_v0_415, _old_s0_416);
                    c.T0 = ms.ReadU32(unchecked(c.SP + 16u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.SP + 16u), c.T0);
                    c.T1 = ms.ReadU32(unchecked(c.SP + 20u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.SP + 20u), c.T1);
                    c.T2 = ms.ReadU32(unchecked(c.SP + 24u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.SP + 24u), c.T2);
                    ms.WriteU32(unchecked(c.V0 + 96u), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.V0 + 96u), c.T0);
                    ms.WriteU32(unchecked(c.V0 + 100u), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.V0 + 100u), c.T1);
                    ms.WriteU32(unchecked(c.V0 + 104u), c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.V0 + 104u), c.T2);
                    // Leaving the switch falls through to the shared epilogue.
                    break;
                }
                // Second inline handler. It makes two copies of the S0+96 record. It may call
                // func_80029E40 on the first copy and always calls func_80029C1C on the second. It
                // stores that call's return value and writes the second copy back to the record
                // chosen by bits 15-17.
                case 0x8003747Cu:
                {
                    // Loads a global word from 0x80060A90 to compare against the structure pointer
                    // and the word at S0+68.
                    c.V1 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = ms.ReadU32(unchecked(c.V1 + 2704u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 + 2704u), c.V1);
                    // The record at S0+96 is copied twice. SP+48..56 is passed to func_80029E40.
                    // SP+64..72 is passed to func_80029C1C and is the copy written back at the
                    // end.
                    c.T0 = ms.ReadU32(unchecked(c.S0 + 96u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.S0 + 96u), c.T0);
                    c.T1 = ms.ReadU32(unchecked(c.S0 + 100u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.S0 + 100u), c.T1);
                    c.T2 = ms.ReadU32(unchecked(c.S0 + 104u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.S0 + 104u), c.T2);
                    ms.WriteU32(unchecked(c.SP + 48u), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.SP + 48u), c.T0);
                    ms.WriteU32(unchecked(c.SP + 52u), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.SP + 52u), c.T1);
                    ms.WriteU32(unchecked(c.SP + 56u), c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.SP + 56u), c.T2);
                    c.T0 = ms.ReadU32(unchecked(c.S0 + 96u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.S0 + 96u), c.T0);
                    c.T1 = ms.ReadU32(unchecked(c.S0 + 100u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.S0 + 100u), c.T1);
                    c.T2 = ms.ReadU32(unchecked(c.S0 + 104u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.S0 + 104u), c.T2);
                    ms.WriteU32(unchecked(c.SP + 64u), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.SP + 64u), c.T0);
                    ms.WriteU32(unchecked(c.SP + 68u), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.SP + 68u), c.T1);
                    ms.WriteU32(unchecked(c.SP + 72u), c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.SP + 72u), c.T2);
                    // A1 = SP+48 is set on both paths. The word at S0+68 is read only when S0
                    // differs from the global word, and A0 is set to S0 on every path before the
                    // calls below.
                    if (c.S0 == c.V1)
                    {
                        uint _old_sp_193 = c.SP;
                        c.A1 = unchecked(c.SP + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)48), c.A1, _old_sp_193);
                    }
                    else
                    {
                        uint _old_sp_417 = c.SP;
                        c.A1 = unchecked(c.SP + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)48), c.A1, _old_sp_417);
                        c.V0 = ms.ReadU32(unchecked(c.S0 + 68u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 68u), c.V0);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    }
                    // func_80029E40(S0, SP+48) runs only when S0 equals the global word or the
                    // word at S0+68 equals it. A0 is reset to S0 afterwards because the call may
                    // change it.
                    if (c.S0 == c.V1 || c.V0 == c.V1)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 2147710164u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80029E40(c, m);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    }
                    uint _old_sp_199 = c.SP;
                    c.A1 = unchecked(c.SP + 64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)64), c.A1, _old_sp_199);
                    c.RA = 2147710176u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80029C1C(S0, SP+64) always runs in this case. Its V0 result is stored
                    // at S0+212, as in the first handler.
                    func_80029C1C(c, m);
                    ms.WriteU32(unchecked(c.S0 + 212u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 212u), c.V0);
                    uint _old_a1_201 = c.S1;
                    // The destination selection repeats the first handler's logic step for step:
                    // skip on 3040, func_80035410 when bits 9-11 are not all set, the S0+64 array
                    // otherwise, and the pointer at S0+188 for 3615.
                    c.A1 = unchecked(c.S1 & 4095u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 17, unchecked((ushort)4095), c.A1, _old_a1_201);
                    c.V0 = 3040u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A1 == c.V0)
                    {
                        uint _old_s1_418 = c.S1;
                        c.V1 = unchecked(c.S1 & 3584u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, unchecked((ushort)3584), c.V1, _old_s1_418);
                    }
                    else
                    {
                        uint _old_s1_419 = c.S1;
                        c.V1 = unchecked(c.S1 & 3584u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, unchecked((ushort)3584), c.V1, _old_s1_419);
                        c.V0 = 3584u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 3615u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 2147710264u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80035410(c, m);
                            c.V1 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                        }
                        else
                        {
                            c.V0 = 3615u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.A1 != c.V0)
                            {
                                uint _old_s1_420 = c.S1;
                                c.V0 = unchecked(c.S1 & 511u);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, unchecked((ushort)511), c.V0, _old_s1_420);
                                uint _old_v0_421 = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old_v0_421);
                                uint _old_v0_422 = c.V0;
                                c.V0 = unchecked(c.V0 + 64u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)64), c.V0, _old_v0_422);
                                uint _old_s0_423 = c.S0;
                                uint _old_v0_424 = c.V0;
                                c.V1 = unchecked(_old_s0_423 + _old_v0_424);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 2, c.V1, _old_s0_423, _old_v0_424);
                            }
                            else
                            {
                                uint _old_s1_425 = c.S1;
                                c.V0 = unchecked(c.S1 & 511u);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, unchecked((ushort)511), c.V0, _old_s1_425);
                                c.V0 = ms.ReadU32(unchecked(c.S0 + 188u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 188u), c.V0);
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                                uint _old_v0_426 = c.V0;
                                c.V0 = unchecked(c.V0 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, _old_v0_426);
                                ms.WriteU32(unchecked(c.S0 + 188u), c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 188u), c.V0);
                            }
                        }
                        // The three words copied to the chosen destination in this case are read
                        // from SP+80..88.
                        c.T0 = ms.ReadU32(unchecked(c.SP + 80u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.SP + 80u), c.T0);
                        c.T1 = ms.ReadU32(unchecked(c.SP + 84u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.SP + 84u), c.T1);
                        c.T2 = ms.ReadU32(unchecked(c.SP + 88u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.SP + 88u), c.T2);
                        ms.WriteU32(c.V1, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1, c.T0);
                        ms.WriteU32(unchecked(c.V1 + 4u), c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.V1 + 4u), c.T1);
                        ms.WriteU32(unchecked(c.V1 + 8u), c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.V1 + 8u), c.T2);
                    }
                    // SP+64..72, as left by func_80029C1C, is written to S0+96+12*m, where m =
                    // bits 15-17.
                    uint _old_s1_427 = c.S1;
                    c.V1 = unchecked(c.S1 >> 15);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 17, 15, c.V1, _old_s1_427);
                    uint _old_v1_428 = c.V1;
                    c.V1 = unchecked(c.V1 & 7u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)7), c.V1, _old_v1_428);
                    uint _old_v1_429 = c.V1;
                    c.V0 = unchecked(c.V1 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _old_v1_429);
                    uint _old_v0_430 = c.V0;
                    uint _old_v1_431 = c.V1;
                    c.V0 = unchecked(_old_v0_430 + _old_v1_431);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _old_v0_430, _old_v1_431);
                    uint _old_v0_432 = c.V0;
                    c.V0 = unchecked(c.V0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old_v0_432);
                    uint _old_v0_433 = c.V0;
                    uint _old_s0_434 = c.S0;
                    c.V0 = unchecked(_old_v0_433 + _old_s0_434);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, _old_v0_433, _old_s0_434);
                    c.T0 = ms.ReadU32(unchecked(c.SP + 64u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.SP + 64u), c.T0);
                    c.T1 = ms.ReadU32(unchecked(c.SP + 68u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.SP + 68u), c.T1);
                    c.T2 = ms.ReadU32(unchecked(c.SP + 72u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.SP + 72u), c.T2);
                    ms.WriteU32(unchecked(c.V0 + 96u), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.V0 + 96u), c.T0);
                    ms.WriteU32(unchecked(c.V0 + 100u), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.V0 + 100u), c.T1);
                    ms.WriteU32(unchecked(c.V0 + 104u), c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.V0 + 104u), c.T2);
                    break;
                }
                // Third inline handler. It derives two flags from the handler index and a mode bit
                // reached through a pointer chain. It passes a copy of the S0+96 record to
                // func_8002A22C with those values as arguments and writes the copy back to the
                // record chosen by bits 15-17.
                case 0x8003758Cu:
                {
                    uint _old_v0_275 = c.S1;
                    // Re-extracts the handler index (bits 18-20) into V1. A3 = 1 when it is 4 or
                    // 5: subtracting 4 turns those into 0 and 1, and smaller indices wrap to a
                    // huge unsigned value that fails the "less than 2" test.
                    c.V0 = unchecked(c.S1 >> 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 17, 18, c.V0, _old_v0_275);
                    uint _old_v0_277 = c.V0;
                    c.V1 = unchecked(c.V0 & 7u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, unchecked((ushort)7), c.V1, _old_v0_277);
                    uint _old_v1_278 = c.V1;
                    c.A3 = unchecked(c.V1 - 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, unchecked((short)(-4)), c.A3, _old_v1_278);
                    uint _old_a3_279 = c.A3;
                    c.A3 = (c.A3 < 2u ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(7, 7, unchecked((ushort)2), c.A3, _old_a3_279);
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A0 becomes a flag that is 1 only for index 3 or 5. Index 5 matches here and
                    // keeps V0 = 5, so the next compare also matches. Otherwise V0 becomes 3, and
                    // the next compare tests for index 3.
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    }
                    else
                    {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    // Copies the record at S0+96 to SP+80..88. This copy is handed to
                    // func_8002A22C and written back at the end.
                    c.T0 = ms.ReadU32(unchecked(c.S0 + 96u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.S0 + 96u), c.T0);
                    c.T1 = ms.ReadU32(unchecked(c.S0 + 100u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.S0 + 100u), c.T1);
                    c.T2 = ms.ReadU32(unchecked(c.S0 + 104u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.S0 + 104u), c.T2);
                    ms.WriteU32(unchecked(c.SP + 80u), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.SP + 80u), c.T0);
                    ms.WriteU32(unchecked(c.SP + 84u), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.SP + 84u), c.T1);
                    ms.WriteU32(unchecked(c.SP + 88u), c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.SP + 88u), c.T2);
                    // Picks a base pointer: the word at S0+24 when it is nonzero, otherwise the
                    // global word at 0x80065D5C. A1 = SP+80 is set on both paths.
                    c.V0 = ms.ReadU32(unchecked(c.S0 + 24u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 24u), c.V0);
                    if (c.V0 != 0u)
                    {
                        uint _old_sp_242 = c.SP;
                        c.A1 = unchecked(c.SP + 80u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)80), c.A1, _old_sp_242);
                    }
                    else
                    {
                        uint _old_sp_243 = c.SP;
                        c.A1 = unchecked(c.SP + 80u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)80), c.A1, _old_sp_243);
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ms.ReadU32(unchecked(c.V0 + 23900u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 23900u), c.V0);
                    }
                    // Two further loads reach the word at offset 732 of the structure pointed to
                    // from offset 16 of the base. Bit 0 of that word selects the mode.
                    c.V0 = ms.ReadU32(unchecked(c.V0 + 16u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 16u), c.V0);
                    c.V0 = ms.ReadU32(unchecked(c.V0 + 732u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 732u), c.V0);
                    uint _old_v1_248 = c.V0;
                    c.V0 = unchecked(c.V0 & 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, _old_v1_248);
                    // A2 = 1 + mode bit, plus 4 when the index-3-or-5 flag is set. Mode bit set
                    // with the flag gives 6, and mode bit clear without the flag gives 1.
                    if (c.V0 != 0u)
                    {
                        if (c.A0 == 0u)
                        {
                            c.A2 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        }
                        else
                        {
                            c.A2 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.A2 = 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        }
                    }
                    else if (c.A0 == 0u)
                    {
                        c.A2 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    }
                    else
                    {
                        c.A2 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A2 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    uint _old_a3_252 = c.A3;
                    // Inverts A3, so the fourth argument is 1 except for index 4 or 5. For index
                    // 5: 5-4 = 1, and 1 < 2 gives 1, which inverts to 0. For index 3: 3-4 wraps,
                    // fails the test and gives 0, which inverts to 1.
                    c.A3 = (c.A3 < 1u ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(7, 7, unchecked((ushort)1), c.A3, _old_a3_252);
                    c.RA = 2147710512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Called as func_8002A22C(S0, SP+80, A2, A3). This case does not store a
                    // result at S0+212.
                    func_8002A22C(c, m);
                    uint _old_a1_255 = c.S1;
                    // The destination selection again matches the first handler's logic, using the
                    // masked low 12 bits recomputed from S1.
                    c.A1 = unchecked(c.S1 & 4095u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 17, unchecked((ushort)4095), c.A1, _old_a1_255);
                    c.V0 = 3040u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A1 == c.V0)
                    {
                        uint _old_s1_435 = c.S1;
                        c.V1 = unchecked(c.S1 & 3584u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, unchecked((ushort)3584), c.V1, _old_s1_435);
                    }
                    else
                    {
                        uint _old_s1_436 = c.S1;
                        c.V1 = unchecked(c.S1 & 3584u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, unchecked((ushort)3584), c.V1, _old_s1_436);
                        c.V0 = 3584u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 3615u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 2147710596u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80035410(c, m);
                            c.V1 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                        }
                        else
                        {
                            c.V0 = 3615u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.A1 != c.V0)
                            {
                                uint _old_s1_437 = c.S1;
                                c.V0 = unchecked(c.S1 & 511u);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, unchecked((ushort)511), c.V0, _old_s1_437);
                                uint _old_v0_438 = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old_v0_438);
                                uint _old_v0_439 = c.V0;
                                c.V0 = unchecked(c.V0 + 64u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)64), c.V0, _old_v0_439);
                                uint _old_s0_440 = c.S0;
                                uint _old_v0_441 = c.V0;
                                c.V1 = unchecked(_old_s0_440 + _old_v0_441);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 2, c.V1, _old_s0_440, _old_v0_441);
                            }
                            else
                            {
                                uint _old_s1_442 = c.S1;
                                c.V0 = unchecked(c.S1 & 511u);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, unchecked((ushort)511), c.V0, _old_s1_442);
                                c.V0 = ms.ReadU32(unchecked(c.S0 + 188u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S0 + 188u), c.V0);
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                                uint _old_v0_443 = c.V0;
                                c.V0 = unchecked(c.V0 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, _old_v0_443);
                                ms.WriteU32(unchecked(c.S0 + 188u), c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 188u), c.V0);
                            }
                        }
                        // The three words copied to the chosen destination in this case are read
                        // from SP+96..104.
                        c.T0 = ms.ReadU32(unchecked(c.SP + 96u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.SP + 96u), c.T0);
                        c.T1 = ms.ReadU32(unchecked(c.SP + 100u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.SP + 100u), c.T1);
                        c.T2 = ms.ReadU32(unchecked(c.SP + 104u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.SP + 104u), c.T2);
                        ms.WriteU32(c.V1, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1, c.T0);
                        ms.WriteU32(unchecked(c.V1 + 4u), c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.V1 + 4u), c.T1);
                        ms.WriteU32(unchecked(c.V1 + 8u), c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.V1 + 8u), c.T2);
                    }
                    // SP+80..88, as left by func_8002A22C, is written to S0+96+12*m, where m =
                    // bits 15-17.
                    uint _old_s1_444 = c.S1;
                    c.V1 = unchecked(c.S1 >> 15);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 17, 15, c.V1, _old_s1_444);
                    uint _old_v1_445 = c.V1;
                    c.V1 = unchecked(c.V1 & 7u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)7), c.V1, _old_v1_445);
                    uint _old_v1_446 = c.V1;
                    c.V0 = unchecked(c.V1 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _old_v1_446);
                    uint _old_v0_447 = c.V0;
                    uint _old_v1_448 = c.V1;
                    c.V0 = unchecked(_old_v0_447 + _old_v1_448);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _old_v0_447, _old_v1_448);
                    uint _old_v0_449 = c.V0;
                    c.V0 = unchecked(c.V0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old_v0_449);
                    uint _old_v0_450 = c.V0;
                    uint _old_s0_451 = c.S0;
                    c.V0 = unchecked(_old_v0_450 + _old_s0_451);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, _old_v0_450, _old_s0_451);
                    c.T0 = ms.ReadU32(unchecked(c.SP + 80u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.SP + 80u), c.T0);
                    c.T1 = ms.ReadU32(unchecked(c.SP + 84u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.SP + 84u), c.T1);
                    c.T2 = ms.ReadU32(unchecked(c.SP + 88u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.SP + 88u), c.T2);
                    ms.WriteU32(unchecked(c.V0 + 96u), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.V0 + 96u), c.T0);
                    ms.WriteU32(unchecked(c.V0 + 100u), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.V0 + 100u), c.T1);
                    ms.WriteU32(unchecked(c.V0 + 104u), c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.V0 + 104u), c.T2);
                    break;
                }
                // Fourth inline handler. It only calls func_8002A728 with the structure pointer in
                // A0. No record is copied and S0+212 is not written.
                case 0x800376D8u:
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2147710688u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8002A728(c, m);
                    break;
                }
                default:
                    // Any other table target is run through Dispatcher.Call with that code
                    // address. Returning immediately skips the epilogue below, so on this path
                    // S0-S2, RA and SP are not restored by this method.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // The epilogue restores RA, S2, S1 and S0 from the frame and releases the 128 bytes. It is
        // reached by all four inline handlers and by index 7.
        c.RA = ms.ReadU32(unchecked(c.SP + 124u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 124u), c.RA);
        c.S2 = ms.ReadU32(unchecked(c.SP + 120u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 120u), c.S2);
        c.S1 = ms.ReadU32(unchecked(c.SP + 116u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 116u), c.S1);
        c.S0 = ms.ReadU32(unchecked(c.SP + 112u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 112u), c.S0);
        uint _old_sp_452 = c.SP;
        c.SP = unchecked(c.SP + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)128), c.SP, _old_sp_452);
    }
}
