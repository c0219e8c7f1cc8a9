/*
 * Serves a set of pending bits by calling one handler per set bit from a table of up to 11
 * function pointers, then tracks how long unmasked bits stay set. The halfword at 2147942400 -
 * 10416 is checked first, and the handler slots start 4 bytes after it. The pending set is the
 * halfword behind the pointer at 2147942400 - 6180, ANDed with the halfword behind the pointer at
 * 2147942400 - 6176 and with the mask halfword at 2147942400 - 10368. Each handled bit is
 * acknowledged by storing its complement through the first pointer before its handler runs. The
 * halfword at 2147942400 - 10414 reads 1 during this work, and func_8005A678 is called at the end.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {

        // Recompiled function from address 0x8005A1BC
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005A1BC(CpuContext c, IMemory m)
        {
            // The cast to PSMemory throws InvalidCastException if m is another IMemory
            // implementation; all reads and writes below go through mem.
            var mem = (PSMemory)m;
            // Each tmp64_ local holds a register's value from before an update, so the PGXP hook
            // can receive both the source value and the result.
            uint tmp64_1;
            uint tmp64_3;
            uint tmp64_4;
            uint tmp64_5;
            uint tmp64_6;
            uint tmp64_7;
            uint tmp64_8;
            uint tmp64_9;
            uint tmp64_15;
            uint tmp64_17;
            uint tmp64_18;
            uint tmp64_19;
            uint tmp64_20;
            uint tmp64_21;
            uint tmp64_22;
            uint tmp64_23;
            uint tmp64_24;
            uint tmp64_25;
            uint tmp64_26;
            uint tmp64_27;
            uint tmp64_28;
            uint tmp64_30;
            uint tmp64_31;
            uint tmp64_32;
            uint tmp64_33;
            uint tmp64_34;
            uint tmp64_35;
            uint tmp64_36;
            uint tmp64_38;
            uint tmp64_39;
            uint tmp64_40;
            uint tmp64_41;
            // Opens a 40-byte stack frame. The six saved registers use offsets 16 through 36 and
            // are reloaded from the same slots before the frame is released at the end.
            tmp64_1 = c.SP;
            c.SP = c.SP - 40u;
            // When Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu with the MIPS register
            // numbers involved and the resulting value. For example, 29 is SP, 17 is S1, 16 is S0
            // and 31 is RA.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-40), c.SP, tmp64_1);
            }

            // S1 is saved before it is reused as the table base. RA and the other callee-saved
            // registers follow, because handlers and callees below may overwrite them.
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            // S1 becomes 2147942400 - 10416, the halfword read next. S1 + 4 is handler slot 0 for
            // the dispatch loop.
            c.S1 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(17, c.S1);
            }
            tmp64_3 = c.S1;
            c.S1 = c.S1 - 10416u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 17, (short)(-10416), c.S1, tmp64_3);
            }
            mem.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            }
            mem.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            }
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // When this halfword is zero, the branch prints the halfword behind the pointer at
            // 2147942400 - 6180 and calls func_8005A678. Dispatch then continues the same way as
            // on the nonzero path.
            c.V0 = mem.ReadU16(c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S1, c.V0);
            }
            if (c.V0 == 0u)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // V0 is the pointer stored at 2147942400 - 6180. A1 is the halfword it points to
                // and becomes printf's second argument.
                c.V0 = mem.ReadU32(c.V0 - 6180u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6180u, c.V0);
                }
                c.A1 = mem.ReadU16(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(5, c.V0, c.A1);
                }
                // A0 = 2147549184 + 5440 is the string address passed as printf's first argument.
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                tmp64_4 = c.A0;
                c.A0 = c.A0 + 5440u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)5440, c.A0, tmp64_4);
                }
                // RA is loaded with the return address each call expects, so callees that save or
                // inspect RA see a consistent value.
                c.RA = 2147852816u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                printf(c, m);
                c.RA = 2147852824u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // This call to func_8005A678 happens only on the zero path here; a second call at
                // the end runs on every path.
                func_8005A678(c, m);
            }
            // Starts the first pending-bit computation. A0 and then V0 receive the pointers at
            // 2147942400 - 6180 and - 6176, and V1 receives the mask halfword at 2147942400 -
            // 10368.
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            c.A0 = mem.ReadU32(c.A0 - 6180u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 - 6180u, c.A0);
            }
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = mem.ReadU16(c.V1 - 10368u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V1 - 10368u, c.V1);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            // Sets the halfword at 2147942400 - 10414 to 1 for the whole dispatch. It is written
            // back to 0 just before the final func_8005A678 call.
            mem.WriteU16(c.At - 10414u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.At - 10414u, c.V0);
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = mem.ReadU32(c.V0 - 6176u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 6176u, c.V0);
            }
            c.A0 = mem.ReadU16(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.A0, c.A0);
            }
            c.V0 = mem.ReadU16(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.V0, c.V0);
            }
            tmp64_5 = c.V1;
            tmp64_6 = c.A0;
            // Pending = mask & *P & *Q, where P and Q are the two loaded pointers. All three
            // values are halfwords read zero-extended, so the result fits in 16 bits.
            c.V1 = tmp64_5 & tmp64_6;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(3, 3, 4, c.V1, tmp64_5, tmp64_6);
            }
            tmp64_7 = c.V0;
            tmp64_8 = c.V1;
            c.V0 = tmp64_7 & tmp64_8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp64_7, tmp64_8);
            }
            // With no pending bits, S0 is 0 and both dispatch loops are skipped entirely.
            if (c.V0 == 0u)
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 2, c.S0);
                }
            }
            else
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 2, c.S0);
                }
                // S3 holds the constant 1 used to build each bit's mask, and S4 holds the address
                // of handler slot 0.
                c.S3 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(19, c.S3);
                }
                tmp64_9 = c.S1;
                c.S4 = c.S1 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(20, 17, (short)4, c.S4, tmp64_9);
                }
                // The outer loop repeats full scans until a fresh recomputation of the pending set
                // comes back zero. This way, bits that become set while handlers run are also
                // served.
                while (true)
                {
                    // Interrupts.Poll runs on every pass of both loops, giving pending interrupts
                    // a chance to be serviced while this code loops.
                    Interrupts.Poll(c, m);
                    if (c.S0 == 0u)
                    {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(17, 0, c.S1);
                        }
                    }
                    else
                    {
                        // S1 is the bit index and S2 walks the handler slots in step with it, 4
                        // bytes per bit. Both restart at slot 0 on each outer pass.
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(17, 0, c.S1);
                        }
                        c.S2 = c.S4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(18, 20, c.S2);
                        }
                        // The inner loop scans S0 from bit 0 upward, shifting it right once per
                        // step. It stops when no set bits remain or when the index reaches 11, so
                        // at most 11 handlers run per pass. Example: S0 = 5 runs slot 0, skips
                        // index 1, runs slot 2, then stops because S0 has shifted to 0.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            tmp64_15 = c.S1;
                            // This is a signed compare against 11. Indexes 0 through 10 can be
                            // handled; at 11 the scan ends, and higher bits are not dispatched in
                            // this scan.
                            c.V0 = (int)c.S1 < 11 ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 17, (short)11, c.V0, tmp64_15);
                            }
                            if (c.V0 == 0u)
                            {
                                tmp64_18 = c.S0;
                                c.V0 = c.S0 & 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 16, (ushort)1, c.V0, tmp64_18);
                                }
                                break;
                            }
                            tmp64_17 = c.S0;
                            c.V0 = c.S0 & 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 16, (ushort)1, c.V0, tmp64_17);
                            }
                            // When the bit is clear, nothing is written and no handler is called
                            // for this index.
                            if (c.V0 == 0u)
                            {
                                tmp64_19 = c.S1;
                                tmp64_20 = c.S3;
                                c.V0 = tmp64_20 << ((int)tmp64_19 & 0x1F);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 19, (int)tmp64_19 & 0x1F, c.V0, tmp64_20);
                                }
                            }
                            else
                            {
                                tmp64_21 = c.S1;
                                tmp64_22 = c.S3;
                                // When the bit is set, V0 = 1 << index; for example, index 2 gives
                                // 4.
                                c.V0 = tmp64_22 << ((int)tmp64_21 & 0x1F);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 19, (int)tmp64_21 & 0x1F, c.V0, tmp64_22);
                                }
                                c.V1 = 2147942400u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                c.V1 = mem.ReadU32(c.V1 - 6180u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(3, c.V1 - 6180u, c.V1);
                                }
                                tmp64_23 = 0u;
                                tmp64_24 = c.V0;
                                // NOR with zero complements the mask. Stored as a halfword through
                                // the pointer at 2147942400 - 6180, it writes all ones except the
                                // handled bit; for index 2 that is 0xFFFB. This acknowledgement
                                // happens before the handler runs.
                                c.V0 = ~(tmp64_23 | tmp64_24);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(2, 0, 2, c.V0, tmp64_23, tmp64_24);
                                }
                                mem.WriteU16(c.V1, (ushort)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.V1, c.V0);
                                }
                                // Loads this index's handler pointer from slot S2. A zero slot is
                                // skipped; otherwise Dispatcher.Call jumps to that address with RA
                                // set as the return point. The loop relies on S0 through S4
                                // keeping their values across that call.
                                c.V0 = mem.ReadU32(c.S2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S2, c.V0);
                                }
                                if (c.V0 != 0u)
                                {
                                    c.RA = 2147852964u;
                                    Dispatcher.Call(c, m, c.V0);
                                }
                            }
                            tmp64_25 = c.S2;
                            // Advances the slot and the bit together. The scan stops as soon as
                            // the low 16 bits of the shifted S0 are zero, and the index is
                            // incremented on both paths.
                            c.S2 = c.S2 + 4u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(18, 18, (short)4, c.S2, tmp64_25);
                            }
                            tmp64_26 = c.S0;
                            c.S0 = c.S0 >> 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Srl(16, 16, 1, c.S0, tmp64_26);
                            }
                            tmp64_27 = c.S0;
                            c.V0 = c.S0 & 0xFFFFu;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 16, (ushort)65535, c.V0, tmp64_27);
                            }
                            if (c.V0 == 0u)
                            {
                                tmp64_30 = c.S1;
                                c.S1 = c.S1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(17, 17, (short)1, c.S1, tmp64_30);
                                }
                                break;
                            }
                            tmp64_28 = c.S1;
                            c.S1 = c.S1 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(17, 17, (short)1, c.S1, tmp64_28);
                            }
                        }
                    }
                    // Recomputes the pending set exactly as before the loop. Zero ends the outer
                    // loop; any other value becomes the new S0 for another full scan from index 0.
                    c.A0 = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    c.A0 = mem.ReadU32(c.A0 - 6180u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.A0 - 6180u, c.A0);
                    }
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    c.V1 = mem.ReadU16(c.V1 - 10368u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.V1 - 10368u, c.V1);
                    }
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = mem.ReadU32(c.V0 - 6176u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 - 6176u, c.V0);
                    }
                    c.A0 = mem.ReadU16(c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(4, c.A0, c.A0);
                    }
                    c.V0 = mem.ReadU16(c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V0, c.V0);
                    }
                    tmp64_31 = c.V1;
                    tmp64_32 = c.A0;
                    c.V1 = tmp64_31 & tmp64_32;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(3, 3, 4, c.V1, tmp64_31, tmp64_32);
                    }
                    tmp64_33 = c.V0;
                    tmp64_34 = c.V1;
                    c.V0 = tmp64_33 & tmp64_34;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp64_33, tmp64_34);
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(16, 2, c.S0);
                    }
                }
                // S0 takes the zero result that ended the outer loop.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 2, c.S0);
                }
            }
            // After dispatch, *P & *Q is checked without the mask. The word at 2147942400 - 6168
            // counts consecutive calls that end with bits left in this AND, and it is reset to 0
            // whenever the AND is zero.
            c.A1 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }
            c.A1 = mem.ReadU32(c.A1 - 6180u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A1 - 6180u, c.A1);
            }
            c.A2 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(6, c.A2);
            }
            c.A2 = mem.ReadU32(c.A2 - 6176u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.A2 - 6176u, c.A2);
            }
            c.V1 = mem.ReadU16(c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.A1, c.V1);
            }
            c.V0 = mem.ReadU16(c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A2, c.V0);
            }
            tmp64_35 = c.V0;
            tmp64_36 = c.V1;
            c.V0 = tmp64_35 & tmp64_36;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp64_35, tmp64_36);
            }
            if (c.V0 != 0u)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 - 6168u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 6168u, c.V0);
                }
                tmp64_38 = c.V0;
                c.V1 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, (short)1, c.V1, tmp64_38);
                }
                tmp64_39 = c.V0;
                // The test uses the value from before the increment. The counter is stored as old
                // + 1, and the report fires when old is 2049 or more (signed compare). That means
                // the 2050th consecutive call with leftover bits reports.
                c.V0 = (int)c.V0 < 2049 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, (short)2049, c.V0, tmp64_39);
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                mem.WriteU32(c.At - 6168u, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.At - 6168u, c.V1);
                }
                if (c.V0 == 0u)
                {
                    // The report passes A0 = 2147549184 + 5468 to printf, with the current
                    // halfwords *P and *Q as the next two arguments.
                    c.A0 = 2147549184u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    tmp64_41 = c.A0;
                    c.A0 = c.A0 + 5468u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, (short)5468, c.A0, tmp64_41);
                    }
                    c.A1 = mem.ReadU16(c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(5, c.A1, c.A1);
                    }
                    c.A2 = mem.ReadU16(c.A2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(6, c.A2, c.A2);
                    }
                    c.RA = 2147853132u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    printf(c, m);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // After printing, the counter is reset and *P is cleared to 0 through a
                    // freshly loaded pointer, so the next call starts counting from zero.
                    c.V0 = mem.ReadU32(c.V0 - 6180u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 - 6180u, c.V0);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }
                    mem.WriteU32(c.At - 6168u, 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.At - 6168u, 0u);
                    }
                    mem.WriteU16(c.V0, (ushort)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.V0, 0u);
                    }
                }
            }
            else
            {
                // With no leftover bits, the consecutive-call counter restarts at 0.
                c.At = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }
                mem.WriteU32(c.At - 6168u, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.At - 6168u, 0u);
                }
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            // Clears the halfword that was set to 1 before dispatch, so func_8005A678 always runs
            // with it at 0.
            mem.WriteU16(c.At - 10414u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.At - 10414u, 0u);
            }
            c.RA = 2147853184u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8005A678(c, m);
            // The epilogue restores RA and S0 through S4 from the same slots and releases the
            // 40-byte frame, so the caller gets its saved registers back.
            c.RA = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            }
            c.S4 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            tmp64_40 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)40, c.SP, tmp64_40);
            }
        }

    }
}
