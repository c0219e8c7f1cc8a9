/*
 * Runs one pass of a per-index update over fixed global tables and then sends combined mask calls.
 * First it advances a 4-bit ring counter and clears that counter's slot in a 16-word history
 * table. For each of the first count entries it calls SpuGetVoiceEnvelope and ORs into the slot a
 * bit for every entry whose halfword then reads zero. Unless a flag byte is set, it ANDs 15
 * history words and clears a state byte for each bit that survives, calling SpuSetNoiseVoice first
 * when that byte held 2. It then removes one pending 24-bit mask's bits from another and runs up
 * to two function-pointer callbacks for each of 24 indices. Next it turns per-index flag bytes
 * into attribute blocks for SpuSetVoiceAttr_main, then passes the masks to SpuSetKey_main twice
 * and SpuSetReverbVoice once and zeroes four of the halfwords.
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
    public static void func_80057674(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory; any other IMemory throws an InvalidCastException
        // here, before anything is written.
        PSMemory mem = (PSMemory)m;
        // Addresses below are built as the high half 0x80010000 plus a negative offset: 0x80010000
        // − 0x18CC gives the ring counter word at 0x8000E734.
        c.V0 = 0x8001_0000;
        // Each PgxpCpu call of this form mirrors the step just before it into the precision
        // tracker, using MIPS register numbers (2 is V0, 29 is SP, 31 is RA). It runs only when
        // Pgxp.CpuTracking is set and is given no context or memory argument.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 0x18CC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 0x18CC), c.V0);
        // Opens a 136-byte frame. Offsets 104–132 hold the eight saved registers, and offsets from
        // 16 up hold the attribute block that the last loop builds for SpuSetVoiceAttr_main.
        c.SP = unchecked(c.SP - 136);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-136), c.SP, unchecked(c.SP + 136));
        // The saved registers are restored from these same offsets in the epilogue at the bottom.
        mem.WriteU32(unchecked((uint)(c.SP + 108)), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked((uint)(c.SP + 108)), c.S1);
        mem.WriteU32(unchecked((uint)(c.SP + 132)), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + 132)), c.RA);
        mem.WriteU32(unchecked((uint)(c.SP + 128)), c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, unchecked((uint)(c.SP + 128)), c.S6);
        mem.WriteU32(unchecked((uint)(c.SP + 124)), c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, unchecked((uint)(c.SP + 124)), c.S5);
        mem.WriteU32(unchecked((uint)(c.SP + 120)), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked((uint)(c.SP + 120)), c.S4);
        mem.WriteU32(unchecked((uint)(c.SP + 116)), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked((uint)(c.SP + 116)), c.S3);
        mem.WriteU32(unchecked((uint)(c.SP + 112)), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked((uint)(c.SP + 112)), c.S2);
        mem.WriteU32(unchecked((uint)(c.SP + 104)), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(c.SP + 104)), c.S0);
        var VAR__3 = c.V0;
        // The counter becomes (counter + 1) & 0xF, so it cycles 0..15. For example, 15 becomes 16
        // & 15 = 0, and any larger stored value is masked back into range.
        c.V0 = unchecked(c.V0 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0001), c.V0, VAR__3);
        var VAR__4 = c.V0;
        c.V0 = c.V0 & 0xF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x000F), c.V0, VAR__4);
        c.At = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The new counter is stored before it is used, because the first loop reloads it from
        // memory rather than keeping it in a register.
        mem.WriteU32(c.At - 0x18CC, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.At - 0x18CC), c.V0);
        var VAR__8 = c.V0;
        // The slot address is 0x8000E738 + counter × 4; for counter 3 that is 0x8000E744. The slot
        // is zeroed so that only this pass's bits end up in it.
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, VAR__8);
        c.At = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        var VAR__12 = c.At;
        var VAR__13 = c.V0;
        c.At = unchecked(VAR__12 + VAR__13);
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, VAR__12, VAR__13);
        mem.WriteU32(c.At - 0x18C8, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.At - 0x18C8), 0u);
        c.V0 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The count byte at 0x8000E874 bounds the first and third loops. It is read again on every
        // iteration, so a change made by a callee moves the bound.
        c.V0 = mem.ReadU8(c.V0 - 0x178C);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var VAR__17 = c.V1;
        // V1 holds the history table base 0x8000E738 and is kept in S3 through the loop.
        c.V1 = c.V1 - 0x18C8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-0x18C8), c.V1, VAR__17);
        // V0 is unsigned, so this branch is taken only when the count is zero, which skips the
        // loop.
        if (c.V0 <= 0)
        {
            c.S1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S3 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
            // S2 walks 54-byte records starting at 0x8000E086, and for index i it is passed to
            // SpuGetVoiceEnvelope as the second argument.
            c.S2 = 0x8001_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            var VAR__65 = c.S2;
            c.S2 = c.S2 - 0x1F7A;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)-0x1F7A), c.S2, VAR__65);
            // S0 is the byte offset i × 54 into the same records, used to re-read the halfword
            // after the call.
            c.S0 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            for (;;)
            {
                // Each loop polls at its head so the runtime can deliver pending interrupts during
                // long loops.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                // RA is loaded with the return address of this call site before each call, since
                // the callee and the tracker may read it.
                c.RA = 0x8005_76F4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The index is passed in A0 and the record pointer in A1.
                SpuGetVoiceEnvelope(c, m);
                c.At = 0x8001_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                var VAR__72 = c.At;
                var VAR__73 = c.S0;
                c.At = unchecked(VAR__72 + VAR__73);
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, VAR__72, VAR__73);
                // This reads the halfword at 0x8000E086 + i × 54, the same address passed in A1,
                // after the call has run.
                c.V0 = mem.ReadU16(c.At - 0x1F7A);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.At - 0x1F7A), c.V0);
                // V1 is set to 1 on both paths, but only the zero branch uses it, as the bit to
                // shift.
                if (c.V0 != 0)
                {
                    c.V1 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                }
                else
                {
                    c.V1 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    c.V0 = 0x8001_0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The counter is reloaded from memory, and its slot is found again as S3 +
                    // counter × 4.
                    c.V0 = mem.ReadU32(c.V0 - 0x18CC);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 0x18CC), c.V0);
                    var VAR__75 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, VAR__75);
                    var VAR__76 = c.V0;
                    var VAR__77 = c.S3;
                    c.V0 = unchecked(VAR__76 + VAR__77);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, VAR__76, VAR__77);
                    c.A0 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                    var VAR__79 = c.S1;
                    var VAR__80 = c.V1;
                    // The bit is 1 << (i & 31), ORed into the slot; for i = 5 that sets 0x20.
                    c.V1 = VAR__80 << ((int)VAR__79 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)VAR__79 & 31, c.V1, VAR__80);
                    var VAR__82 = c.A0;
                    var VAR__83 = c.V1;
                    c.A0 = unchecked(VAR__82 | VAR__83);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, VAR__82, VAR__83);
                    mem.WriteU32(c.V0, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
                }
                var VAR__84 = c.S2;
                // Advances the record pointer to the next 54-byte record.
                c.S2 = unchecked(c.S2 + 54);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)54), c.S2, VAR__84);
                c.V0 = 0x8001_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU8(c.V0 - 0x178C);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var VAR__86 = c.S1;
                c.S1 = unchecked(c.S1 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x0001), c.S1, VAR__86);
                var VAR__89 = c.S1;
                var VAR__90 = c.V0;
                // Signed compare of the incremented index with the freshly read count; the loop
                // ends once i reaches the count.
                c.V0 = (uint)((int)VAR__89 < (int)VAR__90 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, VAR__89, VAR__90);
                if (c.V0 == 0) break;
                var VAR__91 = c.S0;
                // S0 advances only when another iteration follows.
                c.S0 = unchecked(c.S0 + 54);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)54), c.S0, VAR__91);
            }

            var VAR__165 = c.S0;
            c.S0 = unchecked(c.S0 + 54);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)54), c.S0, VAR__165);
        }

        c.V0 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The flag byte at 0x8000E8A8 being nonzero skips both the history scan and the clearing
        // loop, and only resets S1.
        c.V0 = mem.ReadU8(c.V0 - 0x1758);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0)
        {
            c.S1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            // S2 starts as all ones, so after the ANDs it keeps only the bits set in every word
            // read.
            c.S2 = 0xFFFF_FFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.V1 = 0x8001_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var VAR__94 = c.V1;
            c.V1 = c.V1 - 0x18C8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-0x18C8), c.V1, VAR__94);
            for (;;)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Reads the words at 0x8000E738, 0x8000E73C and onward. S1 counts 1..15, and the
                // loop stops after the read that makes it 15, so slots 0–14 are combined and slot
                // 15 is not. For example, if bit 2 is set in all 15 words, S2 ends as 0x4.
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                var VAR__97 = c.S1;
                c.S1 = unchecked(c.S1 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x0001), c.S1, VAR__97);
                var VAR__99 = c.S2;
                var VAR__100 = c.V0;
                c.S2 = VAR__99 & VAR__100;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 18, 2, c.S2, VAR__99, VAR__100);
                var VAR__103 = c.S1;
                c.V0 = (uint)((int)c.S1 < 0xF ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)0x000F), c.V0, VAR__103);
                if (c.V0 == 0) break;
                var VAR__104 = c.V1;
                c.V1 = unchecked(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x0004), c.V1, VAR__104);
            }

            var VAR__108 = c.V1;
            c.V1 = unchecked(c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x0004), c.V1, VAR__108);
            c.V0 = 0x8001_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The count is re-read to bound the clearing loop.
            c.V0 = mem.ReadU8(c.V0 - 0x178C);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 <= 0)
            {
                c.S1 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
            else
            {
                c.S1 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                // S4 is the 1 that gets shifted into the test bit, and S3 is the state value 2
                // that the byte is compared against.
                c.S4 = 0x0001U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                c.S3 = 0x0002U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                c.S0 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                for (;;)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    var VAR__110 = c.S1;
                    var VAR__111 = c.S4;
                    // Tests bit i of the combined mask; for i = 2 the test is S2 & 0x4.
                    c.V0 = VAR__111 << ((int)VAR__110 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, (int)VAR__110 & 31, c.V0, VAR__111);
                    var VAR__113 = c.S2;
                    var VAR__114 = c.V0;
                    c.V0 = unchecked(VAR__113 & VAR__114);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 18, 2, c.V0, VAR__113, VAR__114);
                    if (c.V0 != 0)
                    {
                        c.At = 0x8001_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        var VAR__116 = c.At;
                        var VAR__117 = c.S0;
                        c.At = unchecked(VAR__116 + VAR__117);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, VAR__116, VAR__117);
                        // The state byte is at offset 23 of record i, that is 0x8000E09D + i × 54.
                        c.V0 = mem.ReadU8(c.At - 0x1F63);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // Only the value 2 leads to SpuSetNoiseVoice. A0 is 0 on both paths.
                        if (c.V0 != c.S3)
                        {
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        }
                        else
                        {
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            // A1 becomes 0x00FF0000 | 0xFFFF = 0x00FFFFFF, a mask with the low 24
                            // bits set.
                            c.A1 = 0x00FF_0000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            var VAR__119 = c.A1;
                            c.A1 = c.A1 | 0xFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)0xFFFF), c.A1, VAR__119);
                            c.RA = 0x8005_77D8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            SpuSetNoiseVoice(c, m);
                        }

                        c.At = 0x8001_0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        var VAR__121 = c.At;
                        var VAR__122 = c.S0;
                        c.At = unchecked(VAR__121 + VAR__122);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, VAR__121, VAR__122);
                        // For every surviving bit the state byte is cleared, whatever it held,
                        // after the optional call.
                        mem.WriteU8(c.At - 0x1F63, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.At - 0x1F63), 0u);
                    }

                    c.V0 = 0x8001_0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU8(c.V0 - 0x178C);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    var VAR__123 = c.S1;
                    c.S1 = unchecked(c.S1 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x0001), c.S1, VAR__123);
                    var VAR__125 = c.S1;
                    var VAR__126 = c.V0;
                    c.V0 = (uint)((int)VAR__125 < (int)VAR__126 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, VAR__125, VAR__126);
                    if (c.V0 == 0) break;
                    var VAR__127 = c.S0;
                    c.S0 = unchecked(c.S0 + 54);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)54), c.S0, VAR__127);
                }

                var VAR__170 = c.S0;
                c.S0 = unchecked(c.S0 + 54);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)54), c.S0, VAR__170);
            }

            // S1 may still hold the count left by the loop above, so it is reset to give the
            // callback loop index 0.
            c.S1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }

        c.V0 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The halfwords at 0x8000E778 and 0x8000E078 are the low halves of two masks.
        c.V0 = mem.ReadU16(c.V0 - 0x1888);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.V0 - 0x1888), c.V0);
        c.V1 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU16(c.V1 - 0x1F88);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, unchecked(c.V1 - 0x1F88), c.V1);
        var VAR__129 = 0U;
        var VAR__130 = c.V0;
        // ~(0 | x) is a NOR with the zero register, which is a plain bitwise NOT.
        c.V0 = ~(VAR__129 | VAR__130);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, VAR__129, VAR__130);
        var VAR__132 = c.V1;
        var VAR__133 = c.V0;
        // The second mask keeps only the bits that the first does not have. For example, 0x000F &
        // ~0x0005 = 0x000A, and the store keeps the low 16 bits.
        c.V1 = VAR__132 & VAR__133;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, VAR__132, VAR__133);
        c.V0 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The same removal is applied to the upper halves at 0x8000E77A and 0x8000E07A.
        c.V0 = mem.ReadU16(c.V0 - 0x1886);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.V0 - 0x1886), c.V0);
        // S0 = 0 starts the 54-byte record offset for the callback loop.
        c.S0 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        c.At = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At - 0x1F88, unchecked((ushort)c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, unchecked(c.At - 0x1F88), c.V1);
        c.V1 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU16(c.V1 - 0x1F86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, unchecked(c.V1 - 0x1F86), c.V1);
        var VAR__137 = 0U;
        var VAR__138 = c.V0;
        c.V0 = ~(VAR__137 | VAR__138);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, VAR__137, VAR__138);
        var VAR__140 = c.V1;
        var VAR__141 = c.V0;
        c.V1 = VAR__140 & VAR__141;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, VAR__140, VAR__141);
        c.At = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At - 0x1F86, unchecked((ushort)c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, unchecked(c.At - 0x1F86), c.V1);
        // Runs for exactly 24 indices (S1 from 0 to 23), whatever the count byte says.
        for (;;)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.At = 0x8001_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            var VAR__148 = c.At;
            var VAR__149 = c.S0;
            c.At = unchecked(VAR__148 + VAR__149);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, VAR__148, VAR__149);
            // The halfword at offset 24 of record i (0x8000E09E + i × 54) is sign-extended, and
            // any nonzero value triggers the call.
            c.V0 = (uint)(short)mem.ReadU16(c.At - 0x1F62);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.At - 0x1F62), c.V0);
            if (c.V0 != 0)
            {
                c.V0 = 0x8001_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The target address is read from the word at 0x8000E730 on each iteration, so a
                // change made by an earlier callback applies to later indices. Dispatcher.Call
                // jumps to the address in V0 with the index in A0.
                c.V0 = mem.ReadU32(c.V0 - 0x18D0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 0x18D0), c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8005_7870;
                Dispatcher.Call(c, m, c.V0);
            }

            c.At = 0x8001_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            var VAR__169 = c.At;
            var VAR__170 = c.S0;
            c.At = unchecked(VAR__169 + VAR__170);
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 16, c.At, VAR__169, VAR__170);
            // A second independent test uses the halfword at offset 36 of record i (0x8000E0AA + i
            // × 54), with its target word at 0x8000E5A8.
            c.V0 = (uint)(short)mem.ReadU16(c.At - 0x1F56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.At - 0x1F56), c.V0);
            if (c.V0 != 0)
            {
                c.V0 = 0x8001_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 0x1A58);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 0x1A58), c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8005_789C;
                Dispatcher.Call(c, m, c.V0);
            }

            var VAR__171 = c.S1;
            c.S1 = unchecked(c.S1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x0001), c.S1, VAR__171);
            var VAR__173 = c.S1;
            c.V0 = (uint)((int)c.S1 < 0x18 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)0x0018), c.V0, VAR__173);
            if (c.V0 == 0) break;
            var VAR__174 = c.S0;
            c.S0 = unchecked(c.S0 + 54);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)54), c.S0, VAR__174);
        }

        var VAR__179 = c.S0;
        c.S0 = unchecked(c.S0 + 54);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)54), c.S0, VAR__179);
        // Sets up the attribute loop over 24 indices. S0 points to one flag byte per index from
        // 0x8000E590. S3, S4, S5 and S6 point to offsets 0, 2, 8 and 10 of 16-byte records at
        // 0x8000E5B0, and S2 is the offset i × 16 used to reach offsets 4 and 6.
        c.S1 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.S0 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        var VAR__182 = c.S0;
        c.S0 = c.S0 - 0x1A70;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-0x1A70), c.S0, VAR__182);
        c.V0 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var VAR__185 = c.V0;
        c.V0 = c.V0 - 0x1A50;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x1A50), c.V0, VAR__185);
        var VAR__186 = c.V0;
        c.S6 = unchecked(c.V0 + 10);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, unchecked((short)0x000A), c.S6, VAR__186);
        var VAR__187 = c.V0;
        c.S5 = unchecked(c.V0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, unchecked((short)0x0008), c.S5, VAR__187);
        c.S2 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        var VAR__188 = c.V0;
        c.S4 = unchecked(c.V0 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)0x0002), c.S4, VAR__188);
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        for (;;)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // The block at SP+16 starts with the word 1 << i (8 for i = 3), and the word at SP+20
            // is a field mask reset to 0.
            c.V0 = 0x0001U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            var VAR__191 = c.S1;
            var VAR__192 = c.V0;
            c.V0 = VAR__192 << ((int)VAR__191 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)VAR__191 & 31, c.V0, VAR__192);
            mem.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            // Flag bit 0x1 sets the mask to 3, not an OR, which is safe because the mask is still
            // 0 at this point. It also copies the record's halfwords at offsets 0 and 2 to SP+24
            // and SP+26.
            c.V0 = mem.ReadU8(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var VAR__194 = c.V0;
            c.V0 = c.V0 & 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0001), c.V0, VAR__194);
            if (c.V0 == 0)
            {
                c.V0 = 0x0003U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x0003U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                c.V0 = mem.ReadU16(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3, c.V0);
                mem.WriteU16(c.SP + 24, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                c.V0 = mem.ReadU16(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4, c.V0);
                mem.WriteU16(c.SP + 26, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            }

            // Flag bit 0x4 adds 0x10 to the mask and copies the record halfword at offset 4 to
            // SP+36.
            c.V0 = mem.ReadU8(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var VAR__205 = c.V0;
            c.V0 = c.V0 & 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0004), c.V0, VAR__205);
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
                var VAR__207 = c.V0;
                c.V0 = c.V0 | 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x0010), c.V0, VAR__207);
                mem.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                c.At = 0x8001_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                var VAR__209 = c.At;
                var VAR__210 = c.S2;
                c.At = unchecked(VAR__209 + VAR__210);
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, VAR__209, VAR__210);
                c.V0 = mem.ReadU16(c.At - 0x1A4C);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.At - 0x1A4C), c.V0);
                mem.WriteU16(c.SP + 36, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36, c.V0);
            }

            // Flag bit 0x8 adds 0x80 to the mask and stores the offset-6 halfword times 8 as a
            // word at SP+44. For example, 0x0200 is stored as 0x1000, and because the read
            // zero-extends, 0xFFFF is stored as 0x7FFF8.
            c.V0 = mem.ReadU8(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var VAR__221 = c.V0;
            c.V0 = c.V0 & 0x8;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0008), c.V0, VAR__221);
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
                var VAR__223 = c.V0;
                c.V0 = c.V0 | 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x0080), c.V0, VAR__223);
                mem.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                c.At = 0x8001_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                var VAR__225 = c.At;
                var VAR__226 = c.S2;
                c.At = unchecked(VAR__225 + VAR__226);
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 18, c.At, VAR__225, VAR__226);
                c.V0 = mem.ReadU16(c.At - 0x1A4A);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.At - 0x1A4A), c.V0);
                var VAR__228 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, VAR__228);
                mem.WriteU32(c.SP + 44, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44, c.V0);
            }

            // Flag bit 0x10 adds 0x60000 to the mask and copies the halfwords at offsets 8 and 10
            // to SP+74 and SP+76. Fields whose bit is clear keep whatever the stack held,
            // including values from earlier indices.
            c.V0 = mem.ReadU8(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var VAR__231 = c.V0;
            c.V0 = c.V0 & 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0010), c.V0, VAR__231);
            if (c.V0 == 0)
            {
                c.V1 = 0x06_0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x06_0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
                var VAR__235 = c.V0;
                var VAR__236 = c.V1;
                c.V0 = VAR__235 | VAR__236;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, VAR__235, VAR__236);
                mem.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                c.V0 = mem.ReadU16(c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S5, c.V0);
                mem.WriteU16(c.SP + 74, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 74, c.V0);
                c.V0 = mem.ReadU16(c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6, c.V0);
                mem.WriteU16(c.SP + 76, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 76, c.V0);
            }

            c.V0 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
            // SpuSetVoiceAttr_main is called only when at least one of bits 0x1, 0x4, 0x8 or 0x10
            // was set. It receives the block's address, SP+16, in A0.
            if (c.V0 != 0)
            {
                var VAR__249 = c.SP;
                c.A0 = unchecked(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x0010), c.A0, VAR__249);
                c.RA = 0x8005_79DC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SpuSetVoiceAttr_main(c, m);
                // If the callee leaves RA different from the return address set just before it,
                // this method returns at once. That return skips clearing the flag byte, the
                // remaining indices, the mask calls and the register and SP restore.
                if (c.RA != 0x8005_79DC) return;
            }

            // The flag byte is cleared on every index, whether or not the call was made.
            mem.WriteU8(c.S0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S0), 0u);
            // The flag pointer advances by 1 and the record pointers by 16. S3 advances only when
            // another iteration follows.
            var VAR__250 = c.S0;
            c.S0 = unchecked(c.S0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x0001), c.S0, VAR__250);
            var VAR__251 = c.S6;
            c.S6 = unchecked(c.S6 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, unchecked((short)0x0010), c.S6, VAR__251);
            var VAR__252 = c.S5;
            c.S5 = unchecked(c.S5 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)0x0010), c.S5, VAR__252);
            var VAR__253 = c.S2;
            c.S2 = unchecked(c.S2 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x0010), c.S2, VAR__253);
            var VAR__254 = c.S4;
            c.S4 = unchecked(c.S4 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)0x0010), c.S4, VAR__254);
            var VAR__255 = c.S1;
            c.S1 = unchecked(c.S1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x0001), c.S1, VAR__255);
            var VAR__257 = c.S1;
            c.V0 = (uint)((int)c.S1 < 0x18 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)0x0018), c.V0, VAR__257);
            if (c.V0 == 0) break;
            var VAR__258 = c.S3;
            c.S3 = unchecked(c.S3 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)0x0010), c.S3, VAR__258);
        }

        var VAR__263 = c.S3;
        c.S3 = unchecked(c.S3 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)0x0010), c.S3, VAR__263);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // The mask is (byte at 0x8000E77A << 16) | halfword at 0x8000E778. Only the low byte of
        // the upper halfword is used, so the mask spans 24 bits; for example, 0x03 and 0x8001 give
        // 0x00038001.
        c.A1 = mem.ReadU8(c.A1 - 0x1886);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.V0 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU16(c.V0 - 0x1888);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.V0 - 0x1888), c.V0);
        var VAR__266 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, VAR__266);
        var VAR__268 = c.A1;
        var VAR__269 = c.V0;
        c.A1 = VAR__268 | VAR__269;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, VAR__268, VAR__269);
        c.RA = 0x8005_7A24;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The first SpuSetKey_main call receives A0 = 0 and this first mask.
        SpuSetKey_main(c, m);
        // The second call receives A0 = 1 and the mask at 0x8000E078/0x8000E07A. Before the
        // callback loop, that mask had the first mask's bits removed.
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = mem.ReadU8(c.A1 - 0x1F86);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.V0 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU16(c.V0 - 0x1F88);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.V0 - 0x1F88), c.V0);
        var VAR__272 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, VAR__272);
        var VAR__274 = c.A1;
        var VAR__275 = c.V0;
        c.A1 = VAR__274 | VAR__275;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, VAR__274, VAR__275);
        c.RA = 0x8005_7A44;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SpuSetKey_main(c, m);
        // SpuSetReverbVoice receives A0 = 8 and the mask (byte at 0x8000E07E << 16) | halfword at
        // 0x8000E07C, built the same way. That mask is not cleared afterwards.
        c.A0 = 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = mem.ReadU8(c.A1 - 0x1F82);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.V0 = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU16(c.V0 - 0x1F84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.V0 - 0x1F84), c.V0);
        var VAR__278 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, VAR__278);
        var VAR__280 = c.A1;
        var VAR__281 = c.V0;
        c.A1 = VAR__280 | VAR__281;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, VAR__280, VAR__281);
        c.RA = 0x8005_7A64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SpuSetReverbVoice(c, m);
        c.At = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Both key masks are zeroed after use, so any bits set later build up fresh for the next
        // pass.
        mem.WriteU16(c.At - 0x1888, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.At - 0x1888), 0u);
        c.At = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At - 0x1886, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.At - 0x1886), 0u);
        c.At = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At - 0x1F88, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.At - 0x1F88), 0u);
        c.At = 0x8001_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU16(c.At - 0x1F86, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.At - 0x1F86), 0u);
        // The epilogue reloads RA and S0–S6 from the frame and then releases the 136 bytes.
        c.RA = mem.ReadU32(c.SP + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 132, c.RA);
        c.S6 = mem.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 128, c.S6);
        c.S5 = mem.ReadU32(c.SP + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 124, c.S5);
        c.S4 = mem.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 120, c.S4);
        c.S3 = mem.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 116, c.S3);
        c.S2 = mem.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 112, c.S2);
        c.S1 = mem.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 108, c.S1);
        c.S0 = mem.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 104, c.S0);
        var VAR__285 = c.SP;
        c.SP = unchecked(c.SP + 136);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)136), c.SP, VAR__285);
    }
}
