using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        // func_800126D0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800126D0(CpuContext c, IMemory m)
        {
            // Every load and store goes through the concrete PSMemory. Each PgxpCpu call after an
            // operation runs only when Pgxp.CpuTracking is set. It receives the MIPS register
            // numbers involved and the new and old values.
            var mem = (PSMemory)m;

            // The t_ temporaries keep a register's value from before an operation, so the tracking
            // call can be given both the old and the new value even when source and destination
            // are the same register.
            uint t_8;
            uint t_9;
            uint t_10;

            // Opens a 48-byte frame. SP is copied first so the tracking call sees the old stack
            // pointer (register 29).
            t_8 = c.SP;
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, t_8);
            t_8 = c.A0;
            // Builds A0*44 without a multiply: 2*A0 + A0 = 3*A0, shifted left 2 gives 12*A0, minus
            // A0 gives 11*A0, shifted left 2 gives 44*A0. For example, A0 = 3 gives 132.
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, t_8);
            t_9 = c.V0;
            t_10 = c.A0;
            c.V0 = t_9 + t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t_9, t_10);
            {
                uint tmp_609 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_609);
            }
            t_9 = c.V0;
            t_10 = c.A0;
            c.V0 = t_9 - t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, t_9, t_10);
            {
                uint tmp_617 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_617);
            }
            // V1 becomes 0x8006105C, the first 44-byte record. A1 = V1 - 44 = 0x80061030 is the
            // global block whose words at +2600, +2604, +2612 and +2616 the rest of the method
            // reads and writes.
            c.V1 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                uint tmp_623 = c.V1;
                c.V1 = c.V1 + 4188u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(4188)), c.V1, tmp_623);
            }
            c.A1 = c.V1 - 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, unchecked((short)(-44)), c.A1, c.V1);
            // RA and S6 down to S0 are saved at SP+44 down to SP+16 before any call, because the
            // handlers below use S0–S6 as working registers and call other routines.
            // loc_restore_frame reloads them in the same slots.
            mem.WriteU32(c.SP + 44, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
            mem.WriteU32(c.SP + 40, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40u, c.S6);
            mem.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
            mem.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // A0 = the pending-read record word at 0x80061030+2604, which the read path below
            // fills with the record it is waiting on. S1 is this record: for A0 = 3 it is
            // 0x8006105C + 132 = 0x800610E0.
            c.A0 = mem.ReadU32(c.A1 + 2604);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 2604u, c.A0);
            t_9 = c.V0;
            t_10 = c.V1;
            c.S1 = t_9 + t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 3, c.S1, t_9, t_10);
            // If the record being processed is the one marked as pending, the mark is cleared. The
            // stream check at loc_stream_check then no longer matches it, and a new read can be
            // started by the idle test at loc_800133A4.
            if (c.A0 == c.S1)
            {
                mem.WriteU32(c.A1 + 2604, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 2604u, 0u);
            }
            // V0 = the descriptor pointer kept at record+0. The record's state halfword at +4 is
            // set to 30 before dispatch. The handlers later overwrite it with 1 or 20, so 30 only
            // remains if a dispatched target leaves it.
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            c.V1 = 30u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16(c.S1 + 4, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 4u, c.V1);
            // The kind is the halfword at descriptor+2, read zero-extended. The unsigned test
            // sends kinds 0–5 to the jump table and everything else to loc_80012ACC, which sets
            // state 20 and returns.
            c.V1 = mem.ReadU16(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 2u, c.V1);
            t_9 = c.V1;
            c.V0 = (uint)(c.V1 < 6 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)6, c.V0, t_9);
            if (c.V0 != 0) { goto loc_first_dispatch; }
            c.V0 = 2147549184u; // 0x80010000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto loc_80012ACC;
        loc_first_dispatch:
            c.V0 = 2147549184u; // 0x80010000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t_9 = c.V0;
            c.V0 = c.V0 + 184;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(184)), c.V0, t_9);
            t_10 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t_10);
            t_8 = c.V1;
            t_9 = c.V0;
            c.V1 = t_8 + t_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_8, t_9);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // The loaded target address is matched to the label with that address. An address not
            // in the list is run through Dispatcher.Call, and the method returns right after that
            // call.
            switch (c.V0)
            {
                case 2147559268u: goto loc_80012764; // 0x80012764
                case 2147559496u: goto loc_80012848; // 0x80012848
                case 2147559772u: goto loc_8001295C; // 0x8001295C
                case 2147560140u: goto loc_80012ACC; // 0x80012ACC
                case 2147562324u: goto loc_80013354; // 0x80013354
                case 2147562404u: goto loc_800133A4; // 0x800133A4
                case 2147562552u: goto loc_80013438; // 0x80013438
                case 2147562740u: goto loc_800134F4; // 0x800134F4
                case 2147562816u: goto loc_80013540; // 0x80013540
                case 2147563280u: goto loc_80013710; // 0x80013710
                case 2147563396u: goto loc_80013784; // 0x80013784
                case 2147563408u: goto loc_80013790; // 0x80013790
                default:
                    Dispatcher.Call(c, m, c.V0);
                    break;
            }
            return;
        loc_80012764:
            c.A0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.V0 = mem.ReadU32(c.A0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
            c.V1 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
            c.V1 = mem.ReadU32(c.V1 + 4152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 4152u, c.V1);
            t_9 = c.V0;
            // (id >> 13) & 0x3FC equals ((id >> 15) & 0xFF) * 4, a byte offset into 256 words. For
            // example, id 0x00018000 shifts to 0xC, which is word index 3.
            c.V0 = c.V0 >> 13;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 13, c.V0, t_9);
            t_10 = c.V0;
            c.V0 = c.V0 & 1020;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1020, c.V0, t_10);
            t_8 = c.V0;
            t_9 = c.V1;
            c.V0 = t_8 + t_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t_8, t_9);
            // V1 = the entry count at descriptor+8. The pair table has 8-byte pairs: a value word
            // at +0 and a key word at +4.
            c.V1 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8u, c.V1);
            c.S3 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V0, c.S3);
            // With a count of zero the loop is skipped and the record ends with state 20, like
            // kinds with no handler.
            if (c.V1 != 0) { goto loc_fill_setup; }
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            goto loc_80012ACC;
        loc_fill_setup:
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.V0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t_9 = c.V0;
            // S4 = 0x8005BC98, a table of 28-byte rows. The word at +16 of a row is a handler
            // address, and the row is picked by an entry's +8 word.
            c.S4 = c.V0 - 17256;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)(-17256)), c.S4, t_9);
            t_8 = c.S3;
            // S0 points at the key word of the pair that S3 points at. Both advance by 8 together,
            // so S3 stays equal to S0 - 4 throughout the scan.
            c.S0 = c.S3 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 19, (short)(4), c.S0, t_8);
            t_10 = c.S2;
            // V0 = i*4, the byte offset of entry i in the descriptor's pointer list at +16. It is
            // computed before the loop head so each pass can add it to A0.
            c.V0 = c.S2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, t_10);
        loc_fill_loop:
            Interrupts.Poll(c, m);
            t_8 = c.A0;
            t_9 = c.V0;
            c.V0 = t_8 + t_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t_8, t_9);
            // A1 = the pointer to entry i, taken from descriptor+16+4*i. V1 = that entry's id at
            // +4, the key searched for.
            c.A1 = mem.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 16u, c.A1);
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4u, c.V1);
            // The search starts at the pair matched for the previous entry, so a repeated id
            // reuses the same pair. Later ids are found only by scanning forward. The scan has no
            // end test other than finding an equal key.
            if (c.V0 == c.V1) { goto loc_fill_store; }
        loc_fill_scan:
            Interrupts.Poll(c, m);
            // S0 is advanced and compared first; S3 is moved by 8 on either outcome, through
            // loc_fill_found on a match. This keeps the value slot aligned with the key just
            // tested.
            t_8 = c.S0;
            c.S0 = c.S0 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(8)), c.S0, t_8);
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            if (c.V0 == c.V1) { goto loc_fill_found; }
            t_8 = c.S3;
            c.S3 = c.S3 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(8), c.S3, t_8);
            goto loc_fill_scan;
        loc_fill_found:
            t_8 = c.S3;
            c.S3 = c.S3 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(8), c.S3, t_8);
        loc_fill_store:
            mem.WriteU32(c.S3, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S3, c.A1);
            // Byte +15 of the record is raised by one for the length of the handler call and
            // lowered again at loc_fill_next. It is a byte, so it wraps modulo 256.
            c.V0 = mem.ReadU8(c.S1 + 15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            t_9 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, t_9);
            mem.WriteU8(c.S1 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 15u, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8u, c.V1);
            t_8 = c.V1;
            // The row offset is type*28: (type << 3) - type = 7*type, shifted left 2 gives
            // 28*type. For example, type 2 gives 56, so the handler word is read from 0x8005BC98 +
            // 56 + 16.
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, t_8);
            t_9 = c.V0;
            t_10 = c.V1;
            c.V0 = t_9 - t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t_9, t_10);
            {
                uint tmp_638 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_638);
            }
            t_9 = c.V0;
            t_10 = c.S4;
            c.V0 = t_9 + t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, t_9, t_10);
            c.V0 = mem.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            // A zero handler word skips the call. Otherwise the handler runs with A0 = the entry
            // pointer, and RA is set to the return point so the callee sees a normal call.
            if (c.V0 == 0) { goto loc_fill_next; }
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            c.RA = 2147559452u; // 0x8001281C
            Dispatcher.Call(c, m, c.V0);
        loc_fill_next:
            c.V0 = mem.ReadU8(c.S1 + 15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The descriptor is reloaded from record+0, and the count at +8 is reread on every
            // pass, because the handler may change A0 or the descriptor.
            c.A0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            t_9 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t_9);
            mem.WriteU8(c.S1 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 15u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
            t_8 = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)(1), c.S2, t_8);
            t_9 = c.S2;
            t_10 = c.V0;
            // The comparison is unsigned, so the loop runs while i < count. For count 3, the
            // indexes 0, 1 and 2 are processed.
            c.V0 = (uint)(t_9 < t_10 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 18, 2, c.V0, t_9, t_10);
            if (c.V0 == 0) { goto loc_fill_done; }
            t_8 = c.S2;
            c.V0 = c.S2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, t_8);
            goto loc_fill_loop;
        loc_fill_done:
            t_8 = c.S2;
            c.V0 = c.S2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, t_8);
            goto loc_80012ACC;
        loc_80012848:
            c.A0 = mem.ReadU32(c.S1 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 24u, c.A0);
            c.RA = 2147559508u; // 0x80012854
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001395C(c, m);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            c.V0 = 4294967284u; // 0xFFFFFFF4
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // With no slot, A0 is overwritten with the record address for func_80012B00. The
            // method then returns 30 in V0 without uploading anything.
            if (c.S2 != c.V0) { goto loc_image_slot; }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147559532u; // 0x8001286C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80012B00(c, m);
            c.V0 = 30u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto loc_restore_frame;
        loc_image_slot:
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            t_8 = c.S2;
            // S3 = 2*slot, which the method returns at the end of this path. The next steps build
            // 44*slot with the same shift-and-subtract chain used for the record index.
            c.S3 = c.S2 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 18, 1, c.S3, t_8);
            t_9 = c.S3;
            t_10 = c.S2;
            c.V0 = t_9 + t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, t_9, t_10);
            {
                uint tmp_648 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_648);
            }
            t_9 = c.V0;
            t_10 = c.S2;
            c.V0 = t_9 - t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, t_9, t_10);
            {
                uint tmp_654 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_654);
            }
            // Slot records start at 0x80060D70 and are 44 bytes each. S0 becomes the chosen slot
            // record on both branches below.
            c.V1 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t_8 = c.V1;
            c.V1 = c.V1 + 3440;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(3440)), c.V1, t_8);
            // For a negative slot, A0 = slot + 3 before the arithmetic shift, so the shift by 2
            // rounds toward zero like signed division by 4. For non-negative slots, A0 already
            // holds the slot.
            if ((int)c.S2 < 0) { goto loc_image_negative; }
            t_8 = c.V0;
            t_9 = c.V1;
            c.S0 = t_8 + t_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, t_8, t_9);
            goto loc_image_position;
        loc_image_negative:
            t_8 = c.V0;
            t_9 = c.V1;
            c.S0 = t_8 + t_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, t_8, t_9);
            t_8 = c.S2;
            c.A0 = c.S2 + 3;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)(3)), c.A0, t_8);
        loc_image_position:
            t_8 = c.A0;
            // V1 = slot/4 and V0 = slot - 4*(slot/4) = slot%4. The position becomes x =
            // (slot%4)*256 and y = (slot/4)*128. For example, slot 5 gives x 256 and y 128. Slot
            // -1 gives quotient 0 and remainder -1, so x = -256, stored as the halfword 0xFF00.
            c.V1 = (uint)((int)c.A0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 2, c.V1, t_8);
            t_8 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t_8);
            t_9 = c.S2;
            t_10 = c.V0;
            c.V0 = t_9 - t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, t_9, t_10);
            {
                uint tmp_656 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tmp_656);
            }
            t_10 = c.V1;
            c.V1 = c.V1 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 7, c.V1, t_10);
            // x and y are stored as halfwords at GP+64 and GP+66 before LoadImage_main is called.
            // They are written first so they are in place when the upload reads its parameters.
            mem.WriteU16(c.GP + 64, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.GP + 64u, c.V0);
            mem.WriteU16(c.GP + 66, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.GP + 66u, c.V1);
            c.A1 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
            // LoadImage_main is called with A0 = the fixed address 0x800608B8 and A1 = the
            // record's descriptor address.
            c.A0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t_8 = c.A0;
            c.A0 = c.A0 + 2232;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(2232)), c.A0, t_8);
            c.RA = 2147559628u; // 0x800128CC
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            LoadImage_main(c, m);
            // The slot record takes state 20. It receives the descriptor id (descriptor+4) at +24
            // and the source record's +20 word at +20.
            c.V0 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4u, c.V0);
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
            mem.WriteU32(c.S0 + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.V0 = mem.ReadU32(c.S1 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20u, c.V0);
            mem.WriteU32(c.S0 + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20u, c.V0);
            c.RA = 2147559672u; // 0x800128F8
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80014B04 is called with A0 = the descriptor id, and its result is kept at
            // slot+32. That result is then used as an address: the slot's +28 word is stored at it
            // further below.
            func_80014B04(c, m);
            mem.WriteU32(c.S0 + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
            // Bytes +15 and +14 are copied from the source record to the slot record, carrying the
            // per-record counters over.
            c.V0 = mem.ReadU8(c.S1 + 15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = mem.ReadU32(c.S0 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 32u, c.A0);
            mem.WriteU8(c.S0 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 15u, c.V0);
            c.V1 = mem.ReadU8(c.S1 + 14);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = mem.ReadU32(c.S0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28u, c.V0);
            mem.WriteU8(c.S0 + 14, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 14u, c.V1);
            mem.WriteU32(c.A0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
            // The source record drops to state 1, and its +15 byte is zeroed after being copied.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S1 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 4u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20u, c.V0);
            c.V1 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU8(c.S1 + 15, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 15u, 0u);
            // The pointer-table address is read from 0x80061A6C. The index is the source record's
            // +20 word shifted right arithmetically by 1, then times 4. For example, +20 = 6 gives
            // a byte offset of 12. The slot record replaces the pointer stored there.
            c.V1 = mem.ReadU32(c.V1 + 6764);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 6764u, c.V1);
            t_9 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t_9);
            {
                uint tmp_679 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_679);
            }
            t_9 = c.V0;
            t_10 = c.V1;
            c.V0 = t_9 + t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t_9, t_10);
            mem.WriteU32(c.V0, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0, c.S0);
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            // func_800181E0 is called with the descriptor id and 1.
            c.A0 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4u, c.A0);
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147559764u; // 0x80012954
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800181E0(c, m);
            // The return value is 2*slot, computed into S3 earlier. For example, slot 5 returns
            // 10.
            c.V0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
            goto loc_restore_frame;
        loc_8001295C:
            c.A0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.V0 = mem.ReadU32(c.A0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
            c.V1 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
            c.V1 = mem.ReadU32(c.V1 + 4152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 4152u, c.V1);
            t_9 = c.V0;
            c.V0 = c.V0 >> 13;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 13, c.V0, t_9);
            t_10 = c.V0;
            c.V0 = c.V0 & 1020;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1020, c.V0, t_10);
            t_8 = c.V0;
            t_9 = c.V1;
            c.V0 = t_8 + t_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t_8, t_9);
            c.S3 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V0, c.S3);
            c.V0 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
            c.S4 = mem.ReadU32(c.S1 + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.S1 + 36u, c.S4);
            // With no entries only loc_table_finish runs, which still updates the linked record,
            // the state and the pointer table.
            if (c.V0 != 0) { goto loc_table_setup; }
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            goto loc_table_finish;
        loc_table_setup:
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.V0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t_9 = c.V0;
            // S5 = 0x80060B90, a word table indexed by the linked record's +12 halfword. S6 = the
            // same 28-byte handler table used by the binding handler.
            c.S5 = c.V0 + 2960;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, unchecked((short)(2960)), c.S5, t_9);
            c.V0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t_9 = c.V0;
            c.S6 = c.V0 - 17256;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, unchecked((short)(-17256)), c.S6, t_9);
            t_8 = c.S3;
            c.S0 = c.S3 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 19, (short)(4), c.S0, t_8);
            t_10 = c.S2;
            c.V0 = c.S2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, t_10);
        loc_table_loop:
            Interrupts.Poll(c, m);
            t_8 = c.A0;
            t_9 = c.V0;
            c.V0 = t_8 + t_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t_8, t_9);
            c.A1 = mem.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 16u, c.A1);
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4u, c.V1);
            // A2 = entry+16, a pointer that is relocated and tagged below before being stored in
            // the pair's value word.
            c.A2 = mem.ReadU32(c.A1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 16u, c.A2);
            if (c.V0 == c.V1) { goto loc_table_entry; }
        loc_table_scan:
            Interrupts.Poll(c, m);
            t_8 = c.S0;
            c.S0 = c.S0 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(8)), c.S0, t_8);
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            if (c.V0 == c.V1) { goto loc_table_found; }
            t_8 = c.S3;
            c.S3 = c.S3 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(8), c.S3, t_8);
            goto loc_table_scan;
        loc_table_found:
            t_8 = c.S3;
            c.S3 = c.S3 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(8), c.S3, t_8);
        loc_table_entry:
            if (c.S2 == 0) { goto loc_table_first; }
            c.A0 = 3221225472u; // 0xC0000000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            goto loc_table_write;
        loc_table_first:
            c.A0 = 3221225472u; // 0xC0000000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            c.V1 = mem.ReadU16(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 2u, c.V1);
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // For kind 4 the S5 word is the matched pair's key word. For other kinds it is the
            // constant 0x6396347F.
            if (c.V1 == c.V0) { goto loc_table_kind4; }
            c.V1 = 1670774784u; // 0x63960000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The index halfword at linked+12 is sign-extended, so a negative value yields a
            // negative byte offset from S5.
            c.V0 = (uint)(short)mem.ReadU16(c.S4 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 12u, c.V0);
            t_8 = c.V1;
            c.V1 = c.V1 | 13439;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)13439, c.V1, t_8);
            t_8 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t_8);
            goto loc_table_header;
        loc_table_kind4:
            c.V1 = 1670774784u; // 0x63960000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.S4 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 12u, c.V0);
            c.V1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            t_8 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t_8);
        loc_table_header:
            t_8 = c.V0;
            t_9 = c.S5;
            c.V0 = t_8 + t_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, t_8, t_9);
            mem.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            c.A0 = 3221225472u; // 0xC0000000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        loc_table_write:
            t_9 = c.A0;
            // A0 becomes 0xC0000002, the tag combined with the shifted address below.
            c.A0 = c.A0 | 2;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)2, c.A0, t_9);
            // The value is (A2 - descriptor + [linked+28]) << 2 | 0xC0000002. This moves the
            // pointer from the descriptor's base to the linked record's +28 base; the shift drops
            // the top two bits before the tag sets them. For example, A2 = descriptor+0x100 and
            // base 0x1000 give 0x1100 << 2 = 0x4400, so the stored word is 0xC0004402.
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            c.V1 = mem.ReadU32(c.S4 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 28u, c.V1);
            t_8 = c.A2;
            t_9 = c.V0;
            c.V0 = t_8 - t_9;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 2, c.V0, t_8, t_9);
            t_9 = c.V0;
            t_10 = c.V1;
            c.V0 = t_9 + t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t_9, t_10);
            {
                uint tmp_689 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_689);
            }
            t_9 = c.V0;
            t_10 = c.A0;
            c.V0 = t_9 | t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, t_9, t_10);
            // The tagged word is stored in the matched pair's value word, in place of the raw
            // entry pointer that the binding handler would store.
            mem.WriteU32(c.S3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
            // Per-type handler dispatch works as in the binding loop (28*type row, word at +16),
            // except that the record's +15 byte is not raised around the call.
            c.V1 = mem.ReadU32(c.A1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8u, c.V1);
            t_8 = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, t_8);
            t_9 = c.V0;
            t_10 = c.V1;
            c.V0 = t_9 - t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t_9, t_10);
            {
                uint tmp_695 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_695);
            }
            t_9 = c.V0;
            t_10 = c.S6;
            c.V0 = t_9 + t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, t_9, t_10);
            c.V0 = mem.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            if (c.V0 == 0) { goto loc_table_next; }
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            c.RA = 2147560052u; // 0x80012A74
            Dispatcher.Call(c, m, c.V0);
        loc_table_next:
            c.A0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.V0 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
            t_8 = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)(1), c.S2, t_8);
            t_8 = c.S2;
            t_9 = c.V0;
            c.V0 = (uint)(t_8 < t_9 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 18, 2, c.V0, t_8, t_9);
            if (c.V0 == 0) { goto loc_table_done; }
            t_8 = c.S2;
            c.V0 = c.S2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, t_8);
            goto loc_table_loop;
        loc_table_done:
            t_8 = c.S2;
            c.V0 = c.S2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, t_8);
        loc_table_finish:
            c.V0 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S4 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 4u, c.V0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S1 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 4u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20u, c.V0);
            c.V1 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU8(c.S1 + 15, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 15u, 0u);
            c.V1 = mem.ReadU32(c.V1 + 6764);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 6764u, c.V1);
            t_9 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t_9);
            {
                uint tmp_708 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_708);
            }
            t_9 = c.V0;
            t_10 = c.V1;
            c.V0 = t_9 + t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t_9, t_10);
            mem.WriteU32(c.V0, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.V0, c.S4);
            // The return value is the linked record's +28 word, the base used for the relocation
            // above.
            c.V0 = mem.ReadU32(c.S4 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 28u, c.V0);
            goto loc_restore_frame;
        loc_80012ACC:
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            // This sets state 20 for kinds 6 and up, for jump targets that land here, for
            // count-zero binding and after the binding loop. Any earlier state (30 from the head)
            // is overwritten.
            c.V1 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16(c.S1 + 4, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 4u, c.V1);
        loc_restore_frame:
            c.RA = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
            c.S6 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);
            c.S5 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            c.S4 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            t_8 = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(48)), c.SP, t_8);
            return;
        loc_state_step:
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
            t_8 = c.V0;
            // The index is state - 2, truncated to 16 bits and sign-extended. The unsigned test
            // below 30 accepts states 2–31; states 0, 1 and 32 and up exit through loc_80013790.
            // For example, state 20 gives index 18 and reads the table word at 0x800100D0 + 72.
            c.V0 = c.V0 - 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-2)), c.V0, t_8);
            t_9 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t_9);
            t_9 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, t_9);
            t_10 = c.V1;
            c.V0 = (uint)(c.V1 < 30 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)30, c.V0, t_10);
            if (c.V0 != 0) { goto loc_state_dispatch; }
            c.V0 = 2147549184u; // 0x80010000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto loc_80013790;
        loc_state_dispatch:
            c.V0 = 2147549184u; // 0x80010000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t_8 = c.V0;
            c.V0 = c.V0 + 208;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(208)), c.V0, t_8);
            t_9 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t_9);
            t_8 = c.V1;
            t_9 = c.V0;
            c.V1 = t_8 + t_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_8, t_9);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // This switch follows the same rule as the kind switch: listed addresses jump to their
            // labels, others go to Dispatcher.Call, and the method then returns.
            switch (c.V0)
            {
                case 2147562324u: goto loc_80013354; // 0x80013354
                case 2147562404u: goto loc_800133A4; // 0x800133A4
                case 2147562552u: goto loc_80013438; // 0x80013438
                case 2147562740u: goto loc_800134F4; // 0x800134F4
                case 2147562816u: goto loc_80013540; // 0x80013540
                case 2147563280u: goto loc_80013710; // 0x80013710
                case 2147563396u: goto loc_80013784; // 0x80013784
                case 2147563408u: goto loc_80013790; // 0x80013790
                default:
                    Dispatcher.Call(c, m, c.V0);
                    break;
            }
            return;
        loc_80013354:
            c.V0 = mem.ReadU32(c.S0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
            c.V1 = mem.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
            c.V0 = 34661u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)34661, c.V0, 0u);
            if (c.V1 == c.V0) { goto loc_80013790; }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147562356u; // 0x80013374
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800131CC gets the record. Any result other than 0xFFFFFFF0 (-16) goes to the
            // kind-based completion at loc_800134F4.
            func_800131CC(c, m);
            c.V1 = 4294967280u; // 0xFFFFFFF0
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 != c.V1) { goto loc_800134F4; }
            // On -16, the record's +20 word goes through func_80012054. Its result is passed as A1
            // to func_80048110 with A0 = 0x80010068, and the state is dispatched again.
            c.A0 = mem.ReadU32(c.S0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 20u, c.A0);
            c.RA = 2147562380u; // 0x8001338C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80012054(c, m);
            c.A0 = 2147549184u; // 0x80010000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t_8 = c.A0;
            c.A0 = c.A0 + 104;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(104)), c.A0, t_8);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.RA = 2147562396u; // 0x8001339C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80048110(c, m);
            goto loc_state_step;
        loc_800133A4:
            c.V0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t_8 = c.V0;
            c.S2 = c.V0 + 4144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, unchecked((short)(4144)), c.S2, t_8);
            c.V0 = mem.ReadU32(c.S2 + 2604);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 2604u, c.V0);
            if (c.V0 == 0) { goto loc_read_idle; }
            c.S1 = 4294967295u; // 0xFFFFFFFF
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            goto loc_80013790;
        loc_read_idle:
            c.S1 = 4294967295u; // 0xFFFFFFFF
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // S3 = -1 skips the func_80013158 check. Otherwise func_80013158 gets the record and
            // S3, and a zero result exits without starting a read.
            if (c.S3 != c.S1) { goto loc_read_check; }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            goto loc_read_start;
        loc_read_check:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.RA = 2147562444u; // 0x800133CC
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013158(c, m);
            if (c.V0 == 0) { goto loc_80013790; }
        loc_read_start:
            c.V0 = mem.ReadU32(c.S0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
            c.V1 = mem.ReadU32(c.GP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 44u, c.V1);
            if (c.V1 != 0) { goto loc_read_sync; }
            mem.WriteU32(c.S2 + 2616, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 2616u, c.V0);
            goto loc_release_stream;
        loc_read_sync:
            mem.WriteU32(c.S2 + 2616, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 2616u, c.V0);
            // CdSync_main is called with mode 1 and a null result pointer, which asks for status
            // without waiting; 2 is the completed status. The read goes ahead unless the status is
            // not 2 and S3 is -1.
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147562484u; // 0x800133F4
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdSync_main(c, m);
            c.V1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 != c.V1 && c.S3 == c.S1) { goto loc_80013790; }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147562512u; // 0x80013410
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // S1 = the handle from func_800131CC. The record is stored at base+2604 as the pending
            // read, which the head of this method and loc_stream_check compare against.
            func_800131CC(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            mem.WriteU32(c.S2 + 2604, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 2604u, c.S0);
        loc_read_wait:
            Interrupts.Poll(c, m);
            c.A1 = mem.ReadU32(c.S0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 28u, c.A1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147562532u; // 0x80013424
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013050(c, m);
            t_8 = c.V0;
            c.V0 = (uint)((int)c.V0 < -254 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(-254), c.V0, t_8);
            if (c.V0 == 0) { goto loc_read_wait; }
            c.S0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
            goto loc_state_step;
        loc_80013438:
            c.V0 = mem.ReadU32(c.GP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 44u, c.V0);
            if (c.V0 != 0) { goto loc_stream_check; }
            c.V0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto loc_release_stream;
        loc_stream_check:
            c.V0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t_8 = c.V0;
            c.S1 = c.V0 + 4144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, unchecked((short)(4144)), c.S1, t_8);
            c.V0 = mem.ReadU32(c.S1 + 2604);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 2604u, c.V0);
            if (c.V0 != c.S0) { goto loc_release_stream; }
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147562596u; // 0x80013464
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80013000 is called with 0. A result of 1 means ready and -16 means failed; any
            // other value exits so the next pass polls again.
            func_80013000(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) { goto loc_stream_ready; }
            c.V0 = 4294967280u; // 0xFFFFFFF0
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) { goto loc_stream_failed; }
            c.A0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            goto loc_80013790;
        loc_stream_failed:
            c.A0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t_8 = c.A0;
            c.A0 = c.A0 + 2248;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(2248)), c.A0, t_8);
            c.RA = 2147562692u; // 0x800134C4
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80048110(c, m);
            mem.WriteU32(c.S1 + 2604, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 2604u, 0u);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147562704u; // 0x800134D0
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800131B0(c, m);
            goto loc_state_step;
        loc_stream_ready:
            c.V0 = 4294967280u; // 0xFFFFFFF0
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147562620u; // 0x8001347C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800131CC(c, m);
            c.V1 = 4294967280u; // 0xFFFFFFF0
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 != c.V1) { goto loc_stream_done; }
            c.A0 = mem.ReadU32(c.S0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 20u, c.A0);
            c.RA = 2147562644u; // 0x80013494
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80012054(c, m);
            c.A0 = 2147549184u; // 0x80010000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t_8 = c.A0;
            c.A0 = c.A0 + 136;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(136)), c.A0, t_8);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.RA = 2147562660u; // 0x800134A4
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80048110(c, m);
            mem.WriteU32(c.S1 + 2604, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 2604u, 0u);
            goto loc_state_step;
        loc_stream_done:
            mem.WriteU32(c.S1 + 2604, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 2604u, 0u);
            goto loc_800134F4;
        loc_release_stream:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147562720u; // 0x800134E0
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013F74(c, m);
            c.V1 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t_8 = c.V1;
            c.V1 = c.V1 + 4144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(4144)), c.V1, t_8);
            c.V0 = mem.ReadU32(c.V1 + 2600);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 2600u, c.V0);
            mem.WriteU32(c.V1 + 2604, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 2604u, 0u);
            goto loc_decrement_count;
        loc_800134F4:
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = mem.ReadU16(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 2u, c.V1);
            t_8 = c.V1;
            c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(5), c.V0, t_8);
            if (c.V0 != 0) { goto loc_kind_below5; }
            t_8 = c.V1;
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(3), c.V0, t_8);
            goto loc_kind_restart;
        loc_kind_below5:
            t_8 = c.V1;
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(3), c.V0, t_8);
            if (c.V0 != 0) { goto loc_kind_below3; }
            c.V0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4u, c.V0);
            goto loc_80013540;
        loc_kind_below3:
            c.V0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        loc_kind_restart:
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 12u, c.A0);
            c.RA = 2147562796u; // 0x8001352C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800126D0(c, m);
            // If RA no longer equals the return address set just before the call, this method
            // returns at once instead of continuing. For example, a callee that leaves RA at some
            // other value stops the count update below.
            if (c.RA != 2147562796u) { return; }
            c.V1 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t_8 = c.V1;
            c.V1 = c.V1 + 4144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(4144)), c.V1, t_8);
            // The count at base+2600 is read and lowered by one. loc_store_count writes it back.
            c.V0 = mem.ReadU32(c.V1 + 2600);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 2600u, c.V0);
            t_8 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t_8);
            goto loc_store_count;
        loc_80013540:
            c.V0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t_8 = c.V0;
            c.S1 = c.V0 + 4144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, unchecked((short)(4144)), c.S1, t_8);
            c.V0 = mem.ReadU32(c.S1 + 2612);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 2612u, c.V0);
            if (c.V0 != 0) { goto loc_80013790; }
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147562848u; // 0x80013560
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // SpuIsTransferCompleted_main is called with 0; a zero result exits, so a new transfer
            // is not set up while one is still running.
            SpuIsTransferCompleted_main(c, m);
            if (c.V0 != 0) { goto loc_sound_ready; }
            c.S2 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            goto loc_80013790;
        loc_sound_ready:
            c.S2 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            // For kind 4, A1 is the first word at the address in the first entry's +16 word. Other
            // kinds pass 0xFFFFFFFF. func_80013B8C then receives the kind in A0 and A1 and returns
            // a slot number.
            c.V1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.A0 = mem.ReadU16(c.V1 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 2u, c.A0);
            if (c.A0 == c.S2) { goto loc_sound_size; }
            c.A1 = 4294967295u; // 0xFFFFFFFF
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            goto loc_sound_alloc;
        loc_sound_size:
            c.A1 = 4294967295u; // 0xFFFFFFFF
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = mem.ReadU32(c.V1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 16u, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            c.A1 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
        loc_sound_alloc:
            c.RA = 2147562908u; // 0x8001359C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013B8C(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            c.V0 = 4294967284u; // 0xFFFFFFF4
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // 0xFFFFFFF4 (-12) means no slot. Kind 5 exits to retry later; other kinds release
            // through func_80013F74 and lower the count at base+2600.
            if (c.V1 != c.V0) { goto loc_sound_slot; }
            c.A1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = mem.ReadU16(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 2u, c.V1);
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) { goto loc_80013790; }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147562956u; // 0x800135CC
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013F74(c, m);
            c.V0 = mem.ReadU32(c.S1 + 2600);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 2600u, c.V0);
            t_8 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t_8);
            mem.WriteU32(c.S1 + 2600, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 2600u, c.V0);
            goto loc_80013790;
        loc_sound_slot:
            c.A1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            t_8 = c.V1;
            // The slot record is 0x80060BB8 + 44*slot, using the same chain as the record index.
            // For example, slot 2 gives 0x80060C10.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t_8);
            t_9 = c.V0;
            t_10 = c.V1;
            c.V0 = t_9 + t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t_9, t_10);
            t_8 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t_8);
            t_9 = c.V0;
            t_10 = c.V1;
            c.V0 = t_9 - t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t_9, t_10);
            t_8 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t_8);
            c.V1 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t_8 = c.V1;
            c.V1 = c.V1 + 3000;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(3000)), c.V1, t_8);
            t_9 = c.V0;
            t_10 = c.V1;
            c.V0 = t_9 + t_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t_9, t_10);
            // The record and its slot both take state 11. The slot address is kept at record+36,
            // and the record claims base+2612. The slot receives the record's +20 and +24 words
            // and zeroed bytes +14 and +15.
            mem.WriteU16(c.S0 + 4, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S0 + 4u, c.A1);
            mem.WriteU32(c.S0 + 36, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36u, c.V0);
            mem.WriteU32(c.S1 + 2612, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 2612u, c.S0);
            mem.WriteU16(c.V0 + 4, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 + 4u, c.A1);
            c.V1 = mem.ReadU32(c.S0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 20u, c.V1);
            c.A0 = mem.ReadU32(c.V0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 28u, c.A0);
            mem.WriteU32(c.V0 + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 20u, c.V1);
            c.V1 = mem.ReadU32(c.S0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24u, c.V1);
            mem.WriteU8(c.V0 + 15, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 15u, 0u);
            mem.WriteU8(c.V0 + 14, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 14u, 0u);
            mem.WriteU32(c.V0 + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 24u, c.V1);
            c.RA = 2147563056u; // 0x80013630
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // SpuSetTransferStartAddr_main gets the slot's +28 word in A0, read before the other
            // fields were stored.
            SpuSetTransferStartAddr_main(c, m);
            c.A0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            c.V1 = mem.ReadU16(c.A0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 2u, c.V1);
            // S2 still holds 4, so this tests for kind 4. That kind starts a transfer from the
            // first entry: A0 = entry+20 and A1 = the word at +4 of the entry's +16 pointer.
            if (c.V1 != c.S2) { goto loc_sound_kind; }
            t_8 = c.V1;
            c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(5), c.V0, t_8);
            c.V0 = mem.ReadU32(c.A0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
            c.V1 = mem.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 16u, c.V1);
            c.A0 = mem.ReadU32(c.V0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 20u, c.A0);
            c.A1 = mem.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 4u, c.A1);
            goto loc_start_transfer;
        loc_sound_kind:
            t_8 = c.V1;
            c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(5), c.V0, t_8);
            if (c.V0 != 0) { goto loc_sound_kind_below5; }
            // Kind 5 scans the entries. Kind 3 uses length 0x10000 with A0 still the descriptor.
            // Any other kind starts no transfer and goes to the completion check.
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) { goto loc_sound_kind_other; }
            c.V0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto loc_scan_entries;
        loc_sound_kind_below5:
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) { goto loc_sound_kind_other; }
            c.V0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto loc_default_length;
        loc_sound_kind_other:
            c.V0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto loc_check_transfer;
        loc_scan_entries:
            c.V0 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
            if (c.V0 != 0) { goto loc_scan_setup; }
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            goto loc_80013710;
        loc_scan_setup:
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            c.A3 = mem.ReadU32(c.S0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 24u, c.A3);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        loc_scan_loop:
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.A1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 16u, c.A0);
            c.V0 = mem.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
            if (c.V0 == c.A3) { goto loc_scan_match; }
            t_8 = c.V1;
            c.S1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 3, 2, c.S1, t_8);
            t_8 = c.V1;
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(1), c.V1, t_8);
            t_9 = c.V1;
            t_10 = c.A2;
            c.V0 = (uint)(t_9 < t_10 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 6, c.V0, t_9, t_10);
            if (c.V0 == 0) { goto loc_scan_end; }
            t_8 = c.A1;
            c.A1 = c.A1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(4), c.A1, t_8);
            goto loc_scan_loop;
        loc_scan_end:
            t_8 = c.A1;
            c.A1 = c.A1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(4), c.A1, t_8);
            c.V0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto loc_check_transfer;
        loc_scan_match:
            t_8 = c.V1;
            c.S1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 3, 2, c.S1, t_8);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147563236u; // 0x800136E4
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // On a match, func_800123F4 gets the entry in A0 and 0 in A1. Its result becomes A1,
            // and the same entry's +16 pointer becomes A0 for the transfer.
            func_800123F4(c, m);
            c.V1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            t_8 = c.V1;
            t_9 = c.S1;
            c.V1 = t_8 + t_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, t_8, t_9);
            c.V1 = mem.ReadU32(c.V1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16u, c.V1);
            c.A0 = mem.ReadU32(c.V1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 16u, c.A0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            goto loc_start_transfer;
        loc_default_length:
            c.A1 = 65536u; // 0x10000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        loc_start_transfer:
            c.RA = 2147563280u; // 0x80013710
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800518D4(c, m);
        loc_80013710:
            c.V0 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        loc_check_transfer:
            c.V0 = mem.ReadU32(c.V0 + 6756);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6756u, c.V0);
            if (c.V0 != c.S0) { goto loc_80013790; }
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147563308u; // 0x8001372C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SpuIsTransferCompleted_main(c, m);
            if (c.V0 == 0) { goto loc_80013790; }
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = mem.ReadU16(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 2u, c.V1);
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // For kind 5, the record and its slot record at +36 both take state 20. Other kinds
            // call this method again with the record's +12 index, with the same RA check.
            if (c.V1 == c.V0) { goto loc_transfer_kind5; }
            c.V0 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 12u, c.A0);
            c.RA = 2147563368u; // 0x80013768
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800126D0(c, m);
            if (c.RA != 2147563368u) { return; }
            goto loc_clear_pending;
        loc_transfer_kind5:
            c.V0 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 36u, c.V1);
            mem.WriteU16(c.S0 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4u, c.V0);
            mem.WriteU16(c.V1 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4u, c.V0);
        loc_clear_pending:
            c.V1 = 2147876864u; // 0x80060000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t_8 = c.V1;
            c.V1 = c.V1 + 4144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(4144)), c.V1, t_8);
            c.V0 = mem.ReadU32(c.V1 + 2600);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 2600u, c.V0);
            mem.WriteU32(c.V1 + 2612, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 2612u, 0u);
        loc_decrement_count:
            t_8 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t_8);
        loc_store_count:
            mem.WriteU32(c.V1 + 2600, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 2600u, c.V0);
            goto loc_80013790;
        loc_80013784:
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4u, c.V0);
            mem.WriteU8(c.S0 + 15, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 15u, 0u);
        loc_80013790:
            c.RA = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            t_8 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(40)), c.SP, t_8);
        }
    }
}
