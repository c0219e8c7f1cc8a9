/*
 * For each of 24 voices whose bit is set in the first word of a record passed in A0, this copies
 * fields of that record into a 16-byte block of halfwords per voice and into a halfword table at
 * 0x8005FF68 + 2*voice. The block base is re-read from the word at 0x8005FEBC before every write.
 * The record's second word picks which attributes to write, and zero there means all of them. Some
 * fields are clamped and packed into shared halfwords, one comes from _spu_note2pitch_main, and
 * two are passed on to _spu_FsetRXXa_main. A final two-pass loop works on stack words before the
 * saved registers are restored.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Reads the record pointer from A0 and the fixed addresses used below. Record layout as used
    /// here: +0 is the voice bitmask word and +4 is the attribute mask word. Halfwords sit at +8,
    /// +10, +12, +14, +20, +22, +24, +48, +50, +52, +54, +56, +58 and +60. Words sit at +28, +32,
    /// +36, +40 and +44. The method returns nothing in C#; all results are memory writes or
    /// register changes in the CpuContext.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuSetVoiceAttr_main(CpuContext c, IMemory m)
    {
        // The direct cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
        // No write has happened by that point, so nothing is left half done.
        var ps = (PSMemory)m;

        //// Prologue
        // addiu       $sp, $sp, -0x38
        var temp_sp_1 = c.SP;
        // Adding 4294967240 wraps to a 56-byte decrease of SP, the same as the addiu -0x38 above
        // it.
        c.SP += 4294967240u;
        // Every operation in this method is followed by a PgxpCpu call of the matching kind,
        // guarded by Pgxp.Pgxp.CpuTracking. Each call gets register numbers plus the new and prior
        // values, so tracking sees each step in order. Its results are never read here, so leaving
        // these calls in or out does not change what is written.
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(4294967240u)), c.SP, temp_sp_1);
        // sw          $s0, 0x18($sp)
        ps.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        // move        $s0, $a0
        c.S0 = (uint)(c.A0);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        // sw          $s4, 0x28($sp)
        ps.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        // move        $s4, $zero
        c.S4 = (uint)(0);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 0, c.S4);
        // sw          $ra, 0x30($sp)
        ps.WriteU32(c.SP + 48u, c.RA);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 48u, c.RA);
        // sw          $s5, 0x2C($sp)
        ps.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 44u, c.S5);
        // sw          $s3, 0x24($sp)
        ps.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        // sw          $s2, 0x20($sp)
        ps.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        // sw          $s1, 0x1C($sp)
        ps.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        // lw          $s1, 4($a0)
        c.S1 = (uint)(ps.ReadU32(c.S0 + 4u));
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.S0 + 4u, c.S1);
        // lui         $s5, 0x8006
        c.S5 = (uint)(2147876864u);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(21, c.S5);
        // addiu       $s5, $s5, -0x98
        var temp_s5_1 = c.S5;
        // 0x80060000 minus 152 gives 0x8005FF68. S5 moves by 2 per voice, so inside the loop it
        // always addresses the halfword 0x8005FF68 + 2*S4.
        c.S5 = c.S5 - 152u;
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 21, unchecked((short)(4294967144u)), c.S5, temp_s5_1);
        // sltiu       $s2, $s1, 1
        var temp_s1_1 = c.S1;
        // S2 is 1 only when the attribute mask is 0. Every test below has the form S2 != 0 or the
        // bit is set, so a zero mask writes every attribute and also takes every sub-choice.
        // Example: mask 0 runs all blocks for each selected voice, while mask 0x40 only updates
        // the table slot.
        c.S2 = (uint)(c.S1 < 1u ? 1 : 0);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(18, 17, unchecked((ushort)(1u)), c.S2, temp_s1_1);

        // One pass per voice, 0 to 23. The only exits are the break when S4 reaches 24 and the
        // early return after Dispatcher.Call.
        while (true)
        {
            // Interrupts.Poll runs at the top of each pass, before the voice bit is checked, so it
            // is called for skipped voices too.
            Interrupts.Poll(c, m);
            c.V0 = 1u;
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            c.V1 = ps.ReadU32(c.S0);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0, c.V1);
            var temp_s4_1 = c.S4;
            var temp_v0_1 = c.V0;
            // This builds 1 << S4. S4 never exceeds 23 here, so the & 31 never changes the shift.
            // Example: voice 5 gives 0x20, which is then ANDed with the voice bitmask at record+0.
            c.V0 = temp_v0_1 << ((int)temp_s4_1 & 31);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, (int)temp_s4_1 & 31, c.V0, temp_v0_1);
            var temp_v1_1 = c.V1;
            var temp_v0_2 = c.V0;
            c.V1 = c.V1 & c.V0;
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1_1, temp_v0_2);

            // A clear voice bit skips every write for that voice, but S4 and S5 still advance
            // below, so the table slot stays in step with the index.
            if (c.V1 != 0u)
            {
                bool apply;

                var temp_s4_2 = c.S4;
                // S3 = voice*8. The write sites double it to voice*16, the stride between voice
                // blocks. S3 | 3 and S3 | 7 become the first argument of the two helper calls.
                // Example: voice 2 gives S3 = 16, block offset 32, and arguments 19 and 23.
                c.S3 = c.S4 << 3;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(19, 20, 3, c.S3, temp_s4_2);
                // V0 is computed only when S2 is 0. When S2 is 1, the || in the next test
                // short-circuits, so the value V0 still holds is never read.
                if (c.S2 == 0u)
                {
                    var temp_s1_2 = c.S1;
                    c.V0 = c.S1 & 16u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(16u)), c.V0, temp_s1_2);
                }
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    var temp_s4_3 = c.S4;
                    // S4 << 4 gives the same voice*16 offset as S3 << 1 does elsewhere.
                    c.V0 = c.S4 << 4;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 20, 4, c.V0, temp_s4_3);
                    c.V1 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    // The block base is loaded from 0x8005FEBC at each write site instead of being
                    // kept in a register. A change to that word made by the helpers or by
                    // Interrupts.Poll is therefore picked up at the next write.
                    c.V1 = ps.ReadU32(c.V1 - 324u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 324u, c.V1);
                    c.A0 = ps.ReadU16(c.S0 + 20u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S0 + 20u, c.A0);
                    var temp_v0_3 = c.V0;
                    var temp_v1_2 = c.V1;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_3, temp_v1_2);
                    // This stores the record+20 halfword at offset 4 of the voice block. The 0x20
                    // block below writes offset 4 again, so when both bits are set, or the mask is
                    // 0, the pitch result replaces this value.
                    ps.WriteU16(c.V0 + 4u, unchecked((ushort)(c.A0)));
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.V0 + 4u, c.A0);
                }

                var temp_s1_3 = c.S1;
                c.V0 = c.S1 & 64u;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(64u)), c.V0, temp_s1_3);
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    // With bit 0x40, the record+24 halfword goes into this voice's table slot at
                    // S5. The 0x20 block right below reads the slot back.
                    c.V0 = ps.ReadU16(c.S0 + 24u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 24u, c.V0);
                    ps.WriteU16(c.S5, unchecked((ushort)(c.V0)));
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S5, c.V0);
                }

                var temp_s1_4 = c.S1;
                c.V0 = c.S1 & 32u;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(32u)), c.V0, temp_s1_4);
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    // The slot holds the value just written when bit 0x40 is also set. Otherwise
                    // it holds whatever an earlier call left there for this voice.
                    c.A1 = ps.ReadU16(c.S5);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S5, c.A1);
                    c.A3 = ps.ReadU16(c.S0 + 22u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.S0 + 22u, c.A3);
                    var temp_a1_1 = c.A1;
                    // Both halfwords are split into a high byte and a low byte. The slot gives A0
                    // = high and A1 = low, and record+22 gives A2 = high and A3 = low. ReadU16
                    // zero-extends, so each part is 0 to 255. Example: a slot value of 0x3C10
                    // gives A0 = 0x3C and A1 = 0x10.
                    c.A0 = c.A1 >> 8;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 5, 8, c.A0, temp_a1_1);
                    var temp_a1_2 = c.A1;
                    c.A1 = c.A1 & 255u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, unchecked((ushort)(255u)), c.A1, temp_a1_2);
                    var temp_a3_1 = c.A3;
                    c.A2 = c.A3 >> 8;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Srl(6, 7, 8, c.A2, temp_a3_1);
                    var temp_a3_2 = c.A3;
                    c.A3 = c.A3 & 255u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 7, unchecked((ushort)(255u)), c.A3, temp_a3_2);
                    // RA is set as a call would set it before branching. Execution continues at
                    // the next line once the direct C# call returns.
                    c.RA = (uint)(2147819544u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // The store below takes the helper's result from V0.
                    _spu_note2pitch_main(c, m);
                    // A0 was used as a call argument, so the block base is read again from
                    // 0x8005FEBC before the result is stored.
                    c.A0 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    c.A0 = ps.ReadU32(c.A0 - 324u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 - 324u, c.A0);
                    var temp_s3_1 = c.S3;
                    c.V1 = c.S3 << 1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 19, 1, c.V1, temp_s3_1);
                    var temp_v1_3 = c.V1;
                    var temp_a0_1 = c.A0;
                    c.V1 = c.V1 + c.A0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, temp_v1_3, temp_a0_1);
                    // The helper's result goes to offset 4 of the voice block, overwriting any
                    // value the 0x10 block stored there this pass.
                    ps.WriteU16(c.V1 + 4u, unchecked((ushort)(c.V0)));
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 4u, c.V0);
                }

                var temp_s1_5 = c.S1;
                c.V0 = c.S1 & 1u;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(1u)), c.V0, temp_s1_5);
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    // With bit 1, the record+8 halfword is read. A1 keeps its low 15 bits as the
                    // value to write. A0 = 0 means no mode bits, and it stays 0 unless the mode
                    // lookup below succeeds.
                    c.V0 = ps.ReadU16(c.S0 + 8u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 8u, c.V0);
                    c.A0 = 0u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                    var temp_v0_4 = c.V0;
                    c.A1 = c.V0 & 32767u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 2, unchecked((ushort)(32767u)), c.A1, temp_v0_4);
                    // The mode lookup runs only when the mask is 0 or bit 4 is set. Otherwise the
                    // raw 15-bit value is written with no mode bits.
                    if (c.S2 == 0u)
                    {
                        var temp_s1_6 = c.S1;
                        c.V0 = c.S1 & 4u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(4u)), c.V0, temp_s1_6);
                    }
                    if (c.S2 != 0u || c.V0 != 0u)
                    {
                        c.V0 = ps.ReadU16(c.S0 + 12u);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
                        var temp_v0_5 = c.V0;
                        // The record+12 halfword minus 1, sign-extended from 16 bits, gives the
                        // table index. Example: 3 gives index 2 (byte offset 8). A value of 0
                        // gives -1, which the unsigned test below rejects, so no mode is applied.
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(4294967295u)), c.V0, temp_v0_5);
                        var temp_v0_6 = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_6);
                        var temp_v0_7 = c.V0;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 16, c.V1, temp_v0_7);
                        var temp_v1_4 = c.V1;
                        // One unsigned compare rejects both negative indices and indices of 7 or
                        // more. Only record+12 values 1 to 7 reach the table.
                        c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, unchecked((ushort)(7u)), c.V0, temp_v1_4);
                        apply = c.V0 != 0u;
                        var temp_v1_5 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, temp_v1_5);
                        if (apply)
                        {
                            c.At = 2147549184u;
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                            var temp_at_1 = c.At;
                            var temp_v0_8 = c.V0;
                            // The word is read from 0x80010000 + 3976 + 4*index, that is
                            // 0x80010F88 + 4*index.
                            c.At = c.At + c.V0;
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 2, c.At, temp_at_1, temp_v0_8);
                            c.V0 = ps.ReadU32(c.At + 3976u);
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.At + 3976u, c.V0);
                            // The loaded word is matched against seven fixed values spaced 8
                            // apart. Each match sets A0 to one of 0x8000 to 0xE000 in steps of
                            // 0x1000. Every one of them has bit 15 set, so A0 is nonzero after any
                            // match.
                            switch (c.V0)
                            {
                                case 2147819664u:
                                    c.A0 = 32768u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(32768u)), c.A0, 0u);
                                    break;
                                case 2147819672u:
                                    c.A0 = 36864u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(36864u)), c.A0, 0u);
                                    break;
                                case 2147819680u:
                                    c.A0 = 40960u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(40960u)), c.A0, 0u);
                                    break;
                                case 2147819688u:
                                    c.A0 = 45056u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(45056u)), c.A0, 0u);
                                    break;
                                case 2147819696u:
                                    c.A0 = 49152u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(49152u)), c.A0, 0u);
                                    break;
                                case 2147819704u:
                                    c.A0 = 53248u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(53248u)), c.A0, 0u);
                                    break;
                                case 2147819712u:
                                    c.A0 = 57344u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(57344u)), c.A0, 0u);
                                    break;
                                default:
                                    // Any other word goes to Dispatcher.Call with that word, and
                                    // this method returns at once. The remaining attributes, the
                                    // later voices, the final loop and the register restore below
                                    // do not run on this path.
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                            }
                        }
                    }
                    // The clamp applies only when a mode was chosen. The signed record+8 value
                    // becomes 127 if it is 128 or more and 0 if it is negative; otherwise A1
                    // already equals it. Example with a mode set: 200 becomes 127 and 0xFFF6 (-10)
                    // becomes 0. Without a mode, 0xFFF6 is written as 0x7FF6.
                    if (c.A0 != 0u)
                    {
                        c.V1 = (uint)(short)ps.ReadU16(c.S0 + 8u);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S0 + 8u, c.V1);
                        var temp_v1_6 = c.V1;
                        c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(128u)), c.V0, temp_v1_6);
                        if (c.V0 == 0u)
                        {
                            c.A1 = 127u;
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                        }
                        else if ((int)c.V1 < 0)
                        {
                            c.A1 = 0u;
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                        }
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 - 324u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 324u, c.V0);
                    var temp_s3_2 = c.S3;
                    c.V1 = c.S3 << 1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 19, 1, c.V1, temp_s3_2);
                    var temp_v1_7 = c.V1;
                    var temp_v0_9 = c.V0;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_7, temp_v0_9);
                    var temp_a1_3 = c.A1;
                    var temp_a0_2 = c.A0;
                    // The halfword written to offset 0 of the block is the value OR the mode bits.
                    // Example: A0 = 0x9000 and A1 = 127 give 0x907F.
                    c.V0 = c.A1 | c.A0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 5, 4, c.V0, temp_a1_3, temp_a0_2);
                    ps.WriteU16(c.V1, unchecked((ushort)(c.V0)));
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1, c.V0);
                }

                var temp_s1_7 = c.S1;
                c.V0 = c.S1 & 2u;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(2u)), c.V0, temp_s1_7);
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    // With bit 2, the same steps as the bit 1 block run on other fields. The value
                    // comes from record+10, the mode from record+14 (enabled by bit 8), and the
                    // table from 0x80010FA8. The result goes to offset 2 of the voice block.
                    c.V0 = ps.ReadU16(c.S0 + 10u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 10u, c.V0);
                    c.A0 = 0u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                    var temp_v0_10 = c.V0;
                    c.A1 = c.V0 & 32767u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 2, unchecked((ushort)(32767u)), c.A1, temp_v0_10);
                    if (c.S2 == 0u)
                    {
                        var temp_s1_8 = c.S1;
                        c.V0 = c.S1 & 8u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(8u)), c.V0, temp_s1_8);
                    }
                    if (c.S2 != 0u || c.V0 != 0u)
                    {
                        c.V0 = ps.ReadU16(c.S0 + 14u);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 14u, c.V0);
                        var temp_v0_11 = c.V0;
                        // As above, record+14 values 1 to 7 become indices 0 to 6, and 0 or
                        // anything from 8 up leaves A0 at 0.
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(4294967295u)), c.V0, temp_v0_11);
                        var temp_v0_12 = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_12);
                        var temp_v0_13 = c.V0;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 16, c.V1, temp_v0_13);
                        var temp_v1_8 = c.V1;
                        c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, unchecked((ushort)(7u)), c.V0, temp_v1_8);
                        apply = c.V0 != 0u;
                        var temp_v1_9 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, temp_v1_9);
                        if (apply)
                        {
                            c.At = 2147549184u;
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                            var temp_at_2 = c.At;
                            var temp_v0_14 = c.V0;
                            c.At = c.At + c.V0;
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 2, c.At, temp_at_2, temp_v0_14);
                            // The word is read from 0x80010000 + 4008 + 4*index, that is
                            // 0x80010FA8 + 4*index. The seven accepted values differ from the
                            // first table's set.
                            c.V0 = ps.ReadU32(c.At + 4008u);
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.At + 4008u, c.V0);
                            switch (c.V0)
                            {
                                case 2147819888u:
                                    c.A0 = 32768u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(32768u)), c.A0, 0u);
                                    break;
                                case 2147819896u:
                                    c.A0 = 36864u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(36864u)), c.A0, 0u);
                                    break;
                                case 2147819904u:
                                    c.A0 = 40960u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(40960u)), c.A0, 0u);
                                    break;
                                case 2147819912u:
                                    c.A0 = 45056u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(45056u)), c.A0, 0u);
                                    break;
                                case 2147819920u:
                                    c.A0 = 49152u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(49152u)), c.A0, 0u);
                                    break;
                                case 2147819928u:
                                    c.A0 = 53248u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(53248u)), c.A0, 0u);
                                    break;
                                case 2147819936u:
                                    c.A0 = 57344u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)(57344u)), c.A0, 0u);
                                    break;
                                default:
                                    // An unmatched word again hands control to Dispatcher.Call and
                                    // ends this method without running the rest.
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                            }
                        }
                    }
                    // The same clamp as for record+8 applies: 0 to 127 when a mode was chosen, and
                    // the raw 15 bits otherwise.
                    if (c.A0 != 0u)
                    {
                        c.V1 = (uint)(short)ps.ReadU16(c.S0 + 10u);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S0 + 10u, c.V1);
                        var temp_v1_10 = c.V1;
                        c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(128u)), c.V0, temp_v1_10);
                        if (c.V0 == 0u)
                        {
                            c.A1 = 127u;
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                        }
                        else if ((int)c.V1 < 0)
                        {
                            c.A1 = 0u;
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                        }
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 - 324u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 324u, c.V0);
                    var temp_s3_3 = c.S3;
                    c.V1 = c.S3 << 1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 19, 1, c.V1, temp_s3_3);
                    var temp_v1_11 = c.V1;
                    var temp_v0_15 = c.V0;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_11, temp_v0_15);
                    var temp_a1_4 = c.A1;
                    var temp_a0_3 = c.A0;
                    c.V0 = c.A1 | c.A0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 5, 4, c.V0, temp_a1_4, temp_a0_3);
                    // The packed value goes to offset 2 of the voice block. Offset 0 was written
                    // by the bit 1 block.
                    ps.WriteU16(c.V1 + 2u, unchecked((ushort)(c.V0)));
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 2u, c.V0);
                }

                var temp_s1_9 = c.S1;
                c.V0 = c.S1 & 128u;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(128u)), c.V0, temp_s1_9);
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    // With bit 0x80, the helper gets the record+28 word in A1 and voice*8 | 3 in
                    // A0. Example: voice 2 passes 19.
                    c.A1 = ps.ReadU32(c.S0 + 28u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 28u, c.A1);
                    var temp_s3_4 = c.S3;
                    c.A0 = c.S3 | 3u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 19, unchecked((ushort)(3u)), c.A0, temp_s3_4);
                    c.RA = (uint)(2147820040u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // This call, and the one for bit 0x10000, are the only places after the bit
                    // 0x20 block where RA changes. That is why RA was saved in the prologue.
                    _spu_FsetRXXa_main(c, m);
                }

                // The test value 0x10000 is placed in V0 first. It is ANDed with S1 only when S2
                // is 0; when S2 is 1 the || skips the test.
                c.V0 = 65536u;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                if (c.S2 == 0u)
                {
                    var temp_s1_10 = c.S1;
                    var temp_v0_16 = c.V0;
                    c.V0 = c.S1 & c.V0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 17, 2, c.V0, temp_s1_10, temp_v0_16);
                }
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    c.A1 = ps.ReadU32(c.S0 + 32u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 32u, c.A1);
                    var temp_s3_5 = c.S3;
                    // With bit 0x10000, the helper gets the record+32 word in A1 and voice*8 | 7
                    // in A0. Example: voice 2 passes 23.
                    c.A0 = c.S3 | 7u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 19, unchecked((ushort)(7u)), c.A0, temp_s3_5);
                    c.RA = (uint)(2147820072u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    _spu_FsetRXXa_main(c, m);
                }

                // apply starts true so that a zero mask always writes. V0 is set to voice*16 on
                // both paths because the bit test below overwrites V0 before the store needs the
                // offset.
                apply = true;
                var temp_s3_6 = c.S3;
                c.V0 = c.S3 << 1;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 1, c.V0, temp_s3_6);
                if (c.S2 == 0u)
                {
                    // With a nonzero mask, bit 0x20000 decides the write. The offset is recomputed
                    // into V0 afterwards because the AND consumed it.
                    c.V0 = 131072u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    var temp_s1_11 = c.S1;
                    var temp_v0_17 = c.V0;
                    c.V0 = c.S1 & c.V0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 17, 2, c.V0, temp_s1_11, temp_v0_17);
                    apply = c.V0 != 0u;
                    var temp_s3_7 = c.S3;
                    c.V0 = c.S3 << 1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 1, c.V0, temp_s3_7);
                }
                if (apply)
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    c.V1 = ps.ReadU32(c.V1 - 324u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 324u, c.V1);
                    c.A0 = ps.ReadU16(c.S0 + 58u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S0 + 58u, c.A0);
                    var temp_v0_18 = c.V0;
                    var temp_v1_12 = c.V1;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_18, temp_v1_12);
                    // The record+58 halfword goes to offset 8 of the voice block. The 0x800,
                    // 0x1000 and 0x8000 blocks below read and modify that same halfword, so they
                    // pack their fields into this value.
                    ps.WriteU16(c.V0 + 8u, unchecked((ushort)(c.A0)));
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.V0 + 8u, c.A0);
                }

                apply = true;
                var temp_s3_8 = c.S3;
                c.V0 = c.S3 << 1;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 1, c.V0, temp_s3_8);
                if (c.S2 == 0u)
                {
                    // Bit 0x40000 is tested the same way, with V0 reset to voice*16 after the AND.
                    c.V0 = 262144u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    var temp_s1_12 = c.S1;
                    var temp_v0_19 = c.V0;
                    c.V0 = c.S1 & c.V0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 17, 2, c.V0, temp_s1_12, temp_v0_19);
                    apply = c.V0 != 0u;
                    var temp_s3_9 = c.S3;
                    c.V0 = c.S3 << 1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 1, c.V0, temp_s3_9);
                }
                if (apply)
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    c.V1 = ps.ReadU32(c.V1 - 324u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 324u, c.V1);
                    c.A0 = ps.ReadU16(c.S0 + 60u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S0 + 60u, c.A0);
                    var temp_v0_20 = c.V0;
                    var temp_v1_13 = c.V1;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_20, temp_v1_13);
                    // The record+60 halfword goes to offset 10 of the voice block. The 0x2000 and
                    // 0x4000 blocks below pack fields into this halfword.
                    ps.WriteU16(c.V0 + 10u, unchecked((ushort)(c.A0)));
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.V0 + 10u, c.A0);
                }

                var temp_s1_13 = c.S1;
                c.V0 = c.S1 & 2048u;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(2048u)), c.V0, temp_s1_13);
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    // With bit 0x800, the record+48 halfword is read. The compare is unsigned, so
                    // any value of 128 or more, including those with bit 15 set, becomes 127.
                    c.A1 = ps.ReadU16(c.S0 + 48u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S0 + 48u, c.A1);
                    var temp_a1_5 = c.A1;
                    c.V0 = (uint)(c.A1 < 128u ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 5, unchecked((ushort)(128u)), c.V0, temp_a1_5);
                    if (c.V0 == 0u)
                    {
                        c.A1 = 127u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    }
                    // A2 is a flag bit OR-ed into the byte. It stays 0 unless the mask is 0 or bit
                    // 0x100 is set, and the record+36 word equals 5, in which case it becomes
                    // 0x80.
                    c.A2 = 0u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                    if (c.S2 == 0u)
                    {
                        var temp_s1_14 = c.S1;
                        c.V0 = c.S1 & 256u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(256u)), c.V0, temp_s1_14);
                    }
                    if (c.S2 != 0u || c.V0 != 0u)
                    {
                        c.V1 = ps.ReadU32(c.S0 + 36u);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 36u, c.V1);
                        c.V0 = 5u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.A2 = 128u;
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                        }
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 - 324u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 324u, c.V0);
                    var temp_s3_10 = c.S3;
                    c.A0 = c.S3 << 1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 19, 1, c.A0, temp_s3_10);
                    var temp_a0_4 = c.A0;
                    var temp_v0_21 = c.V0;
                    c.A0 = c.A0 + c.V0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, temp_a0_4, temp_v0_21);
                    c.V0 = ps.ReadU16(c.A0 + 8u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 8u, c.V0);
                    var temp_v0_22 = c.V0;
                    // The low byte of offset 8 is kept and the high byte is replaced by A1 | A2.
                    // Example: an old value of 0x12AB with A1 = 0x64 and A2 = 0x80 gives 0xE4AB.
                    c.V1 = c.V0 & 255u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 2, unchecked((ushort)(255u)), c.V1, temp_v0_22);
                    var temp_a1_6 = c.A1;
                    var temp_a2_1 = c.A2;
                    c.V0 = c.A1 | c.A2;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 5, 6, c.V0, temp_a1_6, temp_a2_1);
                    var temp_v0_23 = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, temp_v0_23);
                    var temp_v1_14 = c.V1;
                    var temp_v0_24 = c.V0;
                    c.V1 = c.V1 | c.V0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1_14, temp_v0_24);
                    ps.WriteU16(c.A0 + 8u, unchecked((ushort)(c.V1)));
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A0 + 8u, c.V1);
                }

                var temp_s1_15 = c.S1;
                c.V0 = c.S1 & 4096u;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(4096u)), c.V0, temp_s1_15);
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    // With bit 0x1000, the record+50 halfword is clamped to 15 and placed in bits
                    // 4 to 7 of offset 8.
                    c.A1 = ps.ReadU16(c.S0 + 50u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S0 + 50u, c.A1);
                    var temp_a1_7 = c.A1;
                    c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 5, unchecked((ushort)(16u)), c.V0, temp_a1_7);
                    if (c.V0 == 0u)
                    {
                        c.A1 = 15u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 - 324u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 324u, c.V0);
                    var temp_s3_11 = c.S3;
                    c.A0 = c.S3 << 1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 19, 1, c.A0, temp_s3_11);
                    var temp_a0_5 = c.A0;
                    var temp_v0_25 = c.V0;
                    c.A0 = c.A0 + c.V0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, temp_a0_5, temp_v0_25);
                    c.V0 = ps.ReadU16(c.A0 + 8u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 8u, c.V0);
                    var temp_a1_8 = c.A1;
                    c.V1 = c.A1 << 4;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 5, 4, c.V1, temp_a1_8);
                    var temp_v0_26 = c.V0;
                    // The mask 0xFF0F clears bits 4 to 7 and keeps the rest. Example: 0xE4AB with
                    // A1 = 9 becomes 0xE40B | 0x90 = 0xE49B.
                    c.V0 = c.V0 & 65295u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(65295u)), c.V0, temp_v0_26);
                    var temp_v0_27 = c.V0;
                    var temp_v1_15 = c.V1;
                    c.V0 = c.V0 | c.V1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_27, temp_v1_15);
                    ps.WriteU16(c.A0 + 8u, unchecked((ushort)(c.V0)));
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 8u, c.V0);
                }

                var temp_s1_16 = c.S1;
                c.V0 = c.S1 & 8192u;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(8192u)), c.V0, temp_s1_16);
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    // With bit 0x2000, the record+52 halfword is clamped to 127. A2 starts at
                    // 0x100 and is changed only by the record+40 choice below.
                    c.A1 = ps.ReadU16(c.S0 + 52u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S0 + 52u, c.A1);
                    var temp_a1_9 = c.A1;
                    c.V0 = (uint)(c.A1 < 128u ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 5, unchecked((ushort)(128u)), c.V0, temp_a1_9);
                    if (c.V0 == 0u)
                    {
                        c.A1 = 127u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    }
                    c.A2 = 256u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    if (c.S2 == 0u)
                    {
                        var temp_s1_17 = c.S1;
                        c.V0 = c.S1 & 512u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(512u)), c.V0, temp_s1_17);
                    }
                    // When the mask is 0 or bit 0x200 is set, the record+40 word picks A2. 5 gives
                    // 0x200, 7 gives 0x300, 1 gives 0, and any other value leaves 0x100. Values of
                    // 6 and up go to the test against 7, and values under 6 go to the test against
                    // 1.
                    if (c.S2 != 0u || c.V0 != 0u)
                    {
                        c.V1 = ps.ReadU32(c.S0 + 40u);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 40u, c.V1);
                        c.V0 = 5u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            var temp_v1_16 = c.V1;
                            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(6u)), c.V0, temp_v1_16);
                            c.A2 = 512u;
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                        }
                        else
                        {
                            var temp_v1_17 = c.V1;
                            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(6u)), c.V0, temp_v1_17);
                            if (c.V0 == 0u)
                            {
                                c.V0 = 1u;
                                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                c.V0 = 7u;
                                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                if (c.V1 == c.V0)
                                {
                                    c.A2 = 768u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                                }
                            }
                            else
                            {
                                c.V0 = 1u;
                                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                if (c.V1 == c.V0)
                                {
                                    c.A2 = 0u;
                                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                                }
                            }
                        }
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 - 324u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 324u, c.V0);
                    var temp_s3_12 = c.S3;
                    c.A0 = c.S3 << 1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 19, 1, c.A0, temp_s3_12);
                    var temp_a0_6 = c.A0;
                    var temp_v0_28 = c.V0;
                    c.A0 = c.A0 + c.V0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, temp_a0_6, temp_v0_28);
                    c.V0 = ps.ReadU16(c.A0 + 10u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 10u, c.V0);
                    var temp_v0_29 = c.V0;
                    // The low 6 bits of offset 10 are kept, and (A1 | A2) << 6 fills bits 6 to 15.
                    // Example: A1 = 127 and A2 = 0x300 give 0x37F << 6 = 0xDFC0. With the default
                    // 0x100, A2 sets bit 14.
                    c.V1 = c.V0 & 63u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 2, unchecked((ushort)(63u)), c.V1, temp_v0_29);
                    var temp_a1_10 = c.A1;
                    var temp_a2_2 = c.A2;
                    c.V0 = c.A1 | c.A2;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 5, 6, c.V0, temp_a1_10, temp_a2_2);
                    var temp_v0_30 = c.V0;
                    c.V0 = c.V0 << 6;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 6, c.V0, temp_v0_30);
                    var temp_v1_18 = c.V1;
                    var temp_v0_31 = c.V0;
                    c.V1 = c.V1 | c.V0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1_18, temp_v0_31);
                    ps.WriteU16(c.A0 + 10u, unchecked((ushort)(c.V1)));
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A0 + 10u, c.V1);
                }

                var temp_s1_18 = c.S1;
                c.V0 = c.S1 & 16384u;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(16384u)), c.V0, temp_s1_18);
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    // With bit 0x4000, the record+54 halfword is clamped to 31. A2 becomes 32 only
                    // when the mask is 0 or bit 0x400 is set, and the record+44 word equals 7. A1
                    // | A2 is then at most 63 and fits in 6 bits.
                    c.A1 = ps.ReadU16(c.S0 + 54u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S0 + 54u, c.A1);
                    var temp_a1_11 = c.A1;
                    c.V0 = (uint)(c.A1 < 32u ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 5, unchecked((ushort)(32u)), c.V0, temp_a1_11);
                    if (c.V0 == 0u)
                    {
                        c.A1 = 31u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    }
                    c.A2 = 0u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                    if (c.S2 == 0u)
                    {
                        var temp_s1_19 = c.S1;
                        c.V0 = c.S1 & 1024u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(1024u)), c.V0, temp_s1_19);
                    }
                    if (c.S2 != 0u || c.V0 != 0u)
                    {
                        c.V1 = ps.ReadU32(c.S0 + 44u);
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 44u, c.V1);
                        c.V0 = 3u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        c.V0 = 7u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.A2 = 32u;
                            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                        }
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 - 324u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 324u, c.V0);
                    var temp_s3_13 = c.S3;
                    c.A0 = c.S3 << 1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 19, 1, c.A0, temp_s3_13);
                    var temp_a0_7 = c.A0;
                    var temp_v0_32 = c.V0;
                    c.A0 = c.A0 + c.V0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, temp_a0_7, temp_v0_32);
                    c.V0 = ps.ReadU16(c.A0 + 10u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 10u, c.V0);
                    var temp_a1_12 = c.A1;
                    var temp_a2_3 = c.A2;
                    c.V1 = c.A1 | c.A2;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 5, 6, c.V1, temp_a1_12, temp_a2_3);
                    var temp_v0_33 = c.V0;
                    // The mask 0xFFC0 keeps bits 6 to 15 as set by the 0x2000 block, so the order
                    // of these two blocks does not lose either field. Example: an old value of
                    // 0xDFC5 with A1 = 20 and A2 = 32 gives 0xDFC0 | 0x34 = 0xDFF4.
                    c.V0 = c.V0 & 65472u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(65472u)), c.V0, temp_v0_33);
                    var temp_v0_34 = c.V0;
                    var temp_v1_19 = c.V1;
                    c.V0 = c.V0 | c.V1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_34, temp_v1_19);
                    ps.WriteU16(c.A0 + 10u, unchecked((ushort)(c.V0)));
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 10u, c.V0);
                }

                var temp_s1_20 = c.S1;
                c.V0 = c.S1 & 32768u;
                if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)(32768u)), c.V0, temp_s1_20);
                if (c.S2 != 0u || c.V0 != 0u)
                {
                    // With bit 0x8000, the record+56 halfword is clamped to 15 and placed in bits
                    // 0 to 3 of offset 8. This completes the three fields packed there with the
                    // 0x800 and 0x1000 blocks.
                    c.A1 = ps.ReadU16(c.S0 + 56u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S0 + 56u, c.A1);
                    var temp_a1_13 = c.A1;
                    c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 5, unchecked((ushort)(16u)), c.V0, temp_a1_13);
                    if (c.V0 == 0u)
                    {
                        c.A1 = 15u;
                        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 - 324u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 324u, c.V0);
                    var temp_s3_14 = c.S3;
                    c.V1 = c.S3 << 1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 19, 1, c.V1, temp_s3_14);
                    var temp_v1_20 = c.V1;
                    var temp_v0_35 = c.V0;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_20, temp_v0_35);
                    c.V0 = ps.ReadU16(c.V1 + 8u);
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 8u, c.V0);
                    var temp_v0_36 = c.V0;
                    // The mask 0xFFF0 keeps bits 4 to 15. Example: 0xE49B with A1 = 3 becomes
                    // 0xE493.
                    c.V0 = c.V0 & 65520u;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(65520u)), c.V0, temp_v0_36);
                    var temp_v0_37 = c.V0;
                    var temp_a1_14 = c.A1;
                    c.V0 = c.V0 | c.A1;
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 5, c.V0, temp_v0_37, temp_a1_14);
                    ps.WriteU16(c.V1 + 8u, unchecked((ushort)(c.V0)));
                    if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 8u, c.V0);
                }
            }

            var temp_s4_4 = c.S4;
            // The signed compare against 24 ends the loop after voice 23. The next voice starts
            // only while S4 is 0 to 23.
            c.S4 = (uint)(c.S4 + 1u);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 20, unchecked((short)(1u)), c.S4, temp_s4_4);
            var temp_s4_5 = c.S4;
            c.V0 = (uint)((int)c.S4 < 24 ? 1 : 0);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 20, unchecked((short)(24u)), c.V0, temp_s4_5);
            if (c.V0 == 0u)
            {
                break;
            }
            var temp_s5_2 = c.S5;
            // S5 advances by 2 only when another pass follows, which keeps it at 0x8005FF68 + 2*S4
            // for every voice.
            c.S5 = (uint)(c.S5 + 2u);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 21, unchecked((short)(2u)), c.S5, temp_s5_2);
        }

        var temp_s5_3 = c.S5;
        // This applies the 2-byte step that the break skipped, leaving S5 at 0x8005FF68 + 48. The
        // epilogue then reloads S5 from the stack anyway.
        c.S5 = (uint)(c.S5 + 2u);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 21, unchecked((short)(2u)), c.S5, temp_s5_3);
        c.V0 = unchecked((uint)(1));
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // Two stack locals are set here: the word at SP+20 starts at 1, and the word at SP+16 is a
        // counter starting at 0.
        ps.WriteU32(c.SP + 20u, c.V0);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        ps.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16u, 0u);

        while (true)
        {
            // The counter is re-read from the stack on each pass. The loop runs for counter values
            // 0 and 1, so it makes exactly two passes.
            c.V0 = (uint)(ps.ReadU32(c.SP + 16u));
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 16u, c.V0);
            var temp_v0_38 = c.V0;
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)(2u)), c.V0, temp_v0_38);
            if (c.V0 == 0u)
            {
                break;
            }
            // Interrupts.Poll is also called once per pass of this loop.
            Interrupts.Poll(c, m);
            c.V1 = (uint)(ps.ReadU32(c.SP + 20u));
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 20u, c.V1);
            var temp_v1_21 = c.V1;
            // Shifts and adds give 2v + v = 3v, then 4 * 3v = 12v, then 12v + v = 13v. Starting
            // from 1, the word at SP+20 becomes 13 and then 169.
            c.V0 = (uint)(c.V1 << 1);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_21);
            var temp_v0_39 = c.V0;
            var temp_v1_22 = c.V1;
            c.V0 = (uint)(c.V0 + c.V1);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_39, temp_v1_22);
            var temp_v0_40 = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_40);
            var temp_v0_41 = c.V0;
            var temp_v1_23 = c.V1;
            c.V0 = (uint)(c.V0 + c.V1);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_41, temp_v1_23);
            ps.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = (uint)(ps.ReadU32(c.SP + 16u));
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 16u, c.V0);
            var temp_v0_42 = c.V0;
            // The counter is incremented and stored back, so the next check at SP+16 sees 1 and
            // then 2.
            c.V0 = (uint)(c.V0 + 1u);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(1u)), c.V0, temp_v0_42);
            ps.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        }

        // lw          $ra, 0x30($sp)
        c.RA = (uint)(ps.ReadU32(c.SP + 48u));
        // Each saved register comes back from the same frame slot it was stored in by the
        // prologue. Because the slots are distinct, the reload order does not matter. RA gets back
        // the value it had on entry, undoing the changes made for the helper calls.
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        // lw          $s5, 0x2C($sp)
        c.S5 = (uint)(ps.ReadU32(c.SP + 44u));
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 44u, c.S5);
        // lw          $s4, 0x28($sp)
        c.S4 = (uint)(ps.ReadU32(c.SP + 40u));
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        // lw          $s3, 0x24($sp)
        c.S3 = (uint)(ps.ReadU32(c.SP + 36u));
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        // lw          $s2, 0x20($sp)
        c.S2 = (uint)(ps.ReadU32(c.SP + 32u));
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        // lw          $s1, 0x1C($sp)
        c.S1 = (uint)(ps.ReadU32(c.SP + 28u));
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        // lw          $s0, 0x18($sp)
        c.S0 = (uint)(ps.ReadU32(c.SP + 24u));
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        // addiu       $sp, $sp, 0x38
        var temp_sp_2 = c.SP;
        // Adding 56 releases the frame, so SP returns to its value on entry. On this normal path
        // V0 is left at 0 by the final loop compare.
        c.SP = c.SP + 56u;
        if (Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(56u)), c.SP, temp_sp_2);
        //// Epilogue
    }
}
