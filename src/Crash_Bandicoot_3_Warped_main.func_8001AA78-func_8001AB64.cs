/*
 * Thin call wrappers and two routines that store values into guest memory, written in the MIPS
 * calling style: arguments travel in A0–A3, results return in V0, and the return address lives in
 * RA. Each routine saves RA and any S registers it uses in its own stack frame, calls helpers,
 * then restores them in reverse and releases the frame. func_8001AAC8 walks a count-prefixed list
 * of entries found through a global pointer and passes qualifying entries on through
 * func_8001AA98. func_8001AB64 fills several fixed memory words, clamping one value, and then
 * calls func_8003A928 with a start address and a halved byte length. When PGXP CPU tracking is on,
 * every register and memory operation is mirrored to the tracker with the same operands.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    /// <summary>
    /// Forwards to func_8001A844 with A1 forced to 1, leaving A0, A2 and A3 as the caller passed
    /// them and returning whatever func_8001A844 leaves in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AA78(CpuContext ctx, IMemory mem) {
        // The cast assumes the memory object is a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        PSMemory ps = (PSMemory)mem;
        uint reg_sp = ctx.SP;
        // Opens a 24-byte stack frame; only the word at SP+16 is used, to hold RA across the call.
        ctx.SP = ctx.SP - 24u;
        // This guarded mirroring repeats after each operation so the PGXP tracker sees the same
        // register numbers, results and prior values as the real state; it never changes ctx or
        // memory itself.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-24)), ctx.SP, reg_sp);
        }
        // RA must be saved before the call, because setting RA for func_8001A844 overwrites this
        // routine's own return address.
        ps.WriteU32(ctx.SP + 16u, ctx.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, ctx.SP + 16u, ctx.RA);
        }
        ctx.A1 = 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, ctx.A1);
        }
        // RA is set to the guest address just after the call site, as a jal would, so callees that
        // inspect or save RA see a consistent value.
        ctx.RA = 2147592840u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
        }
        func_8001A844(ctx, mem);
        // Restores the caller's return address from the frame; SP must still equal the value it
        // had at the store for this to read the right word.
        ctx.RA = ps.ReadU32(ctx.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, ctx.SP + 16u, ctx.RA);
        }
        uint reg_sp_1 = ctx.SP;
        // Releases exactly the 24 bytes taken at entry, so the caller's SP is unchanged on return.
        ctx.SP = ctx.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, ctx.SP, reg_sp_1);
        }
        return;
    }

    /// <summary>
    /// Calls func_80019A38 with two fixed addresses in A0 and A1 and this routine's own first
    /// argument moved into A2, so the caller supplies only the third argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AA98(CpuContext ctx, IMemory mem) {
        PSMemory ps = (PSMemory)mem;
        uint reg_sp = ctx.SP;
        ctx.SP = ctx.SP - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-24)), ctx.SP, reg_sp);
        }
        // The incoming A0 is copied to A2 first, because A0 is overwritten two steps later.
        ctx.A2 = ctx.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 4, ctx.A2);
        }
        // Both address registers start from the same upper half and then get different signed
        // offsets added below.
        ctx.A0 = 2147614720u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, ctx.A0);
        }
        ctx.A1 = 2147614720u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, ctx.A1);
        }
        uint reg_a0 = ctx.A0;
        // Worked value: 2147614720 - 26244 = 2147588476 ends up in A0.
        ctx.A0 = ctx.A0 - 26244u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-26244)), ctx.A0, reg_a0);
        }
        ps.WriteU32(ctx.SP + 16u, ctx.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, ctx.SP + 16u, ctx.RA);
        }
        uint reg_a1 = ctx.A1;
        // Worked value: 2147614720 - 22104 = 2147592616 ends up in A1.
        ctx.A1 = ctx.A1 - 22104u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)(-22104)), ctx.A1, reg_a1);
        }
        ctx.RA = 2147592888u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
        }
        // V0 from func_80019A38 is left untouched and so becomes this routine's result as well.
        func_80019A38(ctx, mem);
        ctx.RA = ps.ReadU32(ctx.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, ctx.SP + 16u, ctx.RA);
        }
        uint reg_sp_1 = ctx.SP;
        ctx.SP = ctx.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, ctx.SP, reg_sp_1);
        }
        return;
    }

    /// <summary>
    /// Reads a global pointer and, if it is non-null, follows it to a structure whose word at +400
    /// is an entry count; for each entry slot it asks func_8001440C about the slot, and for every
    /// slot that returns nonzero it gets a value from func_800142B4 and hands it to func_8001AA98.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AAC8(CpuContext ctx, IMemory mem) {
        PSMemory ps = (PSMemory)mem;
        ctx.V0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, ctx.V0);
        }
        // Loads the global pointer at 2147876864 + 23900; a zero value skips all the work below.
        ctx.V0 = ps.ReadU32(ctx.V0 + 23900u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.V0 + 23900u, ctx.V0);
        }
        uint reg_sp = ctx.SP;
        // A 40-byte frame holds RA at +32 and S3, S2, S1, S0 at +28 down to +16, since the loop
        // keeps its state in these callee-saved registers across calls.
        ctx.SP = ctx.SP - 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-40)), ctx.SP, reg_sp);
        }
        ps.WriteU32(ctx.SP + 32u, ctx.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, ctx.SP + 32u, ctx.RA);
        }
        ps.WriteU32(ctx.SP + 28u, ctx.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, ctx.SP + 28u, ctx.S3);
        }
        ps.WriteU32(ctx.SP + 24u, ctx.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, ctx.SP + 24u, ctx.S2);
        }
        ps.WriteU32(ctx.SP + 20u, ctx.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, ctx.SP + 20u, ctx.S1);
        }
        uint reg_s1;
        uint reg_s2;
        uint reg_s1_2;
        // On the null-pointer path only S0 is saved here, which keeps the save set identical on
        // both paths so the common restore below is valid either way.
        if (ctx.V0 == 0u) {
            ps.WriteU32(ctx.SP + 16u, ctx.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, ctx.SP + 16u, ctx.S0);
            }
        } else {
            ps.WriteU32(ctx.SP + 16u, ctx.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, ctx.SP + 16u, ctx.S0);
            }
            // S3 becomes the structure base, read from offset 16 of the global object, and stays
            // fixed for the whole loop.
            ctx.S3 = ps.ReadU32(ctx.V0 + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, ctx.V0 + 16u, ctx.S3);
            }
            // The count is read as a signed word; zero or a negative count means no entries are
            // visited.
            ctx.V0 = ps.ReadU32(ctx.S3 + 400u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.S3 + 400u, ctx.V0);
            }
            if ((int)ctx.V0 <= 0) {
                ctx.S1 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, ctx.S1);
                }
            } else {
                // S1 is the loop index and S2 the byte offset of the current slot, starting at
                // 404, right after the count word at 400.
                ctx.S1 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, ctx.S1);
                }
                ctx.S2 = 404u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, ctx.S2);
                }
                do {
                    // Polling interrupts once per iteration lets pending guest interrupts run
                    // during long lists.
                    RecompOne.Runtime.Interrupts.Poll(ctx, mem);
                    reg_s1 = ctx.S3;
                    reg_s2 = ctx.S2;
                    // S0 is the address of slot i, S3 + 404 + 4*i, and not its contents; for i = 2
                    // it is S3 + 412.
                    ctx.S0 = reg_s1 + reg_s2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 19, 18, ctx.S0, reg_s1, reg_s2);
                    }
                    ctx.A0 = ctx.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, ctx.A0);
                    }
                    // func_8001440C gets the slot address in A0 and 0 in A1; its V0 decides
                    // whether the slot is processed.
                    ctx.A1 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, ctx.A1);
                    }
                    ctx.RA = 2147592984u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
                    }
                    func_8001440C(ctx, mem);
                    // A1 is set to 1 on both paths; on the zero path the value is not used before
                    // the next iteration overwrites it.
                    if (ctx.V0 == 0u) {
                        ctx.A1 = 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, ctx.A1);
                        }
                    } else {
                        ctx.A1 = 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, ctx.A1);
                        }
                        ctx.A0 = ctx.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, ctx.A0);
                        }
                        // func_800142B4 receives the slot address, A1 = 1 and A2 = 0; its V0
                        // result goes straight into A0 for func_8001AA98, which passes it on as A2
                        // to func_80019A38.
                        ctx.A2 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, ctx.A2);
                        }
                        ctx.RA = 2147593004u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
                        }
                        func_800142B4(ctx, mem);
                        ctx.A0 = ctx.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, ctx.A0);
                        }
                        ctx.RA = 2147593012u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
                        }
                        func_8001AA98(ctx, mem);
                    }
                    // The count is read again from memory on every pass, so if a callee changes
                    // the word at S3+400, the loop length changes with it.
                    ctx.V0 = ps.ReadU32(ctx.S3 + 400u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.S3 + 400u, ctx.V0);
                    }
                    reg_s1_2 = ctx.S1;
                    ctx.S1 = ctx.S1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)1, ctx.S1, reg_s1_2);
                    }
                    reg_s1 = ctx.S1;
                    reg_s2 = ctx.V0;
                    // Signed compare of index+1 against the current count; the loop ends once the
                    // new index reaches or passes the count.
                    ctx.V0 = (uint)((int)reg_s1 < (int)reg_s2 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 17, 2, ctx.V0, reg_s1, reg_s2);
                    }
                    if (ctx.V0 == 0u) {
                        break;
                    }
                    // The slot offset moves on by 4 only when another iteration follows.
                    reg_s2 = ctx.S2;
                    ctx.S2 = ctx.S2 + 4u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)4, ctx.S2, reg_s2);
                    }
                } while (true);
                reg_s2 = ctx.S2;
                ctx.S2 = ctx.S2 + 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)4, ctx.S2, reg_s2);
                }
            }
        }
        // All saved registers are restored from the same offsets they were stored at, on both the
        // null and non-null paths, before the frame is released.
        ctx.RA = ps.ReadU32(ctx.SP + 32u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, ctx.SP + 32u, ctx.RA);
        }
        ctx.S3 = ps.ReadU32(ctx.SP + 28u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, ctx.SP + 28u, ctx.S3);
        }
        ctx.S2 = ps.ReadU32(ctx.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, ctx.SP + 24u, ctx.S2);
        }
        ctx.S1 = ps.ReadU32(ctx.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, ctx.SP + 20u, ctx.S1);
        }
        ctx.S0 = ps.ReadU32(ctx.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, ctx.SP + 16u, ctx.S0);
        }
        uint reg_sp_1 = ctx.SP;
        ctx.SP = ctx.SP + 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)40, ctx.SP, reg_sp_1);
        }
        return;
    }

    /// <summary>
    /// Writes a set of words into a fixed region at 528482304 onward, then calls func_8003A928 with
    /// a start address in A0, the address 528482304|96 in A1 and a signed half-length in A2. After
    /// the call it stores that same A1 address at offset 92 of the region.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001AB64(CpuContext ctx, IMemory mem) {
        PSMemory ps = (PSMemory)mem;
        uint reg_sp = ctx.SP;
        ctx.SP = ctx.SP - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-24)), ctx.SP, reg_sp);
        }
        ctx.V0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, ctx.V0);
        }
        ctx.A2 = 528482304u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, ctx.A2);
        }
        ctx.V1 = 2147942400u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, ctx.V1);
        }
        // Loads an object pointer from 2147876864 + 6780; its word at +24 becomes the value stored
        // below.
        ctx.V0 = ps.ReadU32(ctx.V0 + 6780u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.V0 + 6780u, ctx.V0);
        }
        uint reg_a2 = ctx.A2;
        ctx.A2 = ctx.A2 | 84u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(6, 6, (ushort)84, ctx.A2, reg_a2);
        }
        ps.WriteU32(ctx.SP + 16u, ctx.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, ctx.SP + 16u, ctx.RA);
        }
        ctx.A0 = ps.ReadU32(ctx.V0 + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, ctx.V0 + 24u, ctx.A0);
        }
        // Copies the word at 2147942400 - 28620 into region offset 80 before the clamp, so that
        // copy is unaffected by it.
        ctx.V0 = ps.ReadU32(ctx.V1 - 28620u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.V1 - 28620u, ctx.V0);
        }
        ctx.At = 528482304u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, ctx.At);
        }
        ps.WriteU32(ctx.At + 80u, ctx.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, ctx.At + 80u, ctx.V0);
        }
        uint reg_a0 = ctx.A0;
        // The compare is unsigned, so any value of 103 or more, including values that would be
        // negative as signed, is replaced with 102; for example 200 becomes 102 while 50 stays 50.
        ctx.V0 = (uint)(ctx.A0 < 103u ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 4, (ushort)103, ctx.V0, reg_a0);
        }
        uint reg_v1;
        uint reg_v1_1;
        // V1 ends up as 2147942400 - 28620 on both paths; only the clamp branch also changes A0.
        if (ctx.V0 != 0u) {
            reg_v1 = ctx.V1;
            ctx.V1 = ctx.V1 - 28620u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-28620)), ctx.V1, reg_v1);
            }
        } else {
            reg_v1_1 = ctx.V1;
            ctx.V1 = ctx.V1 - 28620u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-28620)), ctx.V1, reg_v1_1);
            }
            ctx.A0 = 102u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, ctx.A0);
            }
        }
        ctx.A1 = 528482304u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, ctx.A1);
        }
        uint reg_a1 = ctx.A1;
        ctx.A1 = ctx.A1 | 96u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 5, (ushort)96, ctx.A1, reg_a1);
        }
        uint reg_v1_2 = ctx.V1;
        // V0 = V1 - 316, an address just below the word copied above, which is stored at region
        // offset 88.
        ctx.V0 = ctx.V1 - 316u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)(-316)), ctx.V0, reg_v1_2);
        }
        // Stores the clamped value at region address 528482304|84, which A2 was set to earlier; A2
        // is free for reuse afterwards.
        ps.WriteU32(ctx.A2, ctx.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, ctx.A2, ctx.A0);
        }
        ctx.A0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, ctx.A0);
        }
        uint reg_a0_1 = ctx.A0;
        // A0 and A2 get two addresses from the same base, and their difference becomes the length:
        // (base - 11672) - (base - 12000) = 328.
        ctx.A0 = ctx.A0 - 12000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-12000)), ctx.A0, reg_a0_1);
        }
        ctx.A2 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, ctx.A2);
        }
        uint reg_a2_1 = ctx.A2;
        ctx.A2 = ctx.A2 - 11672u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, unchecked((short)(-11672)), ctx.A2, reg_a2_1);
        }
        uint first_1 = ctx.A2;
        uint second_1 = ctx.A0;
        ctx.A2 = first_1 - second_1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 6, 4, ctx.A2, first_1, second_1);
        }
        ctx.At = 528482304u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, ctx.At);
        }
        ps.WriteU32(ctx.At + 88u, ctx.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, ctx.At + 88u, ctx.V0);
        }
        uint first_2 = ctx.A2;
        // Adding the sign bit before the arithmetic shift makes the halving round toward zero for
        // negative differences too: 328 becomes 164, while -5 would become -4 and then -2.
        ctx.V0 = ctx.A2 >> 31;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 6, 31, ctx.V0, first_2);
        }
        uint first_3 = ctx.A2;
        uint second_3 = ctx.V0;
        ctx.A2 = first_3 + second_3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 2, ctx.A2, first_3, second_3);
        }
        uint reg_a2_2 = ctx.A2;
        ctx.A2 = (uint)((int)ctx.A2 >> 1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 1, ctx.A2, reg_a2_2);
        }
        ctx.RA = 2147593180u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
        }
        // func_8003A928 is entered with A0 = 2147876864 - 12000, A1 = 528482304|96 and A2 = 164.
        func_8003A928(ctx, mem);
        // The address 528482304|96 is rebuilt after the call instead of reusing A1, since the
        // callee may have changed A1.
        ctx.V0 = 528482304u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, ctx.V0);
        }
        ctx.RA = ps.ReadU32(ctx.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, ctx.SP + 16u, ctx.RA);
        }
        uint reg_v0 = ctx.V0;
        ctx.V0 = ctx.V0 | 96u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)96, ctx.V0, reg_v0);
        }
        ctx.At = 528482304u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, ctx.At);
        }
        // Stores the rebuilt address at region offset 92, after the call has returned, so the
        // callee cannot have overwritten this word.
        ps.WriteU32(ctx.At + 92u, ctx.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, ctx.At + 92u, ctx.V0);
        }
        uint reg_sp_1 = ctx.SP;
        // Releases the 24-byte frame; V0 returns holding the address just stored, not anything
        // produced by func_8003A928.
        ctx.SP = ctx.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, ctx.SP, reg_sp_1);
        }
        return;
    }
}
