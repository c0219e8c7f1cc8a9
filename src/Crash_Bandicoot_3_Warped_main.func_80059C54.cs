/*
 * Caps two caller values in a per-key block, then walks a table of 54-byte records. For each
 * record whose 16-bit key matches the caller's A0, it calls _SsVmVSetUp and works out two 16-bit
 * results from the capped values and several table bytes. The low byte of A0 picks a pointer from
 * a word table, and the high byte adds 176 bytes per step to it. That gives the block whose
 * offsets 88 and 90 receive A1 and A2, each capped at 127. Each matching record's results go into
 * 16-byte-stride slots, and a per-record flag byte gets its low two bits set. Callee-saved
 * registers S0 to S5 carry the record offset, counter, block pointer, constants and key across the
 * call, and the sign-extended low half of A0 comes back in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
        public static partial class Crash_Bandicoot_3_Warped_main
        {
            /// <summary>
            /// Inputs arrive in CPU registers: A0 is a key whose low byte and high byte select the
            /// block, and whose low 16 bits are compared with each record; A1 and A2 are the values
            /// stored at block offsets 88 and 90. Nothing is returned through C#. The result is V0,
            /// and S0 to S5, RA and SP come back with their entry values. NoInlining keeps the JIT
            /// from folding this body into its callers.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void func_80059C54(CpuContext cpu, IMemory memory)
            {
                // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
                // The typed reference is used for every direct read and write here, while the
                // untyped memory object is what gets handed on to Interrupts.Poll and _SsVmVSetUp.
                PSMemory mem = (PSMemory)memory;
                unsafe
                {
                    // The 72-byte frame opened here holds the saved RA and S0 to S5 at offsets 40
                    // to 64. The same SP offsets are read back before SP is raised by 72 at the
                    // end, so SP must not change between here and the restore. Every step that
                    // follows also reports the same operation and operand values to PgxpCpu when
                    // Pgxp.CpuTracking is on; byte loads call Invalidate instead, since they carry
                    // no tracked value.
                    uint spOriginal_1 = cpu.SP;
                    cpu.SP = cpu.SP - 72u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-72)), cpu.SP, spOriginal_1);}
                    uint tempOriginal_2 = cpu.A0;
                    // A3 becomes the low byte of the key times 4, a byte offset into a table of
                    // 32-bit words. For example, A0 = 0x0305 gives A3 = 5 * 4 = 20.
                    cpu.A3 = (cpu.A0 & 255u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 4, unchecked((ushort)255u), cpu.A3, tempOriginal_2);}
                    uint tempOriginal_3 = cpu.A3;
                    cpu.A3 = (cpu.A3 << 2); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(7, 7, 2, cpu.A3, tempOriginal_3);}
                    uint tempOriginal_4 = cpu.A0;
                    // The high byte is masked out while still in place. Because the masked value
                    // is never negative, the arithmetic shift on the next step acts like a logical
                    // one and yields a number from 0 to 255.
                    cpu.V1 = (cpu.A0 & 65280u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 4, unchecked((ushort)65280u), cpu.V1, tempOriginal_4);}
                    uint tempOriginal_5 = cpu.V1;
                    cpu.V1 = unchecked((uint)((int)cpu.V1 >> 8)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, cpu.V1, tempOriginal_5);}
                    uint tempOriginal_6 = cpu.V1;
                    // These four steps turn the high byte h into 11h without a multiply: h*2 + h =
                    // 3h, then 3h*4 = 12h, then 12h - h = 11h. The shift by 4 further down makes
                    // it 176h. With A0 = 0x0305, h = 3, so V0 ends as 33 here and 528 after the
                    // shift.
                    cpu.V0 = (cpu.V1 << 1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, cpu.V0, tempOriginal_6);}
                    uint tempOriginal_7 = cpu.V0;
                    uint tempOriginal_8 = cpu.V1;
                    cpu.V0 = (tempOriginal_7 + tempOriginal_8); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, cpu.V0, tempOriginal_7, tempOriginal_8);}
                    uint tempOriginal_9 = cpu.V0;
                    cpu.V0 = (cpu.V0 << 2); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, cpu.V0, tempOriginal_9);}
                    uint tempOriginal_10 = cpu.V0;
                    uint tempOriginal_11 = cpu.V1;
                    cpu.V0 = (tempOriginal_10 - tempOriginal_11); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, cpu.V0, tempOriginal_10, tempOriginal_11);}
                    // RA and S0 to S5 are saved before any of them is overwritten. S1 to S5 are
                    // reassigned further down and must keep their values across the _SsVmVSetUp
                    // call, so the frame copies are the only record of the caller's values until
                    // the restore at the end.
                    mem.WriteU32(unchecked(cpu.SP + 64), cpu.RA); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, cpu.SP + 64u, cpu.RA);}
                    mem.WriteU32(unchecked(cpu.SP + 60), cpu.S5); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, cpu.SP + 60u, cpu.S5);}
                    mem.WriteU32(unchecked(cpu.SP + 56), cpu.S4); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, cpu.SP + 56u, cpu.S4);}
                    mem.WriteU32(unchecked(cpu.SP + 52), cpu.S3); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, cpu.SP + 52u, cpu.S3);}
                    mem.WriteU32(unchecked(cpu.SP + 48), cpu.S2); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, cpu.SP + 48u, cpu.S2);}
                    mem.WriteU32(unchecked(cpu.SP + 44), cpu.S1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, cpu.SP + 44u, cpu.S1);}
                    mem.WriteU32(unchecked(cpu.SP + 40), cpu.S0); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, cpu.SP + 40u, cpu.S0);}
                    // At is loaded with 0x80070000 as the upper half of an address. Adding A3 and
                    // then subtracting 10256 forms the address of the word-table entry chosen by
                    // the key's low byte.
                    cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                    uint tempOriginal_12 = cpu.At;
                    uint tempOriginal_13 = cpu.A3;
                    cpu.At = (tempOriginal_12 + tempOriginal_13); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 7, cpu.At, tempOriginal_12, tempOriginal_13);}
                    // V1 receives the pointer from that table entry. No check is made on it, so a
                    // zero or stray entry makes every later access through S2 land at that value
                    // plus the offsets used below.
                    cpu.V1 = mem.ReadU32(unchecked(cpu.At - 10256)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, cpu.At - 10256u, cpu.V1);}
                    uint tempOriginal_14 = cpu.V0;
                    cpu.V0 = (cpu.V0 << 4); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, cpu.V0, tempOriginal_14);}
                    uint tempOriginal_15 = cpu.V1;
                    uint tempOriginal_16 = cpu.V0;
                    // S2 = table pointer + 176 * high byte, so each high-byte step moves to the
                    // next 176-byte block. For A0 = 0x0305, S2 = entry 5 of the table + 528. S2 is
                    // a callee-saved register, so it still holds this block address after the call
                    // inside the loop.
                    cpu.S2 = (tempOriginal_15 + tempOriginal_16); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 3, 2, cpu.S2, tempOriginal_15, tempOriginal_16);}
                    // The low 16 bits of A1 go into the block at offset 88. The value is read
                    // straight back with ReadU16, which is not sign-extended, so it lies in
                    // 0..65535 when compared below.
                    mem.WriteU16(unchecked(cpu.S2 + 88), (ushort)cpu.A1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sh(5, cpu.S2 + 88u, cpu.A1);}
                    cpu.V0 = mem.ReadU16(unchecked(cpu.S2 + 88)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, cpu.S2 + 88u, cpu.V0);}
                    // S5 keeps the whole entry value of A0. Its low 16 bits, sign-extended, are
                    // both the key each record is matched against and the value returned in V0.
                    cpu.S5 = cpu.A0; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 4, cpu.S5);}
                    uint tempOriginal_17 = cpu.V0;
                    // This is an unsigned test for the stored offset-88 value being below 127. A
                    // value such as 0xFFFF, meant as -1, reads as 65535 here and is therefore
                    // capped like any large number.
                    cpu.V0 = (uint)(cpu.V0 < 127u ? 1: 0); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, unchecked((ushort)127u), cpu.V0, tempOriginal_17);}
                    if (cpu.V0 != 0)
                    {
                        // Both branches store the low half of A2 at offset 90 first, so that field
                        // is written whether or not offset 88 needs capping.
                        mem.WriteU16(unchecked(cpu.S2 + 90), (ushort)cpu.A2); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sh(6, cpu.S2 + 90u, cpu.A2);}
                    }
                    else
                    {
                        mem.WriteU16(unchecked(cpu.S2 + 90), (ushort)cpu.A2); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sh(6, cpu.S2 + 90u, cpu.A2);}
                        cpu.V0 = 127u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, cpu.V0);}
                        // Values of 127 or more at offset 88 are overwritten with 127. For A1 =
                        // 200, the field ends as 127; for A1 = 50, it stays 50.
                        mem.WriteU16(unchecked(cpu.S2 + 88), (ushort)cpu.V0); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, cpu.S2 + 88u, cpu.V0);}
                    }
                    // The offset-90 field gets the same unsigned cap. It is reread from memory
                    // rather than taken from A2, so the test sees exactly the 16 bits that were
                    // stored.
                    cpu.V0 = mem.ReadU16(unchecked(cpu.S2 + 90)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, cpu.S2 + 90u, cpu.V0);}
                    uint tempOriginal_18 = cpu.V0;
                    cpu.V0 = (uint)(cpu.V0 < 127u ? 1: 0); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, unchecked((ushort)127u), cpu.V0, tempOriginal_18);}
                    if (cpu.V0 != 0)
                    {
                        // V0 is set to 127 on both paths, but only the capping branch writes it to
                        // memory. The next real use of V0 reloads it, so this value does not reach
                        // the loop.
                        cpu.V0 = 127u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, cpu.V0);}
                    }
                    else
                    {
                        cpu.V0 = 127u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, cpu.V0);}
                        mem.WriteU16(unchecked(cpu.S2 + 90), (ushort)cpu.V0); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, cpu.S2 + 90u, cpu.V0);}
                    }
                    // The unsigned byte at 0x80070000 - 6028 is the number of records to visit. A
                    // count of zero skips the loop entirely, and only the return value and
                    // register restore below still run.
                    cpu.V0 = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, cpu.V0);}
                    cpu.V0 = mem.ReadU8(unchecked(cpu.V0 - 6028)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                    if(cpu.V0 == 0)
                    {
                        // S1 is the record counter, starting at 0. It is set on both paths so it
                        // is defined for the loop and for the unused tail after the branch.
                        cpu.S1 = 0u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, cpu.S1);}
                    }
                    else
                    {
                        cpu.S1 = 0u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, cpu.S1);}
                        // S4 and S3 are multiplier constants built from a high half and an OR-ed
                        // low half. They are loaded once before the loop and live in callee-saved
                        // registers so they survive each _SsVmVSetUp call without reloading.
                        cpu.S4 = 33816576u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(20, cpu.S4);}
                        uint tempOriginal_19 = cpu.S4;
                        cpu.S4 = (cpu.S4 | 2065u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Ori(20, 20, unchecked((ushort)2065u), cpu.S4, tempOriginal_19);}
                        cpu.S3 = 2181562368u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, cpu.S3);}
                        uint tempOriginal_20 = cpu.S3;
                        cpu.S3 = (cpu.S3 | 8323u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Ori(19, 19, unchecked((ushort)8323u), cpu.S3, tempOriginal_20);}
                        uint tempOriginal_21 = cpu.S1;
                        // V1 is primed with the counter in the top 16 bits. The first step inside
                        // the loop shifts it back arithmetically, giving the counter sign-extended
                        // from 16 bits. The same priming is repeated at the bottom of each pass.
                        cpu.V1 = (cpu.S1 << 16); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 17, 16, cpu.V1, tempOriginal_21);}
                        // The loop runs as a do-while: the first pass is guarded only by the
                        // nonzero count above, and later passes by the signed comparison at the
                        // bottom. The only exit is the break taken when the incremented counter is
                        // no longer below the count byte.
                        while(true)
                        {
                            // Interrupts.Poll runs once per pass, before the record is examined.
                            // Anything it changes in memory, such as the count byte or record
                            // contents, is visible to the reads in the same pass.
                            RecompOne.Runtime.Interrupts.Poll(cpu, memory);
                            uint tempOriginal_22 = cpu.V1;
                            // The counter i is sign-extended from 16 bits here, and the next steps
                            // compute the record byte offset 54i using only shifts and
                            // subtractions: 8i - i = 7i, then 7i*4 - i = 27i, then 27i*2 = 54i.
                            // For i = 2: 16 - 2 = 14, 14*4 - 2 = 54, 54*2 = 108.
                            cpu.V1 = unchecked((uint)((int)cpu.V1 >> 16)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 16, cpu.V1, tempOriginal_22);}
                            uint tempOriginal_23 = cpu.V1;
                            cpu.V0 = (cpu.V1 << 3); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 3, cpu.V0, tempOriginal_23);}
                            uint tempOriginal_24 = cpu.V0;
                            uint tempOriginal_25 = cpu.V1;
                            cpu.V0 = (tempOriginal_24 - tempOriginal_25); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, cpu.V0, tempOriginal_24, tempOriginal_25);}
                            uint tempOriginal_26 = cpu.V0;
                            cpu.V0 = (cpu.V0 << 2); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, cpu.V0, tempOriginal_26);}
                            uint tempOriginal_27 = cpu.V0;
                            uint tempOriginal_28 = cpu.V1;
                            cpu.V0 = (tempOriginal_27 - tempOriginal_28); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, cpu.V0, tempOriginal_27, tempOriginal_28);}
                            uint tempOriginal_29 = cpu.V0;
                            // S0 holds 54i for the rest of the pass. It sits in a callee-saved
                            // register so the record can still be addressed after _SsVmVSetUp
                            // returns.
                            cpu.S0 = (cpu.V0 << 1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 2, 1, cpu.S0, tempOriginal_29);}
                            cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                            uint tempOriginal_30 = cpu.At;
                            uint tempOriginal_31 = cpu.S0;
                            cpu.At = (tempOriginal_30 + tempOriginal_31); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 16, cpu.At, tempOriginal_30, tempOriginal_31);}
                            // The record table starts at 0x80070000 - 8056 with 54-byte records,
                            // so this load reads the signed halfword at record offset 8. That
                            // halfword is the key compared with the caller's A0.
                            cpu.V1 = unchecked((uint)(short)mem.ReadU16(unchecked(cpu.At - 8048))); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, cpu.At - 8048u, cpu.V1);}
                            uint tempOriginal_32 = cpu.S5;
                            // The caller's key is sign-extended from its low 16 bits in the same
                            // way as the record field, so 0xFFFF in A0 matches a stored -1.
                            cpu.V0 = (cpu.S5 << 16); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 21, 16, cpu.V0, tempOriginal_32);}
                            uint tempOriginal_33 = cpu.V0;
                            cpu.V0 = unchecked((uint)((int)cpu.V0 >> 16)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, cpu.V0, tempOriginal_33);}
                            // A record whose key differs only has its counter advanced. Matching
                            // records do all the work below, so several records with the same key
                            // are each updated in turn.
                            if (cpu.V1 != cpu.V0)
                            {
                                uint tempOriginal_34 = cpu.S1;
                                cpu.V0 = (cpu.S1 + 1u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 17, unchecked((short)1u), cpu.V0, tempOriginal_34);}
                            }
                            else
                            {
                                uint tempOriginal_35 = cpu.S1;
                                cpu.V0 = (cpu.S1 + 1u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 17, unchecked((short)1u), cpu.V0, tempOriginal_35);}
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_36 = cpu.At;
                                uint tempOriginal_37 = cpu.S0;
                                cpu.At = (tempOriginal_36 + tempOriginal_37); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 16, cpu.At, tempOriginal_36, tempOriginal_37);}
                                // The arguments for _SsVmVSetUp are taken from the matched record:
                                // A0 is the signed halfword at record offset 16 and A1 the one at
                                // offset 10. A2 and A3 still hold whatever the earlier steps left
                                // there.
                                cpu.A0 = unchecked((uint)(short)mem.ReadU16(unchecked(cpu.At - 8040))); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, cpu.At - 8040u, cpu.A0);}
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_38 = cpu.At;
                                uint tempOriginal_39 = cpu.S0;
                                cpu.At = (tempOriginal_38 + tempOriginal_39); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 16, cpu.At, tempOriginal_38, tempOriginal_39);}
                                cpu.A1 = unchecked((uint)(short)mem.ReadU16(unchecked(cpu.At - 8046))); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, cpu.At - 8046u, cpu.A1);}
                                // RA is set to a fixed address before the call so the callee sees
                                // the same return-address register the code expects. The caller's
                                // real RA is safe in the frame at SP+64 and is reloaded at the
                                // end.
                                cpu.RA = 2147851612u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, cpu.RA);}
                                // After this call, only S0 to S5 and SP are relied on. Every value
                                // needed later is reloaded from memory or rebuilt from S0, S2, S3
                                // and S4, so a callee that changes S registers without restoring
                                // them would break the rest of the pass.
                                _SsVmVSetUp(cpu, memory);
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_40 = cpu.At;
                                uint tempOriginal_41 = cpu.S0;
                                cpu.At = (tempOriginal_40 + tempOriginal_41); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 16, cpu.At, tempOriginal_40, tempOriginal_41);}
                                // V0 is the signed halfword at record offset 4 and V1 the one at
                                // offset 0. Offset 4 is doubled to index a table of halfwords that
                                // starts at offset 96 in the S2 block.
                                cpu.V0 = unchecked((uint)(short)mem.ReadU16(unchecked(cpu.At - 8052))); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, cpu.At - 8052u, cpu.V0);}
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_42 = cpu.At;
                                uint tempOriginal_43 = cpu.S0;
                                cpu.At = (tempOriginal_42 + tempOriginal_43); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 16, cpu.At, tempOriginal_42, tempOriginal_43);}
                                cpu.V1 = unchecked((uint)(short)mem.ReadU16(unchecked(cpu.At - 8056))); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, cpu.At - 8056u, cpu.V1);}
                                uint tempOriginal_44 = cpu.V0;
                                cpu.V0 = (cpu.V0 << 1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, cpu.V0, tempOriginal_44);}
                                uint tempOriginal_45 = cpu.V0;
                                uint tempOriginal_46 = cpu.S2;
                                cpu.V0 = (tempOriginal_45 + tempOriginal_46); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 18, cpu.V0, tempOriginal_45, tempOriginal_46);}
                                // This reads the signed halfword at S2 + 96 + 2 * field4. Offset 0
                                // of the record is then multiplied by it, and only the low 32 bits
                                // of that product are kept in V1.
                                cpu.V0 = unchecked((uint)(short)mem.ReadU16(unchecked(cpu.V0 + 96))); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, cpu.V0 + 96u, cpu.V0);}
                                uint tempOriginal_47 = cpu.V1;
                                uint tempOriginal_48 = cpu.V0;
                                long product_49 = unchecked((long)(int)tempOriginal_47*(long)(int)tempOriginal_48); cpu.LO = unchecked((uint)product_49); cpu.HI = unchecked((uint)(product_49 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, cpu.HI, cpu.LO, tempOriginal_47, tempOriginal_48, true);}
                                cpu.V1 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, cpu.V1, cpu.LO);}
                                // The next steps multiply V1 by a fixed signed constant and keep
                                // the high word, add V1 back, and shift right arithmetically by 6.
                                // They then subtract V1 >> 31, which is -1 for a negative V1 and 0
                                // otherwise. That last step moves a negative result one toward
                                // zero: a floored -2 from -100 >> 6 becomes -1.
                                cpu.V0 = 2164391936u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, cpu.V0);}
                                uint tempOriginal_50 = cpu.V0;
                                cpu.V0 = (cpu.V0 | 1033u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, unchecked((ushort)1033u), cpu.V0, tempOriginal_50);}
                                uint tempOriginal_51 = cpu.V1;
                                uint tempOriginal_52 = cpu.V0;
                                long product_53 = unchecked((long)(int)tempOriginal_51*(long)(int)tempOriginal_52); cpu.LO = unchecked((uint)product_53); cpu.HI = unchecked((uint)(product_53 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, cpu.HI, cpu.LO, tempOriginal_51, tempOriginal_52, true);}
                                cpu.A3 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(7, cpu.A3, cpu.HI);}
                                uint tempOriginal_54 = cpu.A3;
                                uint tempOriginal_55 = cpu.V1;
                                cpu.A0 = (tempOriginal_54 + tempOriginal_55); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 7, 3, cpu.A0, tempOriginal_54, tempOriginal_55);}
                                uint tempOriginal_56 = cpu.A0;
                                cpu.A0 = unchecked((uint)((int)cpu.A0 >> 6)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 6, cpu.A0, tempOriginal_56);}
                                uint tempOriginal_57 = cpu.V1;
                                cpu.V1 = unchecked((uint)((int)cpu.V1 >> 31)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 31, cpu.V1, tempOriginal_57);}
                                uint tempOriginal_58 = cpu.A0;
                                uint tempOriginal_59 = cpu.V1;
                                cpu.A0 = (tempOriginal_58 - tempOriginal_59); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 4, 3, cpu.A0, tempOriginal_58, tempOriginal_59);}
                                // V1 is loaded from the word at 0x80070000 - 6036 and then used as
                                // a pointer, and the unsigned byte at that pointer + 24 becomes a
                                // multiplier.
                                cpu.V1 = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, cpu.V1);}
                                cpu.V1 = mem.ReadU32(unchecked(cpu.V1 - 6036)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, cpu.V1 - 6036u, cpu.V1);}
                                uint tempOriginal_60 = cpu.A0;
                                // V0 becomes A0 * 16383, formed as (A0 << 14) - A0. For A0 = 2,
                                // that is 32768 - 2 = 32766.
                                cpu.V0 = (cpu.A0 << 14); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 14, cpu.V0, tempOriginal_60);}
                                cpu.V1 = mem.ReadU8(unchecked(cpu.V1 + 24)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);}
                                uint tempOriginal_61 = cpu.V0;
                                uint tempOriginal_62 = cpu.A0;
                                cpu.V0 = (tempOriginal_61 - tempOriginal_62); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 4, cpu.V0, tempOriginal_61, tempOriginal_62);}
                                uint tempOriginal_63 = cpu.V1;
                                uint tempOriginal_64 = cpu.V0;
                                // The byte from offset 24 times A0 * 16383 is kept as its low 32
                                // bits. The following signed high-word multiply, add back,
                                // arithmetic shift by 13 and sign correction reduce it in the same
                                // way as the earlier step with shift 6.
                                long product_65 = unchecked((long)(int)tempOriginal_63*(long)(int)tempOriginal_64); cpu.LO = unchecked((uint)product_65); cpu.HI = unchecked((uint)(product_65 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, cpu.HI, cpu.LO, tempOriginal_63, tempOriginal_64, true);}
                                cpu.V1 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, cpu.V1, cpu.LO);}
                                cpu.V0 = 2181431296u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, cpu.V0);}
                                uint tempOriginal_66 = cpu.V0;
                                cpu.V0 = (cpu.V0 | 4137u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, unchecked((ushort)4137u), cpu.V0, tempOriginal_66);}
                                uint tempOriginal_67 = cpu.V1;
                                uint tempOriginal_68 = cpu.V0;
                                long product_69 = unchecked((long)(int)tempOriginal_67*(long)(int)tempOriginal_68); cpu.LO = unchecked((uint)product_69); cpu.HI = unchecked((uint)(product_69 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, cpu.HI, cpu.LO, tempOriginal_67, tempOriginal_68, true);}
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_70 = cpu.At;
                                uint tempOriginal_71 = cpu.S0;
                                cpu.At = (tempOriginal_70 + tempOriginal_71); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 16, cpu.At, tempOriginal_70, tempOriginal_71);}
                                // The signed halfword at record offset 12 indexes a table of
                                // 16-byte entries whose base is the word at 0x80070000 - 6044.
                                // Byte 1 of the chosen entry is the next multiplier. For field12 =
                                // 3, the entry is at base + 48.
                                cpu.V0 = unchecked((uint)(short)mem.ReadU16(unchecked(cpu.At - 8044))); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, cpu.At - 8044u, cpu.V0);}
                                cpu.A0 = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, cpu.A0);}
                                cpu.A0 = mem.ReadU32(unchecked(cpu.A0 - 6044)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, cpu.A0 - 6044u, cpu.A0);}
                                uint tempOriginal_72 = cpu.V0;
                                cpu.V0 = (cpu.V0 << 4); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, cpu.V0, tempOriginal_72);}
                                uint tempOriginal_73 = cpu.V0;
                                uint tempOriginal_74 = cpu.A0;
                                cpu.V0 = (tempOriginal_73 + tempOriginal_74); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, cpu.V0, tempOriginal_73, tempOriginal_74);}
                                cpu.V0 = mem.ReadU8(unchecked(cpu.V0 + 1)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                                // HI still holds the high word of the multiply begun above,
                                // because only loads happen in between. A1 ends as that high word
                                // plus V1, shifted right by 13 and corrected toward zero, and the
                                // result moves to A0.
                                cpu.A3 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(7, cpu.A3, cpu.HI);}
                                uint tempOriginal_75 = cpu.A3;
                                uint tempOriginal_76 = cpu.V1;
                                cpu.A1 = (tempOriginal_75 + tempOriginal_76); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 7, 3, cpu.A1, tempOriginal_75, tempOriginal_76);}
                                uint tempOriginal_77 = cpu.A1;
                                cpu.A1 = unchecked((uint)((int)cpu.A1 >> 13)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 13, cpu.A1, tempOriginal_77);}
                                uint tempOriginal_78 = cpu.V1;
                                cpu.V1 = unchecked((uint)((int)cpu.V1 >> 31)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 31, cpu.V1, tempOriginal_78);}
                                uint tempOriginal_79 = cpu.A1;
                                uint tempOriginal_80 = cpu.V1;
                                cpu.A0 = (tempOriginal_79 - tempOriginal_80); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 5, 3, cpu.A0, tempOriginal_79, tempOriginal_80);}
                                uint tempOriginal_81 = cpu.A0;
                                uint tempOriginal_82 = cpu.V0;
                                // A0 is multiplied by the entry's byte 1. The low word of this
                                // product is not read until the V1 = LO step below, so no multiply
                                // may be placed between the two without losing it.
                                long product_83 = unchecked((long)(int)tempOriginal_81*(long)(int)tempOriginal_82); cpu.LO = unchecked((uint)product_83); cpu.HI = unchecked((uint)(product_83 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 2, cpu.HI, cpu.LO, tempOriginal_81, tempOriginal_82, true);}
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_84 = cpu.At;
                                uint tempOriginal_85 = cpu.S0;
                                cpu.At = (tempOriginal_84 + tempOriginal_85); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 16, cpu.At, tempOriginal_84, tempOriginal_85);}
                                // A2 is built as base + (field10 * 16 + field14) * 32, where
                                // field10 and field14 are the signed halfwords at record offsets
                                // 10 and 14 and the base is the word at 0x80070000 - 6032. For
                                // field10 = 1 and field14 = 2, A2 = base + 18 * 32 = base + 576.
                                cpu.A2 = unchecked((uint)(short)mem.ReadU16(unchecked(cpu.At - 8046))); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, cpu.At - 8046u, cpu.A2);}
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_86 = cpu.At;
                                uint tempOriginal_87 = cpu.S0;
                                cpu.At = (tempOriginal_86 + tempOriginal_87); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 16, cpu.At, tempOriginal_86, tempOriginal_87);}
                                cpu.V0 = unchecked((uint)(short)mem.ReadU16(unchecked(cpu.At - 8042))); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, cpu.At - 8042u, cpu.V0);}
                                uint tempOriginal_88 = cpu.A2;
                                cpu.A2 = (cpu.A2 << 4); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 4, cpu.A2, tempOriginal_88);}
                                uint tempOriginal_89 = cpu.A2;
                                uint tempOriginal_90 = cpu.V0;
                                cpu.A2 = (tempOriginal_89 + tempOriginal_90); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 2, cpu.A2, tempOriginal_89, tempOriginal_90);}
                                cpu.V0 = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, cpu.V0);}
                                cpu.V0 = mem.ReadU32(unchecked(cpu.V0 - 6032)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, cpu.V0 - 6032u, cpu.V0);}
                                uint tempOriginal_91 = cpu.A2;
                                cpu.A2 = (cpu.A2 << 5); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 5, cpu.A2, tempOriginal_91);}
                                uint tempOriginal_92 = cpu.A2;
                                uint tempOriginal_93 = cpu.V0;
                                cpu.A2 = (tempOriginal_92 + tempOriginal_93); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 2, cpu.A2, tempOriginal_92, tempOriginal_93);}
                                // V1 takes the low word of the earlier A0 * byte-1 product, which
                                // LO has held through the intervening loads.
                                cpu.V1 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, cpu.V1, cpu.LO);}
                                // The unsigned byte at A2 + 2 scales the value once more. Only the
                                // low 32 bits of the product are kept.
                                cpu.V0 = mem.ReadU8(unchecked(cpu.A2 + 2)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);}
                                uint tempOriginal_94 = cpu.V1;
                                uint tempOriginal_95 = cpu.V0;
                                long product_96 = unchecked((long)(int)tempOriginal_94*(long)(int)tempOriginal_95); cpu.LO = unchecked((uint)product_96); cpu.HI = unchecked((uint)(product_96 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, cpu.HI, cpu.LO, tempOriginal_94, tempOriginal_95, true);}
                                cpu.V0 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, cpu.V0, cpu.LO);}
                                // These steps are an unsigned reduction: V0 times a fixed constant
                                // gives a high word h, then (V0 - h) / 2 + h is formed so the sum
                                // cannot overflow 32 bits. That sum is logically shifted right by
                                // 13 into A1, so A1 is never negative.
                                cpu.V1 = 67895296u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, cpu.V1);}
                                uint tempOriginal_97 = cpu.V1;
                                cpu.V1 = (cpu.V1 | 8273u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, unchecked((ushort)8273u), cpu.V1, tempOriginal_97);}
                                uint tempOriginal_98 = cpu.V0;
                                uint tempOriginal_99 = cpu.V1;
                                ulong product_100 = unchecked((ulong)tempOriginal_98*(ulong)tempOriginal_99); cpu.LO = unchecked((uint)product_100); cpu.HI = unchecked((uint)(product_100 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, cpu.HI, cpu.LO, tempOriginal_98, tempOriginal_99, false);}
                                cpu.V1 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(3, cpu.V1, cpu.HI);}
                                uint tempOriginal_101 = cpu.V0;
                                uint tempOriginal_102 = cpu.V1;
                                cpu.V0 = (tempOriginal_101 - tempOriginal_102); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, cpu.V0, tempOriginal_101, tempOriginal_102);}
                                uint tempOriginal_103 = cpu.V0;
                                cpu.V0 = (cpu.V0 >> 1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, cpu.V0, tempOriginal_103);}
                                uint tempOriginal_104 = cpu.V1;
                                uint tempOriginal_105 = cpu.V0;
                                cpu.V1 = (tempOriginal_104 + tempOriginal_105); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, cpu.V1, tempOriginal_104, tempOriginal_105);}
                                // The capped offset-88 value, zero-extended and at most 127,
                                // scales A1. The offset-90 value scales a second copy of A1 just
                                // after, giving two separate products from one base.
                                cpu.V0 = mem.ReadU16(unchecked(cpu.S2 + 88)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, cpu.S2 + 88u, cpu.V0);}
                                uint tempOriginal_106 = cpu.V1;
                                cpu.A1 = (cpu.V1 >> 13); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 3, 13, cpu.A1, tempOriginal_106);}
                                uint tempOriginal_107 = cpu.A1;
                                uint tempOriginal_108 = cpu.V0;
                                long product_109 = unchecked((long)(int)tempOriginal_107*(long)(int)tempOriginal_108); cpu.LO = unchecked((uint)product_109); cpu.HI = unchecked((uint)(product_109 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 2, cpu.HI, cpu.LO, tempOriginal_107, tempOriginal_108, true);}
                                cpu.V0 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, cpu.V0, cpu.LO);}
                                cpu.V1 = mem.ReadU16(unchecked(cpu.S2 + 90)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, cpu.S2 + 90u, cpu.V1);}
                                uint tempOriginal_110 = cpu.A1;
                                uint tempOriginal_111 = cpu.V1;
                                long product_112 = unchecked((long)(int)tempOriginal_110*(long)(int)tempOriginal_111); cpu.LO = unchecked((uint)product_112); cpu.HI = unchecked((uint)(product_112 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 3, cpu.HI, cpu.LO, tempOriginal_110, tempOriginal_111, true);}
                                cpu.V1 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, cpu.V1, cpu.LO);}
                                // Both products are reduced by the unsigned method with the S4
                                // constant. The first, through its high word and a halving
                                // correction, is shifted right by 6 into A0. The second multiply's
                                // high word is read only after the first result is finished.
                                uint tempOriginal_113 = cpu.V0;
                                uint tempOriginal_114 = cpu.S4;
                                ulong product_115 = unchecked((ulong)tempOriginal_113*(ulong)tempOriginal_114); cpu.LO = unchecked((uint)product_115); cpu.HI = unchecked((uint)(product_115 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 20, cpu.HI, cpu.LO, tempOriginal_113, tempOriginal_114, false);}
                                cpu.A0 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(4, cpu.A0, cpu.HI);}
                                uint tempOriginal_116 = cpu.V1;
                                uint tempOriginal_117 = cpu.S4;
                                ulong product_118 = unchecked((ulong)tempOriginal_116*(ulong)tempOriginal_117); cpu.LO = unchecked((uint)product_118); cpu.HI = unchecked((uint)(product_118 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 20, cpu.HI, cpu.LO, tempOriginal_116, tempOriginal_117, false);}
                                uint tempOriginal_119 = cpu.V0;
                                uint tempOriginal_120 = cpu.A0;
                                cpu.V0 = (tempOriginal_119 - tempOriginal_120); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 4, cpu.V0, tempOriginal_119, tempOriginal_120);}
                                uint tempOriginal_121 = cpu.V0;
                                cpu.V0 = (cpu.V0 >> 1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, cpu.V0, tempOriginal_121);}
                                uint tempOriginal_122 = cpu.A0;
                                uint tempOriginal_123 = cpu.V0;
                                cpu.A0 = (tempOriginal_122 + tempOriginal_123); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, cpu.A0, tempOriginal_122, tempOriginal_123);}
                                uint tempOriginal_124 = cpu.A0;
                                cpu.A0 = (cpu.A0 >> 6); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 4, 6, cpu.A0, tempOriginal_124);}
                                // A1 receives the reduced second product, still without its final
                                // shift by 6. Both branches below apply that shift.
                                cpu.A1 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(5, cpu.A1, cpu.HI);}
                                uint tempOriginal_125 = cpu.V1;
                                uint tempOriginal_126 = cpu.A1;
                                cpu.V1 = (tempOriginal_125 - tempOriginal_126); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 5, cpu.V1, tempOriginal_125, tempOriginal_126);}
                                uint tempOriginal_127 = cpu.V1;
                                cpu.V1 = (cpu.V1 >> 1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 3, 1, cpu.V1, tempOriginal_127);}
                                uint tempOriginal_128 = cpu.A1;
                                uint tempOriginal_129 = cpu.V1;
                                cpu.A1 = (tempOriginal_128 + tempOriginal_129); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 3, cpu.A1, tempOriginal_128, tempOriginal_129);}
                                // The unsigned byte at A2 + 3 picks which of the two values gets
                                // scaled down. At 64 or more, A0 is scaled and A3 keeps A1 >> 6;
                                // below 64, A0 keeps its value and A3 is A1 >> 6 scaled by the
                                // byte.
                                cpu.V1 = mem.ReadU8(unchecked(cpu.A2 + 3)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);}
                                uint tempOriginal_130 = cpu.V1;
                                cpu.V0 = (uint)(cpu.V1 < 64u ? 1: 0); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, unchecked((ushort)64u), cpu.V0, tempOriginal_130);}
                                if (cpu.V0 == 0)
                                {
                                    uint tempOriginal_131 = cpu.A1;
                                    cpu.A1 = (cpu.A1 >> 6); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 5, 6, cpu.A1, tempOriginal_131);}
                                    // A0 is multiplied by 127 minus the byte and reduced by the
                                    // unsigned method, ending with a logical shift by 5. For a
                                    // byte of 100, the factor is 27; a byte of 127 gives factor 0
                                    // and makes A0 zero.
                                    cpu.V0 = 127u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, cpu.V0);}
                                    uint tempOriginal_242 = cpu.V0;
                                    uint tempOriginal_243 = cpu.V1;
                                    cpu.V0 = (tempOriginal_242 - tempOriginal_243); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, cpu.V0, tempOriginal_242, tempOriginal_243);}
                                    uint tempOriginal_244 = cpu.A0;
                                    uint tempOriginal_245 = cpu.V0;
                                    long product_246 = unchecked((long)(int)tempOriginal_244*(long)(int)tempOriginal_245); cpu.LO = unchecked((uint)product_246); cpu.HI = unchecked((uint)(product_246 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 2, cpu.HI, cpu.LO, tempOriginal_244, tempOriginal_245, true);}
                                    cpu.V0 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, cpu.V0, cpu.LO);}
                                    cpu.V1 = 68157440u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, cpu.V1);}
                                    uint tempOriginal_247 = cpu.V1;
                                    cpu.V1 = (cpu.V1 | 16645u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, unchecked((ushort)16645u), cpu.V1, tempOriginal_247);}
                                    uint tempOriginal_248 = cpu.V0;
                                    uint tempOriginal_249 = cpu.V1;
                                    ulong product_250 = unchecked((ulong)tempOriginal_248*(ulong)tempOriginal_249); cpu.LO = unchecked((uint)product_250); cpu.HI = unchecked((uint)(product_250 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, cpu.HI, cpu.LO, tempOriginal_248, tempOriginal_249, false);}
                                    // A3 takes the shifted A1 here, between the multiply and the
                                    // read of its high word. The multiply result is unaffected by
                                    // this move.
                                    cpu.A3 = cpu.A1; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 5, cpu.A3);}
                                    cpu.V1 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(3, cpu.V1, cpu.HI);}
                                    uint tempOriginal_251 = cpu.V0;
                                    uint tempOriginal_252 = cpu.V1;
                                    cpu.V0 = (tempOriginal_251 - tempOriginal_252); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, cpu.V0, tempOriginal_251, tempOriginal_252);}
                                    uint tempOriginal_253 = cpu.V0;
                                    cpu.V0 = (cpu.V0 >> 1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, cpu.V0, tempOriginal_253);}
                                    uint tempOriginal_254 = cpu.V1;
                                    uint tempOriginal_255 = cpu.V0;
                                    cpu.V1 = (tempOriginal_254 + tempOriginal_255); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, cpu.V1, tempOriginal_254, tempOriginal_255);}
                                    uint tempOriginal_256 = cpu.V1;
                                    cpu.A0 = (cpu.V1 >> 5); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 3, 5, cpu.A0, tempOriginal_256);}
                                }
                                else
                                {
                                    uint tempOriginal_132 = cpu.A1;
                                    // A1 >> 6 is multiplied by the byte itself and reduced by the
                                    // same unsigned steps into A3. A byte of 0 therefore makes A3
                                    // zero, while A0 is left from the earlier step.
                                    cpu.A1 = (cpu.A1 >> 6); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 5, 6, cpu.A1, tempOriginal_132);}
                                    uint tempOriginal_133 = cpu.A1;
                                    uint tempOriginal_134 = cpu.V1;
                                    long product_135 = unchecked((long)(int)tempOriginal_133*(long)(int)tempOriginal_134); cpu.LO = unchecked((uint)product_135); cpu.HI = unchecked((uint)(product_135 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 3, cpu.HI, cpu.LO, tempOriginal_133, tempOriginal_134, true);}
                                    cpu.V0 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, cpu.V0, cpu.LO);}
                                    cpu.V1 = 68157440u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, cpu.V1);}
                                    uint tempOriginal_136 = cpu.V1;
                                    cpu.V1 = (cpu.V1 | 16645u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, unchecked((ushort)16645u), cpu.V1, tempOriginal_136);}
                                    uint tempOriginal_137 = cpu.V0;
                                    uint tempOriginal_138 = cpu.V1;
                                    ulong product_139 = unchecked((ulong)tempOriginal_137*(ulong)tempOriginal_138); cpu.LO = unchecked((uint)product_139); cpu.HI = unchecked((uint)(product_139 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, cpu.HI, cpu.LO, tempOriginal_137, tempOriginal_138, false);}
                                    cpu.V1 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(3, cpu.V1, cpu.HI);}
                                    uint tempOriginal_140 = cpu.V0;
                                    uint tempOriginal_141 = cpu.V1;
                                    cpu.V0 = (tempOriginal_140 - tempOriginal_141); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, cpu.V0, tempOriginal_140, tempOriginal_141);}
                                    uint tempOriginal_142 = cpu.V0;
                                    cpu.V0 = (cpu.V0 >> 1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, cpu.V0, tempOriginal_142);}
                                    uint tempOriginal_143 = cpu.V1;
                                    uint tempOriginal_144 = cpu.V0;
                                    cpu.V1 = (tempOriginal_143 + tempOriginal_144); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, cpu.V1, tempOriginal_143, tempOriginal_144);}
                                    uint tempOriginal_145 = cpu.V1;
                                    cpu.A3 = (cpu.V1 >> 5); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(7, 3, 5, cpu.A3, tempOriginal_145);}
                                }
                                // The record offset 54i is rebuilt from the counter, because V0
                                // and V1 were overwritten. It uses the same 7i, 27i, 54i steps as
                                // at the top of the pass.
                                uint tempOriginal_146 = cpu.S1;
                                cpu.V1 = (cpu.S1 << 16); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 17, 16, cpu.V1, tempOriginal_146);}
                                uint tempOriginal_147 = cpu.V1;
                                cpu.V1 = unchecked((uint)((int)cpu.V1 >> 16)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 16, cpu.V1, tempOriginal_147);}
                                uint tempOriginal_148 = cpu.V1;
                                cpu.V0 = (cpu.V1 << 3); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 3, cpu.V0, tempOriginal_148);}
                                uint tempOriginal_149 = cpu.V0;
                                uint tempOriginal_150 = cpu.V1;
                                cpu.V0 = (tempOriginal_149 - tempOriginal_150); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, cpu.V0, tempOriginal_149, tempOriginal_150);}
                                uint tempOriginal_151 = cpu.V0;
                                cpu.V0 = (cpu.V0 << 2); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, cpu.V0, tempOriginal_151);}
                                uint tempOriginal_152 = cpu.V0;
                                uint tempOriginal_153 = cpu.V1;
                                cpu.V0 = (tempOriginal_152 - tempOriginal_153); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, cpu.V0, tempOriginal_152, tempOriginal_153);}
                                uint tempOriginal_154 = cpu.V0;
                                cpu.V0 = (cpu.V0 << 1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, cpu.V0, tempOriginal_154);}
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_155 = cpu.At;
                                uint tempOriginal_156 = cpu.V0;
                                cpu.At = (tempOriginal_155 + tempOriginal_156); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 2, cpu.At, tempOriginal_155, tempOriginal_156);}
                                // The record's offset-12 halfword indexes the 16-byte entry table
                                // at the pointer from 0x80070000 - 6044 again. This time byte 4 of
                                // the entry is the selector.
                                cpu.V0 = unchecked((uint)(short)mem.ReadU16(unchecked(cpu.At - 8044))); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, cpu.At - 8044u, cpu.V0);}
                                cpu.V1 = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, cpu.V1);}
                                cpu.V1 = mem.ReadU32(unchecked(cpu.V1 - 6044)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, cpu.V1 - 6044u, cpu.V1);}
                                uint tempOriginal_157 = cpu.V0;
                                cpu.V0 = (cpu.V0 << 4); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, cpu.V0, tempOriginal_157);}
                                uint tempOriginal_158 = cpu.V0;
                                uint tempOriginal_159 = cpu.V1;
                                cpu.V0 = (tempOriginal_158 + tempOriginal_159); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, cpu.V0, tempOriginal_158, tempOriginal_159);}
                                cpu.A1 = mem.ReadU8(unchecked(cpu.V0 + 4)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);}
                                uint tempOriginal_160 = cpu.A1;
                                // The same 64 threshold applies to byte 4. At or above it, A0 is
                                // scaled by 127 minus the byte; below it, A3 is scaled by the
                                // byte.
                                cpu.V0 = (uint)(cpu.A1 < 64u ? 1: 0); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 5, unchecked((ushort)64u), cpu.V0, tempOriginal_160);}
                                if (cpu.V0 == 0)
                                {
                                    uint tempOriginal_161 = cpu.A3;
                                    cpu.V0 = (cpu.A3 & 65535u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 7, unchecked((ushort)65535u), cpu.V0, tempOriginal_161);}
                                    uint tempOriginal_172 = cpu.A0;
                                    // The low 16 bits of A0 are multiplied by 127 - byte. They are
                                    // then reduced through a signed high-word multiply with S3, an
                                    // add back, an arithmetic shift by 5 and a correction toward
                                    // zero. A3 keeps its value on this path.
                                    cpu.V1 = (cpu.A0 & 65535u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 4, unchecked((ushort)65535u), cpu.V1, tempOriginal_172);}
                                    cpu.V0 = 127u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, cpu.V0);}
                                    uint tempOriginal_173 = cpu.V0;
                                    uint tempOriginal_174 = cpu.A1;
                                    cpu.V0 = (tempOriginal_173 - tempOriginal_174); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 5, cpu.V0, tempOriginal_173, tempOriginal_174);}
                                    uint tempOriginal_175 = cpu.V1;
                                    uint tempOriginal_176 = cpu.V0;
                                    long product_177 = unchecked((long)(int)tempOriginal_175*(long)(int)tempOriginal_176); cpu.LO = unchecked((uint)product_177); cpu.HI = unchecked((uint)(product_177 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, cpu.HI, cpu.LO, tempOriginal_175, tempOriginal_176, true);}
                                    cpu.V1 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, cpu.V1, cpu.LO);}
                                    uint tempOriginal_178 = cpu.V1;
                                    uint tempOriginal_179 = cpu.S3;
                                    long product_180 = unchecked((long)(int)tempOriginal_178*(long)(int)tempOriginal_179); cpu.LO = unchecked((uint)product_180); cpu.HI = unchecked((uint)(product_180 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 19, cpu.HI, cpu.LO, tempOriginal_178, tempOriginal_179, true);}
                                    cpu.T1 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(9, cpu.T1, cpu.HI);}
                                    uint tempOriginal_181 = cpu.T1;
                                    uint tempOriginal_182 = cpu.V1;
                                    cpu.V0 = (tempOriginal_181 + tempOriginal_182); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 3, cpu.V0, tempOriginal_181, tempOriginal_182);}
                                    uint tempOriginal_183 = cpu.V0;
                                    cpu.V0 = unchecked((uint)((int)cpu.V0 >> 5)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 5, cpu.V0, tempOriginal_183);}
                                    uint tempOriginal_184 = cpu.V1;
                                    cpu.V1 = unchecked((uint)((int)cpu.V1 >> 31)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 31, cpu.V1, tempOriginal_184);}
                                    uint tempOriginal_185 = cpu.V0;
                                    uint tempOriginal_186 = cpu.V1;
                                    cpu.A0 = (tempOriginal_185 - tempOriginal_186); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 2, 3, cpu.A0, tempOriginal_185, tempOriginal_186);}
                                }
                                else
                                {
                                    uint tempOriginal_162 = cpu.A3;
                                    // The low 16 bits of A3 times the byte are reduced with S3,
                                    // and this result is shifted logically by 5 into A3. A0 keeps
                                    // its value on this path.
                                    cpu.V0 = (cpu.A3 & 65535u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 7, unchecked((ushort)65535u), cpu.V0, tempOriginal_162);}
                                    uint tempOriginal_163 = cpu.V0;
                                    uint tempOriginal_164 = cpu.A1;
                                    long product_165 = unchecked((long)(int)tempOriginal_163*(long)(int)tempOriginal_164); cpu.LO = unchecked((uint)product_165); cpu.HI = unchecked((uint)(product_165 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 5, cpu.HI, cpu.LO, tempOriginal_163, tempOriginal_164, true);}
                                    cpu.V0 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, cpu.V0, cpu.LO);}
                                    uint tempOriginal_166 = cpu.V0;
                                    uint tempOriginal_167 = cpu.S3;
                                    long product_168 = unchecked((long)(int)tempOriginal_166*(long)(int)tempOriginal_167); cpu.LO = unchecked((uint)product_168); cpu.HI = unchecked((uint)(product_168 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 19, cpu.HI, cpu.LO, tempOriginal_166, tempOriginal_167, true);}
                                    cpu.T1 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(9, cpu.T1, cpu.HI);}
                                    uint tempOriginal_169 = cpu.T1;
                                    uint tempOriginal_170 = cpu.V0;
                                    cpu.V0 = (tempOriginal_169 + tempOriginal_170); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 2, cpu.V0, tempOriginal_169, tempOriginal_170);}
                                    uint tempOriginal_171 = cpu.V0;
                                    cpu.A3 = (cpu.V0 >> 5); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(7, 2, 5, cpu.A3, tempOriginal_171);}
                                }
                                // The record offset is rebuilt once more, and the unsigned byte at
                                // record offset 2 acts as a third selector with the same 64
                                // threshold.
                                uint tempOriginal_257 = cpu.S1;
                                cpu.V0 = (cpu.S1 << 16); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 17, 16, cpu.V0, tempOriginal_257);}
                                uint tempOriginal_258 = cpu.V0;
                                cpu.V0 = unchecked((uint)((int)cpu.V0 >> 16)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, cpu.V0, tempOriginal_258);}
                                uint tempOriginal_259 = cpu.V0;
                                cpu.V1 = (cpu.V0 << 3); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 3, cpu.V1, tempOriginal_259);}
                                uint tempOriginal_260 = cpu.V1;
                                uint tempOriginal_261 = cpu.V0;
                                cpu.V1 = (tempOriginal_260 - tempOriginal_261); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, cpu.V1, tempOriginal_260, tempOriginal_261);}
                                uint tempOriginal_262 = cpu.V1;
                                cpu.V1 = (cpu.V1 << 2); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, cpu.V1, tempOriginal_262);}
                                uint tempOriginal_263 = cpu.V1;
                                uint tempOriginal_264 = cpu.V0;
                                cpu.V1 = (tempOriginal_263 - tempOriginal_264); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, cpu.V1, tempOriginal_263, tempOriginal_264);}
                                uint tempOriginal_265 = cpu.V1;
                                cpu.V1 = (cpu.V1 << 1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, cpu.V1, tempOriginal_265);}
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_266 = cpu.At;
                                uint tempOriginal_267 = cpu.V1;
                                cpu.At = (tempOriginal_266 + tempOriginal_267); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 3, cpu.At, tempOriginal_266, tempOriginal_267);}
                                cpu.A1 = mem.ReadU8(unchecked(cpu.At - 8054)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);}
                                uint tempOriginal_268 = cpu.A1;
                                cpu.V0 = (uint)(cpu.A1 < 64u ? 1: 0); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 5, unchecked((ushort)64u), cpu.V0, tempOriginal_268);}
                                if (cpu.V0 == 0)
                                {
                                    // This branch scales A0 by 127 minus the record's byte using
                                    // the same signed S3 steps as the offset-4 case. Each selector
                                    // thus scales one of the two values in turn, so three small
                                    // factors can multiply together.
                                    uint tempOriginal_269 = cpu.A3;
                                    cpu.V0 = (cpu.A3 & 65535u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 7, unchecked((ushort)65535u), cpu.V0, tempOriginal_269);}
                                    uint tempOriginal_270 = cpu.A0;
                                    cpu.V1 = (cpu.A0 & 65535u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 4, unchecked((ushort)65535u), cpu.V1, tempOriginal_270);}
                                    cpu.V0 = 127u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, cpu.V0);}
                                    uint tempOriginal_271 = cpu.V0;
                                    uint tempOriginal_272 = cpu.A1;
                                    cpu.V0 = (tempOriginal_271 - tempOriginal_272); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 5, cpu.V0, tempOriginal_271, tempOriginal_272);}
                                    uint tempOriginal_273 = cpu.V1;
                                    uint tempOriginal_274 = cpu.V0;
                                    long product_275 = unchecked((long)(int)tempOriginal_273*(long)(int)tempOriginal_274); cpu.LO = unchecked((uint)product_275); cpu.HI = unchecked((uint)(product_275 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, cpu.HI, cpu.LO, tempOriginal_273, tempOriginal_274, true);}
                                    cpu.V1 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, cpu.V1, cpu.LO);}
                                    uint tempOriginal_276 = cpu.V1;
                                    uint tempOriginal_277 = cpu.S3;
                                    long product_278 = unchecked((long)(int)tempOriginal_276*(long)(int)tempOriginal_277); cpu.LO = unchecked((uint)product_278); cpu.HI = unchecked((uint)(product_278 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 19, cpu.HI, cpu.LO, tempOriginal_276, tempOriginal_277, true);}
                                    cpu.T1 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(9, cpu.T1, cpu.HI);}
                                    uint tempOriginal_279 = cpu.T1;
                                    uint tempOriginal_280 = cpu.V1;
                                    cpu.V0 = (tempOriginal_279 + tempOriginal_280); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 3, cpu.V0, tempOriginal_279, tempOriginal_280);}
                                    uint tempOriginal_281 = cpu.V0;
                                    cpu.V0 = unchecked((uint)((int)cpu.V0 >> 5)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 5, cpu.V0, tempOriginal_281);}
                                    uint tempOriginal_282 = cpu.V1;
                                    cpu.V1 = unchecked((uint)((int)cpu.V1 >> 31)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 31, cpu.V1, tempOriginal_282);}
                                    uint tempOriginal_283 = cpu.V0;
                                    uint tempOriginal_284 = cpu.V1;
                                    cpu.A0 = (tempOriginal_283 - tempOriginal_284); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 2, 3, cpu.A0, tempOriginal_283, tempOriginal_284);}
                                }
                                else
                                {
                                    // This branch scales A3 by the record's byte with the logical
                                    // shift by 5. A byte of 0 here leaves A3 as 0 no matter what
                                    // the earlier steps produced.
                                    uint tempOriginal_285 = cpu.A3;
                                    cpu.V0 = (cpu.A3 & 65535u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 7, unchecked((ushort)65535u), cpu.V0, tempOriginal_285);}
                                    uint tempOriginal_286 = cpu.V0;
                                    uint tempOriginal_287 = cpu.A1;
                                    long product_288 = unchecked((long)(int)tempOriginal_286*(long)(int)tempOriginal_287); cpu.LO = unchecked((uint)product_288); cpu.HI = unchecked((uint)(product_288 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 5, cpu.HI, cpu.LO, tempOriginal_286, tempOriginal_287, true);}
                                    cpu.V0 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, cpu.V0, cpu.LO);}
                                    uint tempOriginal_289 = cpu.V0;
                                    uint tempOriginal_290 = cpu.S3;
                                    long product_291 = unchecked((long)(int)tempOriginal_289*(long)(int)tempOriginal_290); cpu.LO = unchecked((uint)product_291); cpu.HI = unchecked((uint)(product_291 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 19, cpu.HI, cpu.LO, tempOriginal_289, tempOriginal_290, true);}
                                    cpu.T1 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(9, cpu.T1, cpu.HI);}
                                    uint tempOriginal_292 = cpu.T1;
                                    uint tempOriginal_293 = cpu.V0;
                                    cpu.V0 = (tempOriginal_292 + tempOriginal_293); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 2, cpu.V0, tempOriginal_292, tempOriginal_293);}
                                    uint tempOriginal_294 = cpu.V0;
                                    cpu.A3 = (cpu.V0 >> 5); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Srl(7, 2, 5, cpu.A3, tempOriginal_294);}
                                }
                                // The signed halfword at 0x80070000 - 6048 is a mode switch. Only
                                // the exact value 1 makes the two results equal, and any other
                                // value keeps them separate.
                                cpu.V1 = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, cpu.V1);}
                                cpu.V1 = unchecked((uint)(short)mem.ReadU16(unchecked(cpu.V1 - 6048))); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, cpu.V1 - 6048u, cpu.V1);}
                                cpu.V0 = 1u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, cpu.V0);}
                                if (cpu.V1 != cpu.V0)
                                {
                                    uint tempOriginal_187 = cpu.A3;
                                    cpu.V1 = (cpu.A3 & 65535u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 7, unchecked((ushort)65535u), cpu.V1, tempOriginal_187);}
                                }
                                else
                                {
                                    uint tempOriginal_188 = cpu.A3;
                                    cpu.V1 = (cpu.A3 & 65535u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 7, unchecked((ushort)65535u), cpu.V1, tempOriginal_188);}
                                    uint tempOriginal_189 = cpu.A0;
                                    cpu.V0 = (cpu.A0 & 65535u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, unchecked((ushort)65535u), cpu.V0, tempOriginal_189);}
                                    uint tempOriginal_190 = cpu.V0;
                                    uint tempOriginal_191 = cpu.V1;
                                    // The low 16 bits of A0 and A3 are compared unsigned, and both
                                    // registers take the larger value. With A0 = 40 and A3 = 90,
                                    // A0 becomes 90; with A0 = 90 and A3 = 40, A3 becomes 90.
                                    cpu.V0 = (uint)(tempOriginal_190 < tempOriginal_191 ? 1: 0); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 2, 3, cpu.V0, tempOriginal_190, tempOriginal_191);}
                                    if (cpu.V0 != 0)
                                    {
                                        cpu.A0 = cpu.A3; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 7, cpu.A0);}
                                    }
                                    else
                                    {
                                        cpu.A3 = cpu.A0; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 4, cpu.A3);}
                                    }
                                }
                                uint tempOriginal_192 = cpu.A0;
                                // Each value is masked to 16 bits and squared as a signed product,
                                // so 90 becomes 8100. The results go to A0 and V1 for the last
                                // reduction.
                                cpu.A0 = (cpu.A0 & 65535u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, unchecked((ushort)65535u), cpu.A0, tempOriginal_192);}
                                uint tempOriginal_193 = cpu.A0;
                                uint tempOriginal_194 = cpu.A0;
                                long product_195 = unchecked((long)(int)tempOriginal_193*(long)(int)tempOriginal_194); cpu.LO = unchecked((uint)product_195); cpu.HI = unchecked((uint)(product_195 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 4, cpu.HI, cpu.LO, tempOriginal_193, tempOriginal_194, true);}
                                cpu.A0 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, cpu.A0, cpu.LO);}
                                uint tempOriginal_196 = cpu.A3;
                                cpu.V1 = (cpu.A3 & 65535u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 7, unchecked((ushort)65535u), cpu.V1, tempOriginal_196);}
                                uint tempOriginal_197 = cpu.V1;
                                uint tempOriginal_198 = cpu.V1;
                                long product_199 = unchecked((long)(int)tempOriginal_197*(long)(int)tempOriginal_198); cpu.LO = unchecked((uint)product_199); cpu.HI = unchecked((uint)(product_199 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 3, cpu.HI, cpu.LO, tempOriginal_197, tempOriginal_198, true);}
                                cpu.V1 = cpu.LO; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, cpu.V1, cpu.LO);}
                                // V0 is a fixed constant that both squares are multiplied by as
                                // signed values. The high word plus the square, shifted right by
                                // 13 and corrected toward zero, is the stored result.
                                cpu.V0 = 2147614720u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, cpu.V0);}
                                uint tempOriginal_200 = cpu.V0;
                                cpu.V0 = (cpu.V0 | 9u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, unchecked((ushort)9u), cpu.V0, tempOriginal_200);}
                                uint tempOriginal_201 = cpu.V1;
                                uint tempOriginal_202 = cpu.V0;
                                long product_203 = unchecked((long)(int)tempOriginal_201*(long)(int)tempOriginal_202); cpu.LO = unchecked((uint)product_203); cpu.HI = unchecked((uint)(product_203 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, cpu.HI, cpu.LO, tempOriginal_201, tempOriginal_202, true);}
                                cpu.A3 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(7, cpu.A3, cpu.HI);}
                                uint tempOriginal_204 = cpu.S1;
                                // A1 is the counter sign-extended from 16 bits, and A2 = 16i.
                                // These index a byte-per-record table and a 16-byte-stride table,
                                // both based on 0x80070000.
                                cpu.A1 = (cpu.S1 << 16); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 17, 16, cpu.A1, tempOriginal_204);}
                                uint tempOriginal_205 = cpu.A0;
                                uint tempOriginal_206 = cpu.V0;
                                // The A0 square's multiply is started here, and its high word is
                                // read only after the stores for the A3 value. The steps between
                                // it and the T0 = HI read contain no multiply.
                                long product_207 = unchecked((long)(int)tempOriginal_205*(long)(int)tempOriginal_206); cpu.LO = unchecked((uint)product_207); cpu.HI = unchecked((uint)(product_207 >> 32)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 2, cpu.HI, cpu.LO, tempOriginal_205, tempOriginal_206, true);}
                                uint tempOriginal_208 = cpu.A1;
                                cpu.A1 = unchecked((uint)((int)cpu.A1 >> 16)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, cpu.A1, tempOriginal_208);}
                                uint tempOriginal_209 = cpu.A1;
                                cpu.A2 = (cpu.A1 << 4); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 5, 4, cpu.A2, tempOriginal_209);}
                                uint tempOriginal_210 = cpu.A3;
                                uint tempOriginal_211 = cpu.V1;
                                cpu.V0 = (tempOriginal_210 + tempOriginal_211); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 7, 3, cpu.V0, tempOriginal_210, tempOriginal_211);}
                                uint tempOriginal_212 = cpu.V0;
                                cpu.V0 = unchecked((uint)((int)cpu.V0 >> 13)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 13, cpu.V0, tempOriginal_212);}
                                uint tempOriginal_213 = cpu.V1;
                                cpu.V1 = unchecked((uint)((int)cpu.V1 >> 31)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 31, cpu.V1, tempOriginal_213);}
                                uint tempOriginal_214 = cpu.V0;
                                uint tempOriginal_215 = cpu.V1;
                                cpu.A3 = (tempOriginal_214 - tempOriginal_215); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 2, 3, cpu.A3, tempOriginal_214, tempOriginal_215);}
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_216 = cpu.At;
                                uint tempOriginal_217 = cpu.A2;
                                cpu.At = (tempOriginal_216 + tempOriginal_217); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 6, cpu.At, tempOriginal_216, tempOriginal_217);}
                                // The reduced A3 value is stored as a halfword at 0x80070000 + 16i
                                // - 6734. For i = 2, that is 32 bytes past record 0's slot.
                                mem.WriteU16(unchecked(cpu.At - 6734), (ushort)cpu.A3); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, cpu.At - 6734u, cpu.A3);}
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_218 = cpu.At;
                                uint tempOriginal_219 = cpu.A1;
                                cpu.At = (tempOriginal_218 + tempOriginal_219); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 5, cpu.At, tempOriginal_218, tempOriginal_219);}
                                // The byte at 0x80070000 + i - 6768 is read, has its two low bits
                                // set, and is written back. Its other six bits are preserved, and
                                // setting bits already set changes nothing.
                                cpu.V1 = mem.ReadU8(unchecked(cpu.At - 6768)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);}
                                uint tempOriginal_220 = cpu.V1;
                                cpu.V1 = (cpu.V1 | 3u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, unchecked((ushort)3u), cpu.V1, tempOriginal_220);}
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_221 = cpu.At;
                                uint tempOriginal_222 = cpu.A1;
                                cpu.At = (tempOriginal_221 + tempOriginal_222); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 5, cpu.At, tempOriginal_221, tempOriginal_222);}
                                mem.WriteU8(unchecked(cpu.At - 6768), (byte)cpu.V1); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(cpu.At - 6768u, cpu.V1);}
                                // The reduced A0 square goes through the same add back, shift by
                                // 13 and toward-zero correction as A3. It is stored in the
                                // halfword just before the A3 slot, at 0x80070000 + 16i - 6736.
                                cpu.T0 = cpu.HI; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(8, cpu.T0, cpu.HI);}
                                uint tempOriginal_223 = cpu.T0;
                                uint tempOriginal_224 = cpu.A0;
                                cpu.V0 = (tempOriginal_223 + tempOriginal_224); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 8, 4, cpu.V0, tempOriginal_223, tempOriginal_224);}
                                uint tempOriginal_225 = cpu.V0;
                                cpu.V0 = unchecked((uint)((int)cpu.V0 >> 13)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 13, cpu.V0, tempOriginal_225);}
                                uint tempOriginal_226 = cpu.A0;
                                cpu.A0 = unchecked((uint)((int)cpu.A0 >> 31)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 31, cpu.A0, tempOriginal_226);}
                                uint tempOriginal_227 = cpu.V0;
                                uint tempOriginal_228 = cpu.A0;
                                cpu.A0 = (tempOriginal_227 - tempOriginal_228); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 2, 4, cpu.A0, tempOriginal_227, tempOriginal_228);}
                                cpu.At = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, cpu.At);}
                                uint tempOriginal_229 = cpu.At;
                                uint tempOriginal_230 = cpu.A2;
                                cpu.At = (tempOriginal_229 + tempOriginal_230); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 6, cpu.At, tempOriginal_229, tempOriginal_230);}
                                mem.WriteU16(unchecked(cpu.At - 6736), (ushort)cpu.A0); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, cpu.At - 6736u, cpu.A0);}
                                uint tempOriginal_231 = cpu.S1;
                                // The matched path advances the counter like the non-matching one.
                                // Both paths leave i + 1 in V0 for the common tail.
                                cpu.V0 = (cpu.S1 + 1u); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 17, unchecked((short)1u), cpu.V0, tempOriginal_231);}
                            }
                            // The counter is kept at full register width in S1, but it is compared
                            // as a 16-bit signed value. A count byte is at most 255, so the loop
                            // ends well before the 16-bit range wraps.
                            cpu.S1 = cpu.V0; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 2, cpu.S1);}
                            uint tempOriginal_232 = cpu.V0;
                            cpu.V0 = (cpu.V0 << 16); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, cpu.V0, tempOriginal_232);}
                            cpu.V1 = 2147942400u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, cpu.V1);}
                            // The count byte is reread every pass. Any change made to it by
                            // Interrupts.Poll or _SsVmVSetUp during the loop is used by the next
                            // check.
                            cpu.V1 = mem.ReadU8(unchecked(cpu.V1 - 6028)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);}
                            uint tempOriginal_233 = cpu.V0;
                            cpu.V0 = unchecked((uint)((int)cpu.V0 >> 16)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, cpu.V0, tempOriginal_233);}
                            uint tempOriginal_234 = cpu.V0;
                            uint tempOriginal_235 = cpu.V1;
                            // This signed comparison ends the loop once i + 1 reaches the count.
                            // For a count of 3, passes run with i = 0, 1 and 2, and the test after
                            // i = 2 breaks out.
                            cpu.V0 = unchecked((uint)((int)tempOriginal_234 < (int)tempOriginal_235 ? 1 : 0)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, cpu.V0, tempOriginal_234, tempOriginal_235);}
                            if (cpu.V0 == 0)
                            {
                                break;
                            }
                            uint tempOriginal_236 = cpu.S1;
                            // V1 is primed with the new counter in its top half for the
                            // sign-extension step at the top of the next pass.
                            cpu.V1 = (cpu.S1 << 16); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 17, 16, cpu.V1, tempOriginal_236);}
                        }
                        uint tempOriginal_237 = cpu.S1;
                        cpu.V1 = (cpu.S1 << 16); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 17, 16, cpu.V1, tempOriginal_237);}
                    }
                    uint tempOriginal_238 = cpu.S5;
                    // The return value is the caller's A0 with its low 16 bits sign-extended. It
                    // is the same on every path, including when the count is zero or no record
                    // matched.
                    cpu.V0 = (cpu.S5 << 16); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 21, 16, cpu.V0, tempOriginal_238);}
                    uint tempOriginal_239 = cpu.V0;
                    cpu.V0 = unchecked((uint)((int)cpu.V0 >> 16)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, cpu.V0, tempOriginal_239);}
                    // The registers are restored from the offsets they were saved to, and SP is
                    // raised by 72 last. That leaves the caller's stack pointer, return address
                    // and S0 to S5 as they were on entry.
                    cpu.RA = mem.ReadU32(unchecked(cpu.SP + 64)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, cpu.SP + 64u, cpu.RA);}
                    cpu.S5 = mem.ReadU32(unchecked(cpu.SP + 60)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, cpu.SP + 60u, cpu.S5);}
                    cpu.S4 = mem.ReadU32(unchecked(cpu.SP + 56)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, cpu.SP + 56u, cpu.S4);}
                    cpu.S3 = mem.ReadU32(unchecked(cpu.SP + 52)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, cpu.SP + 52u, cpu.S3);}
                    cpu.S2 = mem.ReadU32(unchecked(cpu.SP + 48)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, cpu.SP + 48u, cpu.S2);}
                    cpu.S1 = mem.ReadU32(unchecked(cpu.SP + 44)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, cpu.SP + 44u, cpu.S1);}
                    cpu.S0 = mem.ReadU32(unchecked(cpu.SP + 40)); if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, cpu.SP + 40u, cpu.S0);}
                    uint spOriginal_241 = cpu.SP;
                    cpu.SP = cpu.SP + 72u; if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)72u), cpu.SP, spOriginal_241);}
                    return;
                }
            }
        }
}
