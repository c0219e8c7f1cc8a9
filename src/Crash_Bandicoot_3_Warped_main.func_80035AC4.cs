/*
 * Decodes two 12-bit operand fields packed into A1 (bits 12–23, then bits 0–11) against a record
 * whose address arrives in A0, and fetches one word for each field. A field whose bits 9–11 are
 * not all set is resolved by func_80035410. Otherwise the value 3615 pops the word stack whose top
 * pointer sits at record offset 188, and any other value names a word slot at record offset 64. A
 * result is then pushed onto that stack: 0 when the word at record offset 240 is zero, else the
 * value func_80032DF8 builds from both fetched words.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80035AC4(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory makes it
        // throw InvalidCastException.
        PSMemory mem = (PSMemory)m;
        uint old;
        old = c.SP;
        // Opens a 48-byte frame. SP+16..24 hold outgoing stack arguments for func_80032DF8, and
        // SP+32..44 hold the saved S0, S1, S2 and RA. When CpuTracking is on, each step is
        // mirrored to PgxpCpu using MIPS register numbers (29 is SP, 16–18 are S0–S2, 31 is RA).
        c.SP = c.SP - 48u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, old);
        }
        mem.WriteU32(c.SP + 32u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        }
        // S0 keeps the record address for the whole method, because A0 is reused as scratch and as
        // an argument register.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        }
        mem.WriteU32(c.SP + 36u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        }
        // S1 keeps the packed operand word until the lower field is decoded; after that it is
        // reused for the stack top.
        c.S1 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 5, c.S1);
        }
        old = c.S1;
        // A2 gets the upper field, bits 12–23. A0 keeps every bit above bit 11, but only its low 9
        // bits are used later, so the extra high bits never reach a slot address.
        c.A0 = c.S1 >> 12;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 17, 12, c.A0, old);
        }
        old = c.A0;
        c.A2 = c.A0 & 4095u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 4, unchecked((ushort)4095), c.A2, old);
        }
        c.A1 = c.A2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 6, c.A1);
        }
        old = c.A0;
        // Only when all three of bits 9–11 are set (mask 3584) is the field decoded here instead
        // of by func_80035410.
        c.V1 = c.A0 & 3584u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 4, unchecked((ushort)3584), c.V1, old);
        }
        c.V0 = 3584u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // RA is saved before the branch because either path may call out and overwrite it.
        mem.WriteU32(c.SP + 44u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        }
        if (c.V1 != c.V0) {
            // S2 is saved on both paths because it will carry the first fetched word across the
            // second field's decoding and call.
            mem.WriteU32(c.SP + 40u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            }
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            }
            // RA is set to a constant just before each call. The caller's RA is reloaded from
            // SP+44 at the end.
            c.RA = 2147703600u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            // The word at V0 is read right after this call, so func_80035410 must leave an address
            // in V0. It receives the record address in A0 and the 12-bit field in A1.
            func_80035410(c, m);
        } else {
            mem.WriteU32(c.SP + 40u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            }
            c.V0 = 3615u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            // Among fields with bits 9–11 set, only 3615 takes its operand from the stack; every
            // other value selects a slot.
            if (c.A2 != c.V0) {
                old = c.A0;
                c.V0 = c.A0 & 511u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, unchecked((ushort)511), c.V0, old);
                }
                old = c.V0;
                // Slot address is record + 64 + 4 × (field & 511). For example, field 3590 gives
                // 3590 & 511 = 6, so the word comes from record + 88.
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, old);
                }
                old = c.V0;
                c.V0 = c.V0 + 64u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)64), c.V0, old);
                }
                uint rt = c.V0;
                uint rs_1 = c.S0;
                c.V0 = rs_1 + rt;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, rs_1, rt);
                }
            } else {
                old = c.A0;
                c.V0 = c.A0 & 511u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, unchecked((ushort)511), c.V0, old);
                }
                // Pre-decrement pop: the pointer at record+188 moves down one word and is stored
                // back, and V0 is left pointing at the entry just below the old top.
                c.V0 = mem.ReadU32(c.S0 + 188u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 188u, c.V0);
                }
                old = c.V0;
                c.V0 = c.V0 - 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, old);
                }
                mem.WriteU32(c.S0 + 188u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 188u, c.V0);
                }
            }
        }
        // S2 holds the first operand word until it is passed to func_80032DF8 as A2.
        c.S2 = mem.ReadU32(c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.V0, c.S2);
        }
        old = c.S1;
        // The lower field gets the same decoding. If both fields are 3615, this pop reads the
        // entry beneath the one the upper field took. For example, packed word 14807045 = 3615 ×
        // 4096 + 5 makes the upper field pop, while the lower field 5 has 5 & 3584 = 0 and goes to
        // func_80035410.
        c.A0 = c.S1 & 4095u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 17, unchecked((ushort)4095), c.A0, old);
        }
        old = c.S1;
        c.V1 = c.S1 & 3584u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 17, unchecked((ushort)3584), c.V1, old);
        }
        c.V0 = 3584u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 != c.V0) {
            c.A1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
            }
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2147703680u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_80035410(c, m);
        } else {
            c.A1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
            }
            c.V0 = 3615u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            if (c.A0 != c.V0) {
                old = c.S1;
                c.V0 = c.S1 & 511u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)511), c.V0, old);
                }
                old = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, old);
                }
                old = c.V0;
                c.V0 = c.V0 + 64u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)64), c.V0, old);
                }
                uint rt_1 = c.V0;
                uint rs_3 = c.S0;
                c.V0 = rs_3 + rt_1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, rs_3, rt_1);
                }
            } else {
                old = c.S1;
                c.V0 = c.S1 & 511u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, unchecked((ushort)511), c.V0, old);
                }
                c.V0 = mem.ReadU32(c.S0 + 188u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 188u, c.V0);
                }
                old = c.V0;
                c.V0 = c.V0 - 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, old);
                }
                mem.WriteU32(c.S0 + 188u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 188u, c.V0);
                }
            }
        }
        // A1 gets the second operand word. It is used only on the non-zero path below, and only
        // after a right shift by 8.
        c.A1 = mem.ReadU32(c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0, c.A1);
        }
        // The push starts from the current top, which already reflects any pops above. V0 is that
        // top advanced by one word.
        c.S1 = mem.ReadU32(c.S0 + 188u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.S0 + 188u, c.S1);
        }
        c.V1 = mem.ReadU32(c.S0 + 240u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 240u, c.V1);
        }
        old = c.S1;
        c.V0 = c.S1 + 4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 17, unchecked((short)4), c.V0, old);
        }
        // The word at record+240 decides the result: zero pushes 0 without any call, and otherwise
        // it is handed to func_80032DF8 as A0.
        if (c.V1 == 0u) {
            // The advanced pointer is stored first, and the result then goes into the slot at the
            // old top, which becomes the newest stack entry.
            mem.WriteU32(c.S0 + 188u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 188u, c.V0);
            }
            c.V0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
            mem.WriteU32(c.S1, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1, c.V0);
            }
        } else {
            // The pointer is stored before the call, so the record already shows the advanced top
            // while func_80032DF8 runs.
            mem.WriteU32(c.S0 + 188u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 188u, c.V0);
            }
            old = c.A1;
            // Only bits 8–31 of the second operand word are passed, as A1; the first word goes
            // unshifted as A2.
            c.A1 = c.A1 >> 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 5, 8, c.A1, old);
            }
            c.A2 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 18, c.A2);
            }
            // Under the MIPS o32 convention, these three zero words at SP+16, +20 and +24 are the
            // fifth to seventh arguments. A3 = 0 is the fourth.
            mem.WriteU32(c.SP + 16u, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16u, 0u);
            }
            mem.WriteU32(c.SP + 20u, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 20u, 0u);
            }
            mem.WriteU32(c.SP + 24u, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 24u, 0u);
            }
            c.A0 = mem.ReadU32(c.S0 + 240u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 240u, c.A0);
            }
            c.A3 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            }
            c.RA = 2147703736u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_80032DF8(c, m);
            // The V0 result of func_80032DF8 is written into the old top slot, so it becomes the
            // pushed value.
            mem.WriteU32(c.S1, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1, c.V0);
            }
        }
        // Reloads RA, S2, S1 and S0 from the frame, and then releases the 48 bytes. The caller
        // gets these registers and SP back unchanged; what remains changed is the stack contents
        // and the pointer at record+188.
        c.RA = mem.ReadU32(c.SP + 44u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        }
        c.S2 = mem.ReadU32(c.SP + 40u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 36u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        }
        old = c.SP;
        c.SP = c.SP + 48u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, old);
        }
    }
}
