/*
 * Loads one directory listing, chosen by the index in A0, into a fixed table and returns 1, or
 * returns -1 if the read fails. The index is first compared with the one cached at 0x8006EF70, and
 * a match returns 1 at once. Otherwise a 44-byte descriptor word selected by the index is passed
 * to func_800624E4, which is expected to fill the 2048-byte buffer at 0x80071700. The loop then
 * walks the variable-length records in that buffer into 24-byte entries at 0x8006FB00: a position
 * from CdIntToPos_spyro, a copied word and a name. It stops at 64 entries, a zero length byte or
 * the buffer end. The signed word at 0x8006EC6C decides which printf messages appear.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80062238(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // When Pgxp.CpuTracking is on, each operation is also passed to PgxpCpu with its
            // register numbers, so the tracker's shadow values follow the real registers and
            // memory.
            c.V0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32(c.V0 - 4240); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4240, c.V0);
            // The frame keeps the saved S0–S6 and RA at SP+32..63. SP+16 and SP+20 hold the fifth
            // and sixth printf arguments, and SP+24 is scratch space for assembling an unaligned
            // word.
            uint __prev_sp_0 = c.SP; c.SP = c.SP - 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-64), c.SP, __prev_sp_0);
            mem.WriteU32(c.SP + 56, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
            // S6 holds the requested index for the whole call, because A0 is reused for arguments
            // to the calls below.
            c.S6 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            mem.WriteU32(c.SP + 60, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
            mem.WriteU32(c.SP + 52, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
            mem.WriteU32(c.SP + 48, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
            mem.WriteU32(c.SP + 44, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
            mem.WriteU32(c.SP + 40, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
            mem.WriteU32(c.SP + 36, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            if (c.S6 == c.V0) {
                mem.WriteU32(c.SP + 32, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            }
            else {
                mem.WriteU32(c.SP + 32, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
c.A0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // Multiplies the index by 44 with shifts, adds and a subtract. For index 3:
                // 3<<1=6, +3=9, <<2=36, −3=33, <<2=132. The word is then read from 0x800700DC+132
                // = 0x80070160, so the descriptors form an array of 44-byte records whose first
                // word is used here.
                var __d0 = c.S6; c.V0 = c.S6 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 1, c.V0, __d0);
                var __d1 = c.V0; var __d2 = c.S6; c.V0 = __d1 + __d2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, __d1, __d2);
                var __d3 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __d3);
                var __d4 = c.V0; var __d5 = c.S6; c.V0 = __d4 - __d5; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 22, c.V0, __d4, __d5);
                var __d6 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __d6);
c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                var __d7 = c.At; var __d8 = c.V0; c.At = __d7 + __d8; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, __d7, __d8);
c.A1 = mem.ReadU32(c.At + 220); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.At + 220, c.A1);
c.S0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                // S0 points to the 2048-byte buffer at 0x80071700. It is passed to func_800624E4
                // and later becomes the cursor that walks the records.
                var __d9 = c.S0; c.S0 = c.S0 + 5888u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)5888, c.S0, __d9);
c.A2 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
c.RA = 2147885728u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Called with A0=1, A1 set to the descriptor word and A2 set to the buffer. Only a
                // return value of exactly 1 counts as success.
                func_800624E4(c, m);
c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                if (c.V0 != c.V1) {
                    c.V0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// On failure the level word at 0x8006EC6C decides whether a message is printed. Zero or negative
// returns -1 silently, any positive value prints first. The cached index is left unchanged, so a
// retry with the same index tries the load again.
c.V0 = mem.ReadU32(c.V0 - 5012); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5012, c.V0);
                    if (unchecked((int)(c.V0)) <= 0) {
                        c.V0 = 0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L3;
                    }
                    c.V0 = 0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    var __d10 = c.A0; c.A0 = c.A0 + 8060u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8060, c.A0, __d10);
c.RA = 2147885776u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Only the format string pointer is passed. V0 is set to -1 again after the
                    // call because printf overwrites it.
                    printf(c, m);
                    c.V0 = 0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L3;
                }
                c.V0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// A level of 2 or more prints a progress message before parsing. Lower values go straight on, and
// both paths compute the buffer end S0+2048.
c.V0 = mem.ReadU32(c.V0 - 5012); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5012, c.V0);
                var __d11 = c.V0; c.V0 = (unchecked((int)(c.V0)) < 2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, __d11);
                if (c.V0 != 0) {
                    var __d12 = c.S0; c.V0 = c.S0 + 2048u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)2048, c.V0, __d12);
                }
                else {
                    var __d13 = c.S0; c.V0 = c.S0 + 2048u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)2048, c.V0, __d13);
c.A0 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    var __d14 = c.A0; c.A0 = c.A0 + 8092u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8092, c.A0, __d14);
c.RA = 2147885824u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    printf(c, m);
                    var __d15 = c.S0; c.V0 = c.S0 + 2048u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)2048, c.V0, __d15);
                }
                // Compares the cursor with the buffer end. It is below the end on entry, so the
                // parsing loop normally runs, and S2 starts at 0 as the entry count on either
                // path.
                var __d16 = c.S0; var __d17 = c.V0; c.V0 = (__d16 < __d17) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 2, c.V0, __d16, __d17);
                if (c.V0 == 0) {
                    c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                }
                else {
                    c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    // Sets up the parse. S5 is the table base 0x8006FB00, S4 is the current entry,
                    // S1 is the byte offset of that entry, and S3 points to the current entry's
                    // name field at offset 8. S3, S4 and S1 each advance by 24 per record.
                    c.S5 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
                    var __d18 = c.S5; c.S5 = c.S5 - 1280u; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)(-1280), c.S5, __d18);
                    var __d19 = c.S5; c.S3 = c.S5 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 21, (short)8, c.S3, __d19);
                    c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    c.S4 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 21, c.S4);
                    do {
                        // Interrupts are polled once per record so they can be serviced during a
                        // parse of up to 64 records.
                        Interrupts.Poll(c, m);
                        // The first byte of each record is its length. A zero byte marks the end
                        // of the listing inside the sector, so the loop stops even when the buffer
                        // has space left.
                        c.V0 = mem.ReadU8(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0) {
                            break;
                        }
                        // Records start at arbitrary byte offsets, so the word at record+2..+5 is
                        // built with a left/right pair. It is then stored at SP+24 so that A0 can
                        // load it as an aligned word. These offsets follow the ISO 9660 directory
                        // record layout: extent at 2, size at 10, name length at 32, name at 33.
                        c.V0 = mem.ReadWordLeft(c.V0, c.S0 + 5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V0 = mem.ReadWordRight(c.V0, c.S0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteWordLeft(c.SP + 27, c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.V0);
                        mem.WriteWordRight(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
                        c.A0 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
                        c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        c.RA = 2147885908u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CdIntToPos_spyro(c, m);
                        // Copies the unaligned word at record+10..+13 into bytes 4–7 of the
                        // current entry, whose address is S5+4+S1.
                        var __d20 = c.S5; c.V0 = c.S5 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)4, c.V0, __d20);
                        var __d21 = c.S1; var __d22 = c.V0; c.V0 = __d21 + __d22; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, __d21, __d22);
                        c.V1 = mem.ReadWordLeft(c.V1, c.S0 + 13); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V1 = mem.ReadWordRight(c.V1, c.S0 + 10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        mem.WriteWordLeft(c.V0 + 3, c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 3, c.V1);
                        mem.WriteWordRight(c.V0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                        // The first two records do not have their names copied. Entry 0 is given a
                        // fixed halfword and entry 1 a fixed halfword plus byte, both read from
                        // constant data at 0x80011FB8 and 0x80011FBC/0x80011FBE. Every later
                        // record takes the L1 path.
                        if (c.S2 == 0) {
                            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else {
                            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.S2 == c.V0) {
                                c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                goto L0;
                            }
                            c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                            goto L1;
                        }
                        c.V0 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU16(c.V0 + 8120); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8120, c.V0);
                        // S5+8 is entry 0's name field.
                        mem.WriteU16(c.S5 + 8, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S5 + 8, c.V0);
                        goto L2;
                        L0: ;
                        c.V0 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = (uint)(short)(mem.ReadU16(c.V0 + 8124)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8124, c.V0);
                        c.V1 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = (uint)(sbyte)(mem.ReadU8(c.V1 + 8126)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        // S5+32 and S5+34 are entry 1's name field (base+24+8), so this writes its
                        // three name bytes.
                        mem.WriteU16(c.S5 + 32, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S5 + 32, c.V0);
                        mem.WriteU8(c.S5 + 34, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 34, c.V1);
                        goto L2;
                        L1: ;
                        // Copies the number of name bytes given by record+32 from record+33 into
                        // the entry's name field, then writes a zero byte right after them so the
                        // name ends there.
                        c.A2 = mem.ReadU8(c.S0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                        var __d23 = c.S0; c.A1 = c.S0 + 33u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)33, c.A1, __d23);
                        c.RA = 2147886020u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        memcpy(c, m);
c.V0 = mem.ReadU8(c.S0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        var __d24 = c.S3; var __d25 = c.V0; c.V0 = __d24 + __d25; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, __d24, __d25);
                        mem.WriteU8(c.V0, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
                        L2: ;
                        c.V0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// At level 2 or more each entry is printed: its three position bytes in A1–A3, and the word at
// entry+4 and the name pointer as stack arguments at SP+16 and SP+20.
c.V0 = mem.ReadU32(c.V0 - 5012); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5012, c.V0);
                        var __d26 = c.V0; c.V0 = (unchecked((int)(c.V0)) < 2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, __d26);
                        if (c.V0 == 0) {
                            c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            var __d27 = c.At; var __d28 = c.S1; c.At = __d27 + __d28; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, __d27, __d28);
                            c.A1 = mem.ReadU8(c.At - 1280); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            var __d29 = c.At; var __d30 = c.S1; c.At = __d29 + __d30; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, __d29, __d30);
                            c.A2 = mem.ReadU8(c.At - 1279); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                            c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            var __d31 = c.At; var __d32 = c.S1; c.At = __d31 + __d32; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, __d31, __d32);
                            c.A3 = mem.ReadU8(c.At - 1278); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                            c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            var __d33 = c.At; var __d34 = c.S1; c.At = __d33 + __d34; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 17, c.At, __d33, __d34);
                            c.V0 = mem.ReadU32(c.At - 1276); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At - 1276, c.V0);
                            c.A0 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            var __d35 = c.A0; c.A0 = c.A0 + 8128u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8128, c.A0, __d35);
                            mem.WriteU32(c.SP + 20, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 20, c.S3);
                            mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                            c.RA = 2147886128u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            printf(c, m);
                        }
                        // Advances to the next entry and moves the cursor by the record's own
                        // length byte, so a record of length 48 moves S0 forward by 48.
                        var __d36 = c.S3; c.S3 = c.S3 + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)24, c.S3, __d36);
                        var __d37 = c.S1; c.S1 = c.S1 + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)24, c.S1, __d37);
                        c.V0 = mem.ReadU8(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        var __d38 = c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, __d38);
                        var __d39 = c.S0; var __d40 = c.V0; c.S0 = __d39 + __d40; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __d39, __d40);
                        // The table holds 64 entries, so the loop stops after the 64th record even
                        // if more records follow. S4 is advanced on both exits so that it ends one
                        // entry past the last one written.
                        var __d41 = c.S2; c.V0 = (unchecked((int)(c.S2)) < 64) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)64, c.V0, __d41);
                        if (c.V0 == 0) {
                            var __d42 = c.S4; c.S4 = c.S4 + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)24, c.S4, __d42);
                            break;
                        }
                        var __d43 = c.S4; c.S4 = c.S4 + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)24, c.S4, __d43);
                        c.V0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // 0x80071F00 is the buffer start 0x80071700 plus 2048. The loop continues
                        // only while the cursor is below it.
                        var __d44 = c.V0; c.V0 = c.V0 + 7936u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)7936, c.V0, __d44);
                        var __d45 = c.S0; var __d46 = c.V0; c.V0 = (__d45 < __d46) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 2, c.V0, __d45, __d46);
                    } while (c.V0 != 0);
                }
                c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The index is cached only after a successful parse, so the next call with the
                // same index returns 1 without reading again.
                mem.WriteU32(c.At - 4240, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.At - 4240, c.S6);
                // If fewer than 64 entries were filled, the name field of the next entry is set to
                // an empty string to mark the end of the table.
                var __d47 = c.S2; c.V0 = (unchecked((int)(c.S2)) < 64) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)64, c.V0, __d47);
                if (c.V0 == 0) {
                    var __d48 = c.S2; c.V0 = c.S2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, __d48);
                }
                else {
                    // Computes the byte offset 24·count. For 5 entries: 5<<1=10, +5=15, <<3=120,
                    // so the zero byte goes to 0x8006FB00+120+8 = 0x8006FB80, the name field of
                    // entry 5.
                    var __d49 = c.S2; c.V0 = c.S2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, __d49);
                    var __d50 = c.V0; var __d51 = c.S2; c.V0 = __d50 + __d51; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, __d50, __d51);
                    var __d52 = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, __d52);
c.At = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    var __d53 = c.At; var __d54 = c.V0; c.At = __d53 + __d54; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, __d53, __d54);
                    mem.WriteU8(c.At - 1272, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 1272, 0u);
                }
                c.V0 = 2147942400u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 5012); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5012, c.V0);
                var __d55 = c.V0; c.V0 = (unchecked((int)(c.V0)) < 2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, __d55);
                // At level 2 or more, the number of entries loaded is printed from S2 before
                // returning 1. Below that it returns 1 silently.
                if (c.V0 != 0) {
                    c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L3;
                }
                c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var __d56 = c.A0; c.A0 = c.A0 + 8156u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8156, c.A0, __d56);
                c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 2147886260u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                printf(c, m);
            }
            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
L3: ;
            // Every exit path restores RA and S0–S6 from the frame and releases the 64 bytes,
            // leaving the result in V0.
            c.RA = mem.ReadU32(c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
            c.S6 = mem.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
            c.S5 = mem.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
            c.S4 = mem.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
            c.S3 = mem.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
            c.S2 = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
            c.S1 = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            uint __prev_sp_1 = c.SP; c.SP = c.SP + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, __prev_sp_1);
        }
    }
}
