/*
 * Decodes one packed word (A1) against a context block (A0), then calls func_8001DB38 when every
 * operand it resolves is nonzero. The block holds a word table at offset 0x40 and a word stack
 * whose top pointer, at offset 0xBC, drops by 4 on each pop. Bits 21-23 pick a table entry, the
 * low 12 bits and bits 12-17 each pick a slot or a pop, and bits 18-20 give an argument count. Bit
 * 0x20000 of the word at 0xA8 is cleared before the call and tested after it, which decides how
 * the stack is unwound and what V0 returns.
 */
namespace Recompiled;
using Memory = RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

public static partial class Crash_Bandicoot_3_Warped_main
{

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80037EDC(CpuContext c, Memory.IMemory m) {
        // Casts m to PSMemory for direct reads and writes. The uncast m is still what gets passed
        // to the callees.
        Memory.PSMemory mem = (Memory.PSMemory)m;
        // Address: 0x80037edc
        uint _prev_sp = c.SP;
        // Reserves a 0x70-byte frame. Offsets 0x58-0x68 hold saved registers, 0x18 upward holds
        // the copied-argument buffer, and 0x10 is the fifth-argument slot.
        c.SP = c.SP - 0x00000070u;
        // Register 29 is SP. The previous value is passed so the tracker can relate the new SP to
        // the old one.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -112, c.SP, _prev_sp);
        mem.WriteU32(c.SP + 0x00000058u, c.S0);
        // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(R.S0, c.SP + 0x00000058u, c.S0);
        // From here S0 holds the context base, S1 the packed word and S3 the flags from A2. These
        // survive the calls below because they are callee-saved.
        c.S0 = c.A0;
        // move
        if (Pgxp.CpuTracking) PgxpCpu.Move(R.S0, R.A0, c.S0);
        mem.WriteU32(c.SP + 0x0000005cu, c.S1);
        // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(R.S1, c.SP + 0x0000005cu, c.S1);
        c.S1 = c.A1;
        // move
        if (Pgxp.CpuTracking) PgxpCpu.Move(R.S1, R.A1, c.S1);
        mem.WriteU32(c.SP + 0x00000064u, c.S3);
        // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(R.S3, c.SP + 0x00000064u, c.S3);
        c.S3 = c.A2;
        // move
        if (Pgxp.CpuTracking) PgxpCpu.Move(R.S3, R.A2, c.S3);
        uint _prev_22 = c.S1;
        // (S1>>19)&28 equals ((S1>>21)&7)*4, a word index turned into a byte offset. For example,
        // S1=0x00600000 gives 12, so entry 3 is read at S0+0x40+12.
        c.V0 = c.S1 >> 19;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(R.V0, R.S1, 19, c.V0, _prev_22);
        uint _prev_23 = c.V0;
        c.V0 = c.V0 & 28u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(R.V0, R.V0, 28, c.V0, _prev_23);
        uint _prev_24 = c.S0;
        uint _prev_25 = c.V0;
        c.V0 = _prev_24 + _prev_25;
        if (Pgxp.CpuTracking) PgxpCpu.Add(R.V0, R.S0, R.V0, c.V0, _prev_24, _prev_25);
        uint _prev_26 = c.S1;
        // The low 12 bits select the first operand. Bits 9-11 (mask 0xE00) decide whether it is
        // resolved through func_80035410 or directly from the slot table or stack.
        c.A0 = c.S1 & 4095u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(R.A0, R.S1, 4095, c.A0, _prev_26);
        uint _prev_27 = c.S1;
        c.V1 = c.S1 & 3584u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(R.V1, R.S1, 3584, c.V1, _prev_27);
        mem.WriteU32(c.SP + 0x00000068u, c.RA);
        // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(R.RA, c.SP + 0x00000068u, c.RA);
        mem.WriteU32(c.SP + 0x00000060u, c.S2);
        // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(R.S2, c.SP + 0x00000060u, c.S2);
        // S2 is the table entry chosen by bits 21-23. If it is zero, the call to func_8001DB38 is
        // skipped further down.
        c.S2 = mem.ReadU32(c.V0 + 0x00000040u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(R.S2, c.V0 + 0x00000040u, c.S2);
        c.V0 = 3584u;
        // Const load
        if (Pgxp.CpuTracking) PgxpCpu.Const(R.V0, c.V0);
        // If bits 9-11 are not all set, func_80035410 receives (S0, S1&0xFFF), and its result
        // becomes the operand address in A2.
        if (c.V1 != c.V0) {
            c.A1 = c.A0;
            // move
            if (Pgxp.CpuTracking) PgxpCpu.Move(R.A1, R.A0, c.A1);
            c.A0 = c.S0;
            // move
            if (Pgxp.CpuTracking) PgxpCpu.Move(R.A0, R.S0, c.A0);
            // RA is loaded with the return address before the call, because the callee may save or
            // use it as the hardware would.
            c.RA = 2147712864u;
            // Const load
            if (Pgxp.CpuTracking) PgxpCpu.Const(R.RA, c.RA);
            func_80035410(c, m);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(R.A2, R.V0, c.A2);
        } else {
            c.A1 = c.A0;
            // move
            if (Pgxp.CpuTracking) PgxpCpu.Move(R.A1, R.A0, c.A1);
            c.V0 = 3615u;
            // Const load
            if (Pgxp.CpuTracking) PgxpCpu.Const(R.V0, c.V0);
            // 0xE1F is 0xE00 with index 31 in the low bits. That index means pop the stack instead
            // of using a table slot.
            if (c.A0 != c.V0) {
                uint _prev_55 = c.S1;
                c.V0 = c.S1 & 511u;
                // delay slot
                if (Pgxp.CpuTracking) PgxpCpu.Andi(R.V0, R.S1, 511, c.V0, _prev_55);
                uint _prev_57 = c.V0;
                c.V0 = c.V0 << 2;
                // sll
                if (Pgxp.CpuTracking) PgxpCpu.Sll(R.V0, R.V0, 2, c.V0, _prev_57);
                uint _prev_58 = c.V0;
                // This is the slot address S0+0x40+index*4. For example, S1&0xFFF = 0xE05 gives A2
                // = S0+64+20, which is slot 5 of the same table read into S2.
                c.V0 = c.V0 + 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(R.V0, R.V0, 64, c.V0, _prev_58);
                uint _prev_59 = c.S0;
                uint _prev_60 = c.V0;
                c.A2 = _prev_59 + _prev_60;
                if (Pgxp.CpuTracking) PgxpCpu.Add(R.A2, R.S0, R.V0, c.A2, _prev_59, _prev_60);
            } else {
                uint _prev_54 = c.S1;
                c.V0 = c.S1 & 511u;
                // delay slot
                if (Pgxp.CpuTracking) PgxpCpu.Andi(R.V0, R.S1, 511, c.V0, _prev_54);
                // This is a pop. The top pointer is moved down 4 and the new value is used as the
                // operand address. The word itself is only read later, just before the call.
                c.V0 = mem.ReadU32(c.S0 + 0x000000bcu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(R.V0, c.S0 + 0x000000bcu, c.V0);
                uint _prev_61 = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(R.V0, R.V0, -4, c.V0, _prev_61);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(R.A2, R.V0, c.A2);
                mem.WriteU32(c.S0 + 0x000000bcu, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(R.A2, c.S0 + 0x000000bcu, c.A2);
            }
        }
        // 0xFFFD0000|0xFFFF builds the mask 0xFFFDFFFF, which clears bit 0x20000 of the word at
        // 0xA8. The same bit is tested after the optional call.
        c.V1 = 4294770688u;
        // Lui
        if (Pgxp.CpuTracking) PgxpCpu.Lui(R.V1, c.V1);
        c.V0 = mem.ReadU32(c.S0 + 0x000000a8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(R.V0, c.S0 + 0x000000a8u, c.V0);
        uint _prev_68 = c.V1;
        c.V1 = c.V1 | 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(R.V1, R.V1, 65535, c.V1, _prev_68);
        uint _prev_69 = c.V0;
        uint _prev_70 = c.V1;
        c.V0 = _prev_69 & _prev_70;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(R.V0, R.V0, R.V1, c.V0, _prev_69, _prev_70);
        mem.WriteU32(c.S0 + 0x000000a8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(R.V0, c.S0 + 0x000000a8u, c.V0);
        uint _prev_71 = c.S1;
        // (S1>>12)&63 selects the second operand the same way. Index 31 pops the stack, and any
        // other index, for example 2, addresses S0+64+8.
        c.V0 = c.S1 >> 12;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(R.V0, R.S1, 12, c.V0, _prev_71);
        uint _prev_72 = c.V0;
        c.V0 = c.V0 & 63u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(R.V0, R.V0, 63, c.V0, _prev_72);
        c.V1 = 31u;
        // Const load
        if (Pgxp.CpuTracking) PgxpCpu.Const(R.V1, c.V1);
        if (c.V0 != c.V1) {
            c.A0 = c.V0;
            // move
            if (Pgxp.CpuTracking) PgxpCpu.Move(R.A0, R.V0, c.A0);
            uint _prev_78 = c.A0;
            c.V0 = c.A0 << 2;
            // delay slot
            if (Pgxp.CpuTracking) PgxpCpu.Sll(R.V0, R.A0, 2, c.V0, _prev_78);
            uint _prev_80 = c.V0;
            c.V0 = c.V0 + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(R.V0, R.V0, 64, c.V0, _prev_80);
            uint _prev_81 = c.S0;
            uint _prev_82 = c.V0;
            c.V0 = _prev_81 + _prev_82;
            if (Pgxp.CpuTracking) PgxpCpu.Add(R.V0, R.S0, R.V0, c.V0, _prev_81, _prev_82);
        } else {
            c.A0 = c.V0;
            // move
            if (Pgxp.CpuTracking) PgxpCpu.Move(R.A0, R.V0, c.A0);
            c.V0 = mem.ReadU32(c.S0 + 0x000000bcu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(R.V0, c.S0 + 0x000000bcu, c.V0);
            uint _prev_77 = c.V0;
            c.V0 = c.V0 - 4u;
            // delay slot
            if (Pgxp.CpuTracking) PgxpCpu.Addi(R.V0, R.V0, -4, c.V0, _prev_77);
            mem.WriteU32(c.S0 + 0x000000bcu, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(R.V0, c.S0 + 0x000000bcu, c.V0);
        }
        // V0 becomes the word at the chosen address. Together with S2, it must be nonzero for the
        // call to happen.
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(R.V0, c.V0, c.V0);
        bool _handlerCalled = false;
        if (c.V0 != 0 && c.S2 != 0) {
            // A2 is zero when func_80035410 returned zero. In that case no call happens and the
            // word at 0xD4 is cleared instead.
            if (c.A2 == 0) {
                uint _prev_91 = c.S1;
                c.V0 = c.S1 >> 18;
                // delay slot
                if (Pgxp.CpuTracking) PgxpCpu.Srl(R.V0, R.S1, 18, c.V0, _prev_91);
            } else {
                uint _prev_92 = c.S1;
                c.V0 = c.S1 >> 18;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(R.V0, R.S1, 18, c.V0, _prev_92);
                uint _prev_93 = c.V0;
                // A3 = (S1>>18)&7 is the number of stacked words passed to func_8001DB38, from 0
                // to 7.
                c.A3 = c.V0 & 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(R.A3, R.V0, 7, c.A3, _prev_93);
                if (c.A3 == 0) {
                    // With a count of zero the copy is skipped, but the buffer pointer at SP+16 is
                    // still passed.
                    c.A0 = 0u;
                    // move
                    if (Pgxp.CpuTracking) PgxpCpu.Move(R.A0, R.ZERO, c.A0);
                } else {
                    c.A0 = 0u;
                    // move
                    if (Pgxp.CpuTracking) PgxpCpu.Move(R.A0, R.ZERO, c.A0);
                    uint _prev_99 = c.SP;
                    c.A1 = c.SP + 24u;
                    // delay slot
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(R.A1, R.SP, 24, c.A1, _prev_99);
                    // Copies the top A3 stack words, deepest first, into the buffer at SP+24
                    // without popping them. With A3=2, pass 0 reads top-8 into buffer[0] and pass
                    // 1 reads top-4 into buffer[1]. The maximum of seven words ends at SP+0x34,
                    // below the saved registers.
                    while (true) {
                        // Services pending interrupts on each pass of the copy loop.
                        Interrupts.Poll(c, m);
                        uint _prev_101 = c.A0;
                        uint _prev_102 = c.A3;
                        c.V0 = _prev_101 - _prev_102;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(R.V0, R.A0, R.A3, c.V0, _prev_101, _prev_102);
                        c.V1 = mem.ReadU32(c.S0 + 0x000000bcu);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(R.V1, c.S0 + 0x000000bcu, c.V1);
                        uint _prev_103 = c.V0;
                        c.V0 = c.V0 << 2;
                        // delay slot
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(R.V0, R.V0, 2, c.V0, _prev_103);
                        uint _prev_104 = c.V0;
                        uint _prev_105 = c.V1;
                        c.V0 = _prev_104 + _prev_105;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(R.V0, R.V0, R.V1, c.V0, _prev_104, _prev_105);
                        c.V0 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(R.V0, c.V0, c.V0);
                        uint _prev_106 = c.A0;
                        c.A0 = c.A0 + 1u;
                        // delay slot
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(R.A0, R.A0, 1, c.A0, _prev_106);
                        mem.WriteU32(c.A1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(R.V0, c.A1, c.V0);
                        uint _prev_107 = c.A0;
                        uint _prev_108 = c.A3;
                        // The signed compare ends the loop once A0 reaches the count.
                        c.V0 = (int)_prev_107 < (int)_prev_108 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(R.V0, R.A0, R.A3, c.V0, _prev_107, _prev_108);
                        // bnez
                        if (c.V0 == 0) {
                            break;
                        }
                        uint _prev_109 = c.A1;
                        c.A1 = c.A1 + 4u;
                        // delay slot
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(R.A1, R.A1, 4, c.A1, _prev_109);
                    }
                    uint _prev_110 = c.A1;
                    c.A1 = c.A1 + 4u;
                    // delay slot
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(R.A1, R.A1, 4, c.A1, _prev_110);
                }
                c.A0 = c.S0;
                // move
                if (Pgxp.CpuTracking) PgxpCpu.Move(R.A0, R.S0, c.A0);
                uint _prev_111 = c.SP;
                c.V0 = c.SP + 24u;
                // delay slot
                if (Pgxp.CpuTracking) PgxpCpu.Addi(R.V0, R.SP, 24, c.V0, _prev_111);
                // SP+16 is the fifth-argument slot under the MIPS o32 convention. The call
                // receives S0, the table entry, the operand word, the count and the buffer
                // pointer.
                mem.WriteU32(c.SP + 0x00000010u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(R.V0, c.SP + 0x00000010u, c.V0);
                // Only now is the first operand's address dereferenced, so the word may come from
                // a table slot or a popped stack position.
                c.A2 = mem.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(R.A2, c.A2, c.A2);
                c.A1 = c.S2;
                // move
                if (Pgxp.CpuTracking) PgxpCpu.Move(R.A1, R.S2, c.A1);
                c.RA = 2147713052u;
                // Const load
                if (Pgxp.CpuTracking) PgxpCpu.Const(R.RA, c.RA);
                func_8001DB38(c, m);
                _handlerCalled = true;
            }
        }
        if (!_handlerCalled) {
            // Runs whenever the call was skipped, whether because the second operand was zero, the
            // table entry was zero, or A2 was zero.
            mem.WriteU32(c.S0 + 0x000000d4u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(R.ZERO, c.S0 + 0x000000d4u, 0u);
        }
        // Bit 0x20000 was cleared before the call. The test reads the word at 0xA8 again after
        // whatever ran in between.
        c.V0 = mem.ReadU32(c.S0 + 0x000000a8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(R.V0, c.S0 + 0x000000a8u, c.V0);
        c.V1 = 131072u;
        // Lui
        if (Pgxp.CpuTracking) PgxpCpu.Lui(R.V1, c.V1);
        uint _prev_118 = c.V0;
        uint _prev_119 = c.V1;
        c.V0 = _prev_118 & _prev_119;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(R.V0, R.V0, R.V1, c.V0, _prev_118, _prev_119);
        if (c.V0 != 0) {
            uint _prev_121 = c.S3;
            c.V0 = c.S3 & 2u;
            // delay slot
            if (Pgxp.CpuTracking) PgxpCpu.Andi(R.V0, R.S3, 2, c.V0, _prev_121);
            // When the bit is set and flag bit 1 of S3 is set, the result 0xFFFFFF01 (-255 signed)
            // is returned and the stack pointer is left unchanged.
            if (c.V0 != 0) {
                c.V0 = 4294967041u;
                // Const load
                if (Pgxp.CpuTracking) PgxpCpu.Const(R.V0, c.V0);
            } else {
                c.V0 = 4294967041u;
                // Const load
                if (Pgxp.CpuTracking) PgxpCpu.Const(R.V0, c.V0);
                // When the bit is set but flag bit 1 is clear, one word is popped and 0 is
                // returned.
                c.V0 = mem.ReadU32(c.S0 + 0x000000bcu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(R.V0, c.S0 + 0x000000bcu, c.V0);
                uint _prev_137 = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(R.V0, R.V0, -4, c.V0, _prev_137);
                mem.WriteU32(c.S0 + 0x000000bcu, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(R.V0, c.S0 + 0x000000bcu, c.V0);
                c.V0 = 0u;
                // move
                if (Pgxp.CpuTracking) PgxpCpu.Move(R.V0, R.ZERO, c.V0);
            }
        } else {
            uint _prev_123 = c.S3;
            c.V0 = c.S3 & 2u;
            // delay slot
            if (Pgxp.CpuTracking) PgxpCpu.Andi(R.V0, R.S3, 2, c.V0, _prev_123);
            uint _prev_124 = c.S1;
            // When the bit is clear, the count's words are popped: (S1>>16)&28 equals
            // ((S1>>18)&7)*4. For example, a count of 3 drops the top pointer by 12. This also
            // happens when the call was skipped.
            c.V0 = c.S1 >> 16;
            // delay slot
            if (Pgxp.CpuTracking) PgxpCpu.Srl(R.V0, R.S1, 16, c.V0, _prev_124);
            c.V1 = mem.ReadU32(c.S0 + 0x000000bcu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(R.V1, c.S0 + 0x000000bcu, c.V1);
            uint _prev_127 = c.V0;
            c.V0 = c.V0 & 28u;
            // delay slot
            if (Pgxp.CpuTracking) PgxpCpu.Andi(R.V0, R.V0, 28, c.V0, _prev_127);
            uint _prev_128 = c.V1;
            uint _prev_129 = c.V0;
            c.V1 = _prev_128 - _prev_129;
            // delay slot
            if (Pgxp.CpuTracking) PgxpCpu.Sub(R.V1, R.V1, R.V0, c.V1, _prev_128, _prev_129);
            mem.WriteU32(c.S0 + 0x000000bcu, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(R.V1, c.S0 + 0x000000bcu, c.V1);
            c.V0 = 0u;
            // move
            if (Pgxp.CpuTracking) PgxpCpu.Move(R.V0, R.ZERO, c.V0);
        }
        // Restores RA and S0-S3 from the frame, leaving the result in V0 untouched.
        c.RA = mem.ReadU32(c.SP + 0x00000068u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(R.RA, c.SP + 0x00000068u, c.RA);
        c.S3 = mem.ReadU32(c.SP + 0x00000064u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(R.S3, c.SP + 0x00000064u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x00000060u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(R.S2, c.SP + 0x00000060u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x0000005cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(R.S1, c.SP + 0x0000005cu, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x00000058u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(R.S0, c.SP + 0x00000058u, c.S0);
        uint _prev_155 = c.SP;
        c.SP = c.SP + 0x00000070u;
        // Releases the 0x70-byte frame, putting SP back to its value on entry.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, _prev_155);
    }
}
