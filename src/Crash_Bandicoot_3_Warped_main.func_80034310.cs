/*
 * Runs one update pass over a table of 24 records, each 80 bytes, plus a few global values,
 * keeping all progress in guest memory and using only the CpuContext registers and PSMemory as
 * state. It first passes changed global words to their handlers and moves a 16-bit value at
 * GP+0x286 by a signed step, clamped to 0..0x3FFF. It then sets that step from a mode word. Next
 * it hands a status-byte buffer to SpuGetAllKeysStatus_main and walks the records from the index
 * at GP+0x28C up to 23. For each record it dispatches on a state field in its flag word, builds
 * attribute blocks on the stack for SpuSetVoiceAttr_main and calls SpuSetKey_main. Ramps and
 * countdowns inside each record move one step per call, so repeated calls advance them.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_main {
/// <summary>
/// Inputs come from guest registers (SP, GP) and memory at GP-relative and fixed addresses. Results
/// leave only through memory writes and callees. On the normal path the epilogue restores S0–S7,
/// FP, RA and SP; a guard that returns early skips that restore.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80034310(CpuContext c, IMemory m) {
    // The explicit cast throws InvalidCastException unless the IMemory passed in is a PSMemory, so
    // callers must supply that type.
    PSMemory ps = (PSMemory)m;
    uint ___sp_before = c.SP;
    // The 248-byte frame holds the saved registers at SP+0xD0..0xF4. It also holds two scratch
    // blocks: one starts at SP+0x50 and the other at SP+0x90, and both are built later as
    // arguments for SpuSetVoiceAttr_main.
    c.SP -= 248;
    // Whenever Pgxp.CpuTracking is on, each register or memory step is followed by a matching
    // PgxpCpu call that gets register numbers and the value before the write. This is why old
    // values are copied into locals before a register is overwritten.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-248,c.SP,___sp_before);
    c.V0 = 2147942400/*0x80070000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
    ps.WriteU32((0x000000D0u + c.SP), c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16,0x000000D0u + c.SP,c.S0);
    // ___sp_before is reused throughout as a plain holder for a pre-write value for the tracker;
    // after this line it no longer relates to SP.
    ___sp_before = c.V0;
    // S0 = 0x80070000 − 29032 = 0x80068E98. The words at S0+0xE8 and S0+0xEC are compared with
    // cached copies at GP+0x1A0 and GP+0x19C.
    c.S0 = c.V0 - 29032;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16,2,-29032,c.S0,___sp_before);
    ps.WriteU32((0x000000F4u + c.SP), c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31,0x000000F4u + c.SP,c.RA);
    ps.WriteU32((0x000000F0u + c.SP), c.FP);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(30,0x000000F0u + c.SP,c.FP);
    ps.WriteU32((0x000000ECu + c.SP), c.S7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(23,0x000000ECu + c.SP,c.S7);
    ps.WriteU32((0x000000E8u + c.SP), c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(22,0x000000E8u + c.SP,c.S6);
    ps.WriteU32((0x000000E4u + c.SP), c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21,0x000000E4u + c.SP,c.S5);
    ps.WriteU32((0x000000E0u + c.SP), c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20,0x000000E0u + c.SP,c.S4);
    ps.WriteU32((0x000000DCu + c.SP), c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19,0x000000DCu + c.SP,c.S3);
    ps.WriteU32((0x000000D8u + c.SP), c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18,0x000000D8u + c.SP,c.S2);
    ps.WriteU32((0x000000D4u + c.SP), c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17,0x000000D4u + c.SP,c.S1);
    // The handler func_80033280 runs only when the word differs from the copy cached at GP+0x1A0.
    // The cache is updated first, so an unchanged value costs no call on later passes.
    c.V1 = ps.ReadU32(0x000000E8u + c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x000000E8u + c.S0,c.V1);
    c.V0 = ps.ReadU32(0x000001A0u + c.GP);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x000001A0u + c.GP,c.V0);
    // FP is cleared only here, once per call, and only the ramp branches inside the loop set it to
    // 1. Once any record sets it, the bit-1 test near the loop end is skipped for that record and
    // every later one in this call.
    c.FP = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(30,0,c.FP);
    if (c.V1 == c.V0) goto L__Crash_Bandicoot_3_Warped_L_1;
    ps.WriteU32((0x000001A0u + c.GP), c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3,0x000001A0u + c.GP,c.V1);
    ___sp_before = c.V1;
    // ((V1 << 14) − V1) is V1 × 16383; shifting left 8 and then arithmetic-right 16 divides by
    // 256. For V1 = 256 the result is 256 × 16383 × 256 >> 16 = 16383; for V1 = 100 it is 1638300
    // × 256 >> 16 = 6399.
    c.A0 = c.V1 << 14;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4,3,14,c.A0,___sp_before);
    uint ___a0_pre_sub = c.A0;
    uint ___v1_pre_sub = c.V1;
    c.A0 = ___a0_pre_sub - ___v1_pre_sub;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(4,4,3,c.A0,___a0_pre_sub,___v1_pre_sub);
    uint ___a0_pre_sll = c.A0;
    c.A0 <<= 8;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4,4,8,c.A0,___a0_pre_sll);
    uint ___a0_pre_sra = c.A0;
    c.A0 = (uint)(((int)c.A0) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4,4,16,c.A0,___a0_pre_sra);
    // RA is loaded with the address after the call before each callee runs. The guards after
    // certain calls compare RA with this same constant.
    c.RA = 2147697520/*0x80034370*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_80033280(c, m);
L__Crash_Bandicoot_3_Warped_L_1:
    c.V1 = ps.ReadU32(0x000000ECu + c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x000000ECu + c.S0,c.V1);
    c.V0 = ps.ReadU32(0x0000019Cu + c.GP);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x0000019Cu + c.GP,c.V0);
    uint ___v1_pre_beq = c.V1;
    uint ___v0_pre_beq = c.V0;
    // V0 is set to 0x80060000 before the branch so the skip path reaches the next label with the
    // base ready. The reload after func_80034B00 restores it, because the callee is free to change
    // V0.
    c.V0 = 2147876864/*0x80060000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
    if (___v1_pre_beq == ___v0_pre_beq) goto L__Crash_Bandicoot_3_Warped_L_2;
    ps.WriteU32((0x0000019Cu + c.GP), c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3,0x0000019Cu + c.GP,c.V1);
    ___sp_before = c.V1;
    c.A0 = c.V1 << 14;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4,3,14,c.A0,___sp_before);
    uint ___a0_pre_sub_2 = c.A0;
    uint ___v1_pre_sub_2 = c.V1;
    c.A0 = ___a0_pre_sub_2 - ___v1_pre_sub_2;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(4,4,3,c.A0,___a0_pre_sub_2,___v1_pre_sub_2);
    uint ___a0_pre_sll_2 = c.A0;
    c.A0 <<= 8;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4,4,8,c.A0,___a0_pre_sll_2);
    uint ___a0_pre_sra_2 = c.A0;
    c.A0 = (uint)(((int)c.A0) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4,4,16,c.A0,___a0_pre_sra_2);
    c.RA = 2147697564/*0x8003439c*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_80034B00(c, m);
    c.V0 = 2147876864/*0x80060000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
L__Crash_Bandicoot_3_Warped_L_2:
    c.V0 = ps.ReadU32(0x00005D5Cu + c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00005D5Cu + c.V0,c.V0);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_3;
    c.A0 = ps.ReadU32(0x00000010u + c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4,0x00000010u + c.V0,c.A0);
    uint ___a0_pre_addiu = c.A0;
    c.A0 += 740;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,740,c.A0,___a0_pre_addiu);
    c.RA = 2147697596/*0x800343bc*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_80035078(c, m);
L__Crash_Bandicoot_3_Warped_L_3:
    c.V1 = (uint)(short)ps.ReadU16((0x00000288u + c.GP));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3,0x00000288u + c.GP,c.V1);
    if (c.V1 == 0u) goto L__Crash_Bandicoot_3_Warped_L_7;
    // For a negative step, if the current value is below the step's magnitude both are zeroed
    // instead of underflowing. Example: value 100, step −200 gives 100 < 200, so both become 0.
    // The step is then reloaded, so later code sees 0.
    if (((int)c.V1) >= 0) goto L__Crash_Bandicoot_3_Warped_L_5;
    c.V0 = (uint)(short)ps.ReadU16((0x00000286u + c.GP));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x00000286u + c.GP,c.V0);
    uint ___zero_pre_sub = 0u;
    uint ___v1_pre_neg = c.V1;
    c.V1 = ___zero_pre_sub - ___v1_pre_neg;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(3,0,3,c.V1,___zero_pre_sub,___v1_pre_neg);
    uint ___v0_pre_slt = c.V0;
    uint ___v1_pre_slt = c.V1;
    // This is a signed compare of the current value against the negated step, that is, against the
    // step's magnitude.
    c.V0 = (uint)(((int)___v0_pre_slt) < ((int)___v1_pre_slt) ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slt(2,2,3,c.V0,___v0_pre_slt,___v1_pre_slt);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_4;
    ps.WriteU16((0x00000286u + c.GP), (ushort)0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(0,0x00000286u + c.GP,0u);
    ps.WriteU16((0x00000288u + c.GP), (ushort)0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(0,0x00000288u + c.GP,0u);
L__Crash_Bandicoot_3_Warped_L_4:
    c.V1 = (uint)(short)ps.ReadU16((0x00000288u + c.GP));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3,0x00000288u + c.GP,c.V1);
L__Crash_Bandicoot_3_Warped_L_5:
    c.A0 = 16383/*0x3fff*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(4,c.A0);
    if (((int)c.V1) <= 0) goto L__Crash_Bandicoot_3_Warped_L_6;
    c.V0 = (uint)(short)ps.ReadU16((0x00000286u + c.GP));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x00000286u + c.GP,c.V0);
    uint ___a0_pre_subu_2 = c.A0;
    uint ___v0_pre_subu_2 = c.V0;
    // Headroom is 0x3FFF minus the current value. If a positive step exceeds it, the value is
    // pinned at 0x3FFF and the step cleared. Example: value 16300, step 200 gives headroom 83 <
    // 200, so the value becomes 16383.
    c.V0 = ___a0_pre_subu_2 - ___v0_pre_subu_2;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(2,4,2,c.V0,___a0_pre_subu_2,___v0_pre_subu_2);
    uint ___v0_pre_slt_2 = c.V0;
    uint ___v1_pre_slt_2 = c.V1;
    c.V0 = (uint)(((int)c.V0) < ((int)___v1_pre_slt_2) ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slt(2,2,3,c.V0,___v0_pre_slt_2,___v1_pre_slt_2);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_6;
    ps.WriteU16((0x00000286u + c.GP), (ushort)c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(4,0x00000286u + c.GP,c.A0);
    ps.WriteU16((0x00000288u + c.GP), (ushort)0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(0,0x00000288u + c.GP,0u);
L__Crash_Bandicoot_3_Warped_L_6:
    c.V1 = ps.ReadU16((0x00000286u + c.GP));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3,0x00000286u + c.GP,c.V1);
    c.V0 = ps.ReadU16((0x00000288u + c.GP));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x00000288u + c.GP,c.V0);
    uint ___v1_pre_addu = c.V1;
    uint ___v0_pre_addu = c.V0;
    c.V1 = ___v1_pre_addu + ___v0_pre_addu;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3,3,2,c.V1,___v1_pre_addu,___v0_pre_addu);
    ___sp_before = c.V1;
    // The shift pair sign-extends the 16-bit sum and divides it by 128. For example 16383 becomes
    // 127 and 6400 becomes 50. This result goes to func_80032FC8 in both A0 and A1.
    c.A0 = c.V1 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4,3,16,c.A0,___sp_before);
    uint ___a0_pre_sra_3 = c.A0;
    c.A0 = (uint)(((int)c.A0) >> 23);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4,4,23,c.A0,___a0_pre_sra_3);
    ps.WriteU16((0x00000286u + c.GP), (ushort)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(3,0x00000286u + c.GP,c.V1);
    c.A1 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5,4,c.A1);
    c.RA = 2147697732/*0x80034444*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_80032FC8(c, m);
L__Crash_Bandicoot_3_Warped_L_7:
    c.V1 = 2147876864/*0x80060000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
    c.V1 = ps.ReadU32(0x00000888u + c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x00000888u + c.V1,c.V1);
    c.V0 = 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    uint ___v1_pre_bne = c.V1;
    uint ___v0_pre_bne = c.V0;
    c.V0 = 4294967295/*0xffffffff*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    if (___v1_pre_bne != ___v0_pre_bne) goto L__Crash_Bandicoot_3_Warped_L_9;
    c.V1 = ps.ReadU32(0x00000290u + c.GP);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x00000290u + c.GP,c.V1);
    // 0xFDDE stored as a halfword reads back as −546. Starting from 16383, thirty applied steps
    // leave 3, and the thirty-first clamps the value and step to 0.
    c.V0 = 4294966750/*0xfffffdde*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    ps.WriteU16((0x00000288u + c.GP), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,0x00000288u + c.GP,c.V0);
    // func_800352FC is called only when the word at GP+0x290 is non-zero, the signed halfword at
    // GP+0x284 is at least 2, and the word at GP+0x2A0 equals 3.
    if (c.V1 == 0u) goto L__Crash_Bandicoot_3_Warped_L_8;
    c.V0 = (uint)(short)ps.ReadU16((0x00000284u + c.GP));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x00000284u + c.GP,c.V0);
    uint ___v0_pre_slti = c.V0;
    c.V0 = (uint)(((int)c.V0) < (int)(2/*0x2*/) ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2,2,2,c.V0,___v0_pre_slti);
    uint ___v0_pre_bne_2 = c.V0;
    c.V0 = 3/*0x3*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    if (___v0_pre_bne_2 != 0u) goto L__Crash_Bandicoot_3_Warped_L_8;
    c.V1 = ps.ReadU32(0x000002A0u + c.GP);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x000002A0u + c.GP,c.V1);
    c.A0 = 2147942400/*0x80070000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4,c.A0);
    if (c.V1 != c.V0) goto L__Crash_Bandicoot_3_Warped_L_8;
    uint ___a0_pre_addiu_2 = c.A0;
    // A0 = 0x80070000 − 12324 = 0x8006CFDC. This branch passes A1 = 2 and A2 = 0; the −1 branch
    // below passes A1 = 3.
    c.A0 -= 12324u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,-12324,c.A0,___a0_pre_addiu_2);
    c.A1 = 2/*0x2*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5,c.A1);
    c.A2 = 0/*0x0*/;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6,0,c.A2);
    c.RA = 2147697824/*0x800344a0*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_800352FC(c, m);
    // If the callee leaves RA different from the return address set before the call, this method
    // returns at once without running the epilogue.
    if (c.RA != 2147697824u) return;
L__Crash_Bandicoot_3_Warped_L_8:
    c.V1 = 2147876864/*0x80060000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
    c.V1 = ps.ReadU32(0x00000888u + c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x00000888u + c.V1,c.V1);
    c.V0 = 4294967295/*0xffffffff*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
L__Crash_Bandicoot_3_Warped_L_9:
    uint ___v1_pre_bne_2 = c.V1;
    uint ___v0_pre_bne_3 = c.V0;
    c.V0 = 2147942400/*0x80070000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
    if (___v1_pre_bne_2 != ___v0_pre_bne_3) goto L__Crash_Bandicoot_3_Warped_L_11;
    c.V1 = ps.ReadU32(0x00000290u + c.GP);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x00000290u + c.GP,c.V1);
    // With step 1639 the value climbs from 0: after nine steps it is 14751 and the headroom is
    // 1632. The tenth step is clamped to 16383.
    c.V0 = 1639/*0x667*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    ps.WriteU16((0x00000288u + c.GP), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,0x00000288u + c.GP,c.V0);
    c.V0 = 2147942400/*0x80070000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
    if (c.V1 == 0u) goto L__Crash_Bandicoot_3_Warped_L_11;
    c.V0 = (uint)(short)ps.ReadU16((0x00000284u + c.GP));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x00000284u + c.GP,c.V0);
    uint ___v0_pre_slti_2 = c.V0;
    c.V0 = (uint)(((int)c.V0) < (int)(2/*0x2*/) ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2,2,2,c.V0,___v0_pre_slti_2);
    uint ___v0_pre_bne_4 = c.V0;
    c.V0 = 2147942400/*0x80070000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
    if (___v0_pre_bne_4 != 0u) goto L__Crash_Bandicoot_3_Warped_L_11;
    c.V1 = ps.ReadU32(0x000002A0u + c.GP);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x000002A0u + c.GP,c.V1);
    c.V0 = 3/*0x3*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    c.A0 = 2147942400/*0x80070000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4,c.A0);
    // When GP+0x2A0 is not 3, the call is skipped. The label after it only reloads V0 so the
    // status-buffer setup below gets its 0x80070000 base.
    if (c.V1 != c.V0) goto L__Crash_Bandicoot_3_Warped_L_10;
    uint ___a0_pre_addiu_3 = c.A0;
    c.A0 -= 12324u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,-12324,c.A0,___a0_pre_addiu_3);
    c.A1 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5,2,c.A1);
    c.A2 = 0/*0x0*/;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6,0,c.A2);
    c.RA = 2147697916/*0x800344fc*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_800352FC(c, m);
    if (c.RA != 2147697916u) return;
L__Crash_Bandicoot_3_Warped_L_10:
    c.V0 = 2147942400/*0x80070000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
L__Crash_Bandicoot_3_Warped_L_11:
    uint ___v0_pre_addiu = c.V0;
    // S0 = 0x80070000 − 12456 = 0x8006CF58, a buffer passed to SpuGetAllKeysStatus_main. The loop
    // reads one byte of it per record through S5 = S0 + index.
    c.S0 = c.V0 - 12456;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16,2,-12456,c.S0,___v0_pre_addiu);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
    c.RA = 2147697932/*0x8003450c*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    SpuGetAllKeysStatus_main(c, m);
    // S2 is the first record index, read from GP+0x28C. The record base is table + index × 80,
    // built as ((i << 2) + i) << 4. For i = 3 that is 240, giving 0x8006C7D8 + 240 = 0x8006C8C8.
    c.S2 = ps.ReadU32(0x0000028Cu + c.GP);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18,0x0000028Cu + c.GP,c.S2);
    c.V0 = 2147942400/*0x80070000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
    uint ___v0_pre_addiu_2 = c.V0;
    c.V0 = c.V0 - 14376;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,-14376,c.V0,___v0_pre_addiu_2);
    ___sp_before = c.S2;
    c.V1 = c.S2 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3,18,2,c.V1,___sp_before);
    uint ___v1_pre_addu_2 = c.V1;
    uint ___s2_pre_addu = c.S2;
    c.V1 = ___v1_pre_addu_2 + ___s2_pre_addu;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3,3,18,c.V1,___v1_pre_addu_2,___s2_pre_addu);
    ___sp_before = c.V1;
    c.V1 <<= 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3,4,c.V1,___sp_before);
    uint ___v1_pre_addu_3 = c.V1;
    uint ___v0_pre_addu_3 = c.V0;
    c.S4 = ___v1_pre_addu_3 + ___v0_pre_addu_3;
    if (Pgxp.CpuTracking) PgxpCpu.Add(20,3,2,c.S4,___v1_pre_addu_3,___v0_pre_addu_3);
    uint ___s2_pre_slti = c.S2;
    // The loop runs while the index is below 24 in a signed compare. A start index of 24 or more
    // skips straight to the epilogue.
    c.V0 = (uint)(((int)c.S2) < (int)(24/*0x18*/) ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2,18,24,c.V0,___s2_pre_slti);
    // S3 stays 1 for the whole loop. It is the shift source for the channel bit 1 << index, the
    // value compared with halfwords and states, and the byte written into the status buffer.
    c.S3 = 1/*0x1*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(19,c.S3);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_43;
    uint ___s4_pre_addiu = c.S4;
    // Each record has several working pointers. S1 points to its flag word at +4, S6 to +16, and
    // S7 to +36, which is S1+0x20. S4 points to the record start, and S5 to the record's status
    // byte.
    c.S1 = c.S4 + 4u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17,20,4,c.S1,___s4_pre_addiu);
    uint ___s4_pre_addiu_2 = c.S4;
    c.S7 = c.S4 + 36u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(23,20,36,c.S7,___s4_pre_addiu_2);
    uint ___s4_pre_addiu_3 = c.S4;
    c.S6 = c.S4 + 16u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(22,20,16,c.S6,___s4_pre_addiu_3);
    uint ___s2_pre_addu_2 = c.S2;
    uint ___s0_pre_addu = c.S0;
    c.S5 = ___s2_pre_addu_2 + ___s0_pre_addu;
    if (Pgxp.CpuTracking) PgxpCpu.Add(21,18,16,c.S5,___s2_pre_addu_2,___s0_pre_addu);
L__Crash_Bandicoot_3_Warped_L_12:
    RecompOne.Runtime.Interrupts.Poll(c, m);
    c.V0 = ps.ReadU32(c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S1,c.V0);
    uint ___v0_pre_srl = c.V0;
    c.V0 >>= 3;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(2,2,3,c.V0,___v0_pre_srl);
    uint ___v0_pre_andi = c.V0;
    c.V0 &= 1;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,1,c.V0,___v0_pre_andi);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_42;
L__Crash_Bandicoot_3_Warped_L_13:
    RecompOne.Runtime.Interrupts.Poll(c, m);
    // Bits 15–17 of the flag word form a state field. State 2 goes to the lookup path, 1 to the
    // tagged-value path, and 3 to the stored-pointer path; 0 and 4–7 go straight to the countdown
    // checks.
    c.V0 = ps.ReadU32(c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S1,c.V0);
    uint ___v0_pre_srl_2 = c.V0;
    c.V0 >>= 15;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(2,2,15,c.V0,___v0_pre_srl_2);
    uint ___v0_pre_andi_7 = c.V0;
    c.V1 = c.V0 & 7u;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(3,2,7,c.V1,___v0_pre_andi_7);
    c.V0 = 2/*0x2*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    uint ___v1_pre_beq_2 = c.V1;
    uint ___v0_pre_beq_2 = c.V0;
    uint ___v1_pre_slti = c.V1;
    c.V0 = (uint)(((int)c.V1) < (int)(3/*0x3*/) ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2,3,3,c.V0,___v1_pre_slti);
    // The signed "below 3" test is computed before the branch on state 2, so it is ready for
    // choosing between states 0–1 and 3 and up.
    if (___v1_pre_beq_2 == ___v0_pre_beq_2) goto L__Crash_Bandicoot_3_Warped_L_17;
    uint ___v0_pre_beq_3 = c.V0;
    c.V0 = 3/*0x3*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    if (___v0_pre_beq_3 == 0u) goto L__Crash_Bandicoot_3_Warped_L_14;
    c.A0 = c.S6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,22,c.A0);
    if (c.V1 == c.S3) goto L__Crash_Bandicoot_3_Warped_L_15;
    goto L__Crash_Bandicoot_3_Warped_L_24;
L__Crash_Bandicoot_3_Warped_L_14:
    if (c.V1 != c.V0) goto L__Crash_Bandicoot_3_Warped_L_24;
    // State 3 reuses the pointer saved at S1+0x14 by an earlier state-2 pass. Its word at +0x1C
    // becomes the value stored at SP+0x6C.
    c.V0 = ps.ReadU32(0x00000014u + c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000014u + c.S1,c.V0);
    c.V0 = ps.ReadU32(0x0000001Cu + c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x0000001Cu + c.V0,c.V0);
    ps.WriteU32((0x0000006Cu + c.SP), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x0000006Cu + c.SP,c.V0);
    goto L__Crash_Bandicoot_3_Warped_L_21;
L__Crash_Bandicoot_3_Warped_L_15:
    c.A1 = 0/*0x0*/;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5,0,c.A1);
    c.RA = 2147698100/*0x800345b4*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_8001440C(c, m);
    c.A0 = c.S6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,22,c.A0);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_24;
    c.A1 = 1/*0x1*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5,c.A1);
    c.A2 = 0/*0x0*/;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6,0,c.A2);
    c.RA = 2147698120/*0x800345c8*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_800142B4(c, m);
    // When both bits in 0xC0000002 are set, the value with those bits removed is shifted right 2
    // and used directly. For example 0xC0001002 becomes 0x1000 >> 2 = 0x400.
    c.V1 = 3221225472/*0xc0000000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
    uint ___v1_pre_ori = c.V1;
    c.V1 = c.V1 | 2;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(3,3,2,c.V1,___v1_pre_ori);
    c.A0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,2,c.A0);
    uint ___a0_pre_and = c.A0;
    uint ___v1_pre_and = c.V1;
    c.V0 = ___a0_pre_and & ___v1_pre_and;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2,4,3,c.V0,___a0_pre_and,___v1_pre_and);
    uint ___v0_pre_bne_5 = c.V0;
    uint ___v1_pre_bne_3 = c.V1;
    c.V0 = 4294705152/*0xfffc0000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
    if (___v0_pre_bne_5 != ___v1_pre_bne_3) goto L__Crash_Bandicoot_3_Warped_L_16;
    c.V0 = 1073676288/*0x3fff0000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
    uint ___v0_pre_ori = c.V0;
    c.V0 = c.V0 | 65533;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(2,2,65533,c.V0,___v0_pre_ori);
    uint ___a0_pre_and_2 = c.A0;
    uint ___v0_pre_and_2 = c.V0;
    c.V0 = ___a0_pre_and_2 & ___v0_pre_and_2;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2,4,2,c.V0,___a0_pre_and_2,___v0_pre_and_2);
    uint ___v0_pre_srl_3 = c.V0;
    c.V0 >>= 2;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(2,2,2,c.V0,___v0_pre_srl_3);
    ps.WriteU32((0x0000006Cu + c.SP), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x0000006Cu + c.SP,c.V0);
    goto L__Crash_Bandicoot_3_Warped_L_21;
L__Crash_Bandicoot_3_Warped_L_16:
    c.V1 = ps.ReadU32(c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S1,c.V1);
    uint ___v0_pre_ori_2 = c.V0;
    c.V0 = c.V0 | 32767;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(2,2,32767,c.V0,___v0_pre_ori_2);
    uint ___v1_pre_and_3 = c.V1;
    uint ___v0_pre_and_3 = c.V0;
    c.V1 = ___v1_pre_and_3 & ___v0_pre_and_3;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3,3,2,c.V1,___v1_pre_and_3,___v0_pre_and_3);
    c.V0 = 65536/*0x10000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
    uint ___v1_pre_or = c.V1;
    uint ___v0_pre_or = c.V0;
    c.V1 = ___v1_pre_or | ___v0_pre_or;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3,3,2,c.V1,___v1_pre_or,___v0_pre_or);
    ps.WriteU32(c.S1, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3,c.S1,c.V1);
L__Crash_Bandicoot_3_Warped_L_17:
    c.A0 = c.S6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,22,c.A0);
    c.A1 = 1/*0x1*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5,c.A1);
    c.A2 = 0/*0x0*/;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6,0,c.A2);
    c.RA = 2147698208/*0x80034620*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_800142B4(c, m);
    // State 2 resolves a handle through func_800142B4 (S6, 1, 0) into S0. The word at S0+4 is then
    // passed to func_80015414, whose result lands in A1; zero takes the separate path below.
    c.S0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16,2,c.S0);
    c.A0 = ps.ReadU32(0x00000004u + c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4,0x00000004u + c.S0,c.A0);
    c.RA = 2147698224/*0x80034630*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_80015414(c, m);
    c.A1 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5,2,c.A1);
    if (c.A1 == 0u) goto L__Crash_Bandicoot_3_Warped_L_20;
    // The halfword at A1+4 is accepted if it is 1, which is rewritten to 20, or if it is 20 or 21.
    // The unsigned test (h − 20) & 0xFFFF < 2 admits only those two; for example 19 gives 0xFFFF
    // and is rejected.
    c.V0 = (uint)(short)ps.ReadU16((0x00000004u + c.A1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x00000004u + c.A1,c.V0);
    c.V1 = ps.ReadU16((0x00000004u + c.A1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3,0x00000004u + c.A1,c.V1);
    uint ___v0_pre_bne_6 = c.V0;
    uint ___v1_pre_addiu = c.V1;
    c.V0 = ___v1_pre_addiu - 20;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2,3,-20,c.V0,___v1_pre_addiu);
    if (___v0_pre_bne_6 != c.S3) goto L__Crash_Bandicoot_3_Warped_L_18;
    c.V0 = 20/*0x14*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    ps.WriteU16((0x00000004u + c.A1), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,0x00000004u + c.A1,c.V0);
    goto L__Crash_Bandicoot_3_Warped_L_19;
L__Crash_Bandicoot_3_Warped_L_18:
    uint ___v0_pre_andi_16 = c.V0;
    c.V0 &= 65535;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,65535,c.V0,___v0_pre_andi_16);
    uint ___v0_pre_sltiu = c.V0;
    c.V0 = (uint)((c.V0) < (2u) ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2,2,2,c.V0,___v0_pre_sltiu);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_24;
L__Crash_Bandicoot_3_Warped_L_19:
    c.V0 = ps.ReadU32(0x0000001Cu + c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x0000001Cu + c.A1,c.V0);
    ps.WriteU32((0x0000006Cu + c.SP), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x0000006Cu + c.SP,c.V0);
    c.V0 = ps.ReadU8((0x0000000Fu + c.A1));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
    uint ___v0_pre_addiu_3 = c.V0;
    c.V0 += 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,1,c.V0,___v0_pre_addiu_3);
    ps.WriteU8((0x0000000Fu + c.A1), (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(0x0000000Fu + c.A1,c.V0);
    ps.WriteU32((0x00000014u + c.S1), c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(5,0x00000014u + c.S1,c.A1);
    c.RA = 2147698316/*0x8003468c*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    // The result of func_8001418C on S0 is handed straight to func_80013E64 before the attribute
    // block is sent.
    func_8001418C(c, m);
    c.A0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,2,c.A0);
    c.RA = 2147698324/*0x80034694*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_80013E64(c, m);
    uint ___sp_plus_80 = c.SP;
    c.A0 = c.SP + 80;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,80,c.A0,___sp_plus_80);
    goto L__Crash_Bandicoot_3_Warped_L_22;
L__Crash_Bandicoot_3_Warped_L_20:
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
    c.RA = 2147698340/*0x800346a4*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_8001418C(c, m);
    c.V1 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(3,2,c.V1);
    c.V0 = ps.ReadU16((0x00000004u + c.V1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x00000004u + c.V1,c.V0);
    uint ___v0_pre_addiu_4 = c.V0;
    c.V0 = c.V0 - 20;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,-20,c.V0,___v0_pre_addiu_4);
    uint ___v0_pre_sltiu_2 = c.V0;
    c.V0 = (uint)((c.V0) < (2u) ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2,2,2,c.V0,___v0_pre_sltiu_2);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_24;
    c.V0 = (uint)(short)ps.ReadU16((0x00000006u + c.V1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x00000006u + c.V1,c.V0);
    uint ___v0_pre_bne_7 = c.V0;
    c.V0 = 10/*0xa*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    if (___v0_pre_bne_7 != c.S3) goto L__Crash_Bandicoot_3_Warped_L_24;
    ps.WriteU16((0x00000004u + c.V1), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,0x00000004u + c.V1,c.V0);
    c.V0 = ps.ReadU32(0x00000004u + c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000004u + c.S0,c.V0);
    ps.WriteU32((0x00000018u + c.V1), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000018u + c.V1,c.V0);
    c.V1 = 2147876864/*0x80060000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
    uint ___v1_pre_addiu_2 = c.V1;
    c.V1 += 4144;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,4144,c.V1,___v1_pre_addiu_2);
    c.V0 = ps.ReadU32(0x00000A28u + c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000A28u + c.V1,c.V0);
    uint ___v0_pre_addiu_5 = c.V0;
    c.V0 += 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,1,c.V0,___v0_pre_addiu_5);
    ps.WriteU32((0x00000A28u + c.V1), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000A28u + c.V1,c.V0);
    goto L__Crash_Bandicoot_3_Warped_L_24;
L__Crash_Bandicoot_3_Warped_L_21:
    uint ___sp_plus_80_2 = c.SP;
    c.A0 = c.SP + 80;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,80,c.A0,___sp_plus_80_2);
L__Crash_Bandicoot_3_Warped_L_22:
    c.V0 = 128/*0x80*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    ps.WriteU32((0x00000054u + c.SP), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000054u + c.SP,c.V0);
    uint ___s2_pre_sllv = c.S2;
    uint ___s3_pre_sllv = c.S3;
    c.V0 = ___s3_pre_sllv << ((int)___s2_pre_sllv & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2,19,(int)___s2_pre_sllv & 31,c.V0,___s3_pre_sllv);
    ps.WriteU32((0x00000050u + c.SP), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000050u + c.SP,c.V0);
    c.RA = 2147698452/*0x80034714*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    SpuSetVoiceAttr_main(c, m);
    // Same early-return guard as above: a changed RA leaves without restoring registers.
    if (c.RA != 2147698452u) return;
    // The two masks together, 0xFFFC7FFF and 0xFFFBFFFF, clear bits 15–18. This resets the state
    // field to 0 and clears bit 18, which the next check treats as "stop this record".
    c.A0 = 4294705152/*0xfffc0000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4,c.A0);
    uint ___a0_pre_ori = c.A0;
    c.A0 = c.A0 | 32767;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(4,4,32767,c.A0,___a0_pre_ori);
    c.V1 = 4294639616/*0xfffb0000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
    c.V0 = ps.ReadU32(c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S1,c.V0);
    uint ___v1_pre_ori_2 = c.V1;
    c.V1 = c.V1 | 65535;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(3,3,65535,c.V1,___v1_pre_ori_2);
    uint ___v0_pre_and_4 = c.V0;
    uint ___a0_pre_and_3 = c.A0;
    c.V0 = ___v0_pre_and_4 & ___a0_pre_and_3;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2,2,4,c.V0,___v0_pre_and_4,___a0_pre_and_3);
    uint ___v0_pre_and_5 = c.V0;
    uint ___v1_pre_and_4 = c.V1;
    c.V1 = ___v0_pre_and_5 & ___v1_pre_and_4;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3,2,3,c.V1,___v0_pre_and_5,___v1_pre_and_4);
    uint ___v1_pre_srl = c.V1;
    c.V0 = c.V1 >> 4;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(2,3,4,c.V0,___v1_pre_srl);
    uint ___v0_pre_andi_2 = c.V0;
    c.V0 &= 1;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,1,c.V0,___v0_pre_andi_2);
    ps.WriteU32(c.S1, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3,c.S1,c.V1);
    // Bit 4 marks a pending key-on whose delay counter is the halfword at S1+0x1C. If bit 4 was
    // already set with a non-zero counter, the running countdown is kept; otherwise bit 4 is set
    // and the counter starts at 1.
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_23;
    c.V0 = (uint)(short)ps.ReadU16((0x0000001Cu + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x0000001Cu + c.S1,c.V0);
    if (c.V0 != 0u) goto L__Crash_Bandicoot_3_Warped_L_24;
L__Crash_Bandicoot_3_Warped_L_23:
    uint ___v1_pre_ori_3 = c.V1;
    c.V0 = c.V1 | 16;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(2,3,16,c.V0,___v1_pre_ori_3);
    ps.WriteU32(c.S1, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S1,c.V0);
    ps.WriteU16((0x0000001Cu + c.S1), (ushort)c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(19,0x0000001Cu + c.S1,c.S3);
L__Crash_Bandicoot_3_Warped_L_24:
    RecompOne.Runtime.Interrupts.Poll(c, m);
    c.V1 = ps.ReadU32(c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S1,c.V1);
    uint ___v1_pre_srl_2 = c.V1;
    c.V0 = c.V1 >> 18;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(2,3,18,c.V0,___v1_pre_srl_2);
    uint ___v0_pre_andi_3 = c.V0;
    c.V0 &= 1;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,1,c.V0,___v0_pre_andi_3);
    uint ___v0_pre_bne_8 = c.V0;
    uint ___v1_pre_srl_3 = c.V1;
    c.V0 = c.V1 >> 4;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(2,3,4,c.V0,___v1_pre_srl_3);
    if (___v0_pre_bne_8 != 0u) goto L__Crash_Bandicoot_3_Warped_L_42;
    uint ___v0_pre_andi_4 = c.V0;
    c.V0 &= 1;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,1,c.V0,___v0_pre_andi_4);
    // While bit 4 is set the counter is decremented, and only when it reaches 0 does the key call
    // happen. A counter of 1, as set just above, fires on the same pass.
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_25;
    c.V0 = ps.ReadU16((0x0000001Cu + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x0000001Cu + c.S1,c.V0);
    uint ___v0_pre_addiu_6 = c.V0;
    c.V0 = c.V0 - 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,-1,c.V0,___v0_pre_addiu_6);
    ps.WriteU16((0x0000001Cu + c.S1), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,0x0000001Cu + c.S1,c.V0);
    uint ___v0_pre_sll = c.V0;
    c.V0 <<= 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,16,c.V0,___v0_pre_sll);
    uint ___s2_pre_sllv_2 = c.S2;
    uint ___s3_pre_sllv_2 = c.S3;
    c.A1 = ___s3_pre_sllv_2 << ((int)___s2_pre_sllv_2 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(5,19,(int)___s2_pre_sllv_2 & 31,c.A1,___s3_pre_sllv_2);
    if (c.V0 != 0u) goto L__Crash_Bandicoot_3_Warped_L_42;
    c.A0 = 1/*0x1*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(4,c.A0);
    c.V0 = c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(2,3,c.V0);
    // Bit 4 is cleared before SpuSetKey_main runs with A0 = 1 and A1 = 1 << index. Writing 1 into
    // the status byte afterwards keeps the check below from seeing 3 for this record.
    c.V1 = 4294967279/*0xffffffef*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3,c.V1);
    uint ___v0_pre_and_6 = c.V0;
    uint ___v1_pre_and_5 = c.V1;
    c.V0 = ___v0_pre_and_6 & ___v1_pre_and_5;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2,2,3,c.V0,___v0_pre_and_6,___v1_pre_and_5);
    ps.WriteU32(c.S1, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S1,c.V0);
    c.RA = 2147698612/*0x800347b4*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    SpuSetKey_main(c, m);
    ps.WriteU8(c.S5, (byte)c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5,c.S3);
L__Crash_Bandicoot_3_Warped_L_25:
    c.V1 = ps.ReadU8(c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V0 = 3/*0x3*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    if (c.V1 != c.V0) goto L__Crash_Bandicoot_3_Warped_L_29;
    c.V1 = ps.ReadU8((0x00000018u + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    uint ___v1_pre_sltiu = c.V1;
    c.V0 = (uint)((c.V1) < (2u) ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2,3,2,c.V0,___v1_pre_sltiu);
    c.S0 = 1670774784/*0x63960000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(16,c.S0);
    if (c.V0 != 0u) goto L__Crash_Bandicoot_3_Warped_L_26;
    c.A0 = 1/*0x1*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(4,c.A0);
    uint ___s2_pre_sllv_3 = c.S2;
    uint ___s3_pre_sllv_3 = c.S3;
    c.A1 = ___s3_pre_sllv_3 << ((int)___s2_pre_sllv_3 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(5,19,(int)___s2_pre_sllv_3 & 31,c.A1,___s3_pre_sllv_3);
    uint ___v1_pre_addiu_3 = c.V1;
    c.V0 = c.V1 - 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2,3,-1,c.V0,___v1_pre_addiu_3);
    ps.WriteU8((0x00000018u + c.S1), (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(0x00000018u + c.S1,c.V0);
    c.RA = 2147698672/*0x800347f0*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    SpuSetKey_main(c, m);
    ps.WriteU8(c.S5, (byte)c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5,c.S3);
    goto L__Crash_Bandicoot_3_Warped_L_29;
L__Crash_Bandicoot_3_Warped_L_26:
    c.V0 = ps.ReadU32(0x00000010u + c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000010u + c.S1,c.V0);
    uint ___s0_pre_ori = c.S0;
    c.S0 = c.S0 | 13439;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(16,16,13439,c.S0,___s0_pre_ori);
    if (c.V0 == c.S0) goto L__Crash_Bandicoot_3_Warped_L_28;
    c.A0 = ps.ReadU32(0x00000014u + c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4,0x00000014u + c.S1,c.A0);
    // Any pointer still saved at S1+0x14 is passed to func_80013E64 before rebuilding. A null
    // pointer skips that call.
    if (c.A0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_27;
    c.RA = 2147698720/*0x80034820*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_80013E64(c, m);
L__Crash_Bandicoot_3_Warped_L_27:
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,17,c.A0);
    c.A2 = ps.ReadU32(0x00000008u + c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6,0x00000008u + c.S1,c.A2);
    uint ___s4_pre_addiu_4 = c.S4;
    c.A1 = c.S4 + 20u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5,20,20,c.A1,___s4_pre_addiu_4);
    c.RA = 2147698736/*0x80034830*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_80033760(c, m);
    ps.WriteU32((0x00000010u + c.S1), c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16,0x00000010u + c.S1,c.S0);
    // A zero result from func_80033760 sends control back to the state decode for the same record,
    // without polling bit 3. A non-zero result is placed at +0x1C of a second block at SP+0x90
    // with mask 0x80, and the record is keyed on.
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_13;
    uint ___sp_plus_144 = c.SP;
    c.A0 = c.SP + 144;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,144,c.A0,___sp_plus_144);
    ps.WriteU32((0x000000ACu + c.SP), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x000000ACu + c.SP,c.V0);
    c.V0 = 128/*0x80*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    uint ___s2_pre_sllv_4 = c.S2;
    uint ___s3_pre_sllv_4 = c.S3;
    c.S0 = ___s3_pre_sllv_4 << ((int)___s2_pre_sllv_4 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(16,19,(int)___s2_pre_sllv_4 & 31,c.S0,___s3_pre_sllv_4);
    ps.WriteU32((0x00000094u + c.SP), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000094u + c.SP,c.V0);
    ps.WriteU32((0x00000090u + c.SP), c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16,0x00000090u + c.SP,c.S0);
    c.RA = 2147698772/*0x80034854*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    SpuSetVoiceAttr_main(c, m);
    if (c.RA != 2147698772u) return;
    c.A0 = 1/*0x1*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(4,c.A0);
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5,16,c.A1);
    c.RA = 2147698784/*0x80034860*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    SpuSetKey_main(c, m);
    ps.WriteU8(c.S5, (byte)c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5,c.S3);
    goto L__Crash_Bandicoot_3_Warped_L_24;
L__Crash_Bandicoot_3_Warped_L_28:
    c.A0 = c.S4;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,20,c.A0);
    c.RA = 2147698800/*0x80034870*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_800342B8(c, m);
    goto L__Crash_Bandicoot_3_Warped_L_40;
L__Crash_Bandicoot_3_Warped_L_29:
    ps.WriteU32((0x00000054u + c.SP), 0/*0x0*/);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0,0x00000054u + c.SP,0u);
    // Bit 6 runs a ramp: the halfword at +0x1A gains the delta at +0x40 while the frame count at
    // +0x3C counts down. When the count reaches 0 or below, that final step is still applied and
    // bit 6 is cleared.
    c.V0 = ps.ReadU32(c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S1,c.V0);
    uint ___v0_pre_srl_4 = c.V0;
    c.V0 >>= 6;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(2,2,6,c.V0,___v0_pre_srl_4);
    uint ___v0_pre_andi_5 = c.V0;
    c.V0 &= 1;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,1,c.V0,___v0_pre_andi_5);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_34;
    c.V0 = ps.ReadU16((0x0000001Au + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x0000001Au + c.S1,c.V0);
    c.A0 = ps.ReadU16((0x00000040u + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4,0x00000040u + c.S1,c.A0);
    c.V1 = ps.ReadU32((0x0000003Cu + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x0000003Cu + c.S1,c.V1);
    uint ___v0_pre_addu_4 = c.V0;
    uint ___a0_pre_addu = c.A0;
    c.V0 = ___v0_pre_addu_4 + ___a0_pre_addu;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,4,c.V0,___v0_pre_addu_4,___a0_pre_addu);
    uint ___v1_pre_addiu_4 = c.V1;
    c.V1 = ___v1_pre_addiu_4 - 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,-1,c.V1,___v1_pre_addiu_4);
    ps.WriteU16((0x0000001Au + c.S1), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,0x0000001Au + c.S1,c.V0);
    ps.WriteU32((0x0000003Cu + c.S1), c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3,0x0000003Cu + c.S1,c.V1);
    // FP = 1 records that this ramp still has frames left; it feeds the end-of-record test.
    if (((int)c.V1) <= 0) goto L__Crash_Bandicoot_3_Warped_L_30;
    c.FP = 1/*0x1*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(30,c.FP);
    goto L__Crash_Bandicoot_3_Warped_L_31;
L__Crash_Bandicoot_3_Warped_L_30:
    c.V0 = ps.ReadU32(c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S1,c.V0);
    c.V1 = 4294967231/*0xffffffbf*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3,c.V1);
    uint ___v0_pre_and_7 = c.V0;
    uint ___v1_pre_and_6 = c.V1;
    c.V0 = ___v0_pre_and_7 & ___v1_pre_and_6;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2,2,3,c.V0,___v0_pre_and_7,___v1_pre_and_6);
    ps.WriteU32(c.S1, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S1,c.V0);
L__Crash_Bandicoot_3_Warped_L_31:
    c.V0 = ps.ReadU32((0x00000054u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000054u + c.SP,c.V0);
    uint ___v0_pre_ori_20 = c.V0;
    c.V0 = c.V0 | 3;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(2,2,3,c.V0,___v0_pre_ori_20);
    ps.WriteU32((0x00000054u + c.SP), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000054u + c.SP,c.V0);
    // When the byte at +0x120 of the object at S1+8 is 6 or 7 (unsigned test of byte − 6 < 2), the
    // ramp value is clamped and used directly. Any other value goes through func_8003328C.
    c.V0 = ps.ReadU32((0x00000008u + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000008u + c.S1,c.V0);
    c.V0 = ps.ReadU8((0x00000120u + c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    uint ___v0_pre_addiu_17 = c.V0;
    c.V0 = c.V0 - 6;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,-6,c.V0,___v0_pre_addiu_17);
    uint ___v0_pre_sltiu_5 = c.V0;
    c.V0 = (uint)((c.V0) < (2u) ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2,2,2,c.V0,___v0_pre_sltiu_5);
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,17,c.A0);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_33;
    c.A0 = (uint)(short)ps.ReadU16((0x0000001Au + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4,0x0000001Au + c.S1,c.A0);
    c.V1 = ps.ReadU16((0x0000001Au + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3,0x0000001Au + c.S1,c.V1);
    uint ___a0_pre_slti = c.A0;
    // The clamp limits the ramp value to 0..16383: 20000 becomes 16383, −5 becomes 0 and 900 stays
    // 900.
    c.V0 = (uint)(((int)c.A0) < (int)(16383/*0x3fff*/) ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2,4,16383,c.V0,___a0_pre_slti);
    uint ___v0_pre_beq_4 = c.V0;
    c.V0 = 16383/*0x3fff*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
    if (___v0_pre_beq_4 == 0u) goto L__Crash_Bandicoot_3_Warped_L_32;
    c.V0 = c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(2,3,c.V0);
    if (((int)c.A0) >= 0) goto L__Crash_Bandicoot_3_Warped_L_32;
    c.V0 = 0/*0x0*/;
    if (Pgxp.CpuTracking) PgxpCpu.Move(2,0,c.V0);
L__Crash_Bandicoot_3_Warped_L_32:
    ps.WriteU16((0x0000005Au + c.SP), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,0x0000005Au + c.SP,c.V0);
    ps.WriteU16((0x00000058u + c.SP), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,0x00000058u + c.SP,c.V0);
    goto L__Crash_Bandicoot_3_Warped_L_34;
L__Crash_Bandicoot_3_Warped_L_33:
    c.A2 = (uint)(short)ps.ReadU16((0x0000001Au + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(6,0x0000001Au + c.S1,c.A2);
    c.A1 = c.S7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5,23,c.A1);
    c.RA = 2147698996/*0x80034934*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    // func_8003328C gets the record, S7 (S1+0x20) and the ramp value. The left/right read and
    // write pairs then copy 4 bytes from its returned address to SP+0x58..0x5B, whether or not
    // that address is aligned.
    func_8003328C(c, m);
    c.A3 = ps.ReadWordLeft(c.A3, 0x00000003u + c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
    c.A3 = ps.ReadWordRight(c.A3, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
    ps.WriteWordLeft((0x0000005Bu + c.SP), c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(0x0000005Bu + c.SP,c.A3);
    ps.WriteWordRight((0x00000058u + c.SP), c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(0x00000058u + c.SP,c.A3);
L__Crash_Bandicoot_3_Warped_L_34:
    c.V0 = ps.ReadU8(c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    uint ___v0_pre_srl_5 = c.V0;
    c.V0 >>= 7;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(2,2,7,c.V0,___v0_pre_srl_5);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_38;
    c.V0 = ps.ReadU16((0x0000001Eu + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x0000001Eu + c.S1,c.V0);
    c.A0 = ps.ReadU16((0x00000048u + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4,0x00000048u + c.S1,c.A0);
    c.V1 = ps.ReadU32((0x00000044u + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x00000044u + c.S1,c.V1);
    uint ___v0_pre_addu_5 = c.V0;
    uint ___a0_pre_addu_2 = c.A0;
    c.V0 = ___v0_pre_addu_5 + ___a0_pre_addu_2;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,4,c.V0,___v0_pre_addu_5,___a0_pre_addu_2);
    uint ___v1_pre_addiu_5 = c.V1;
    c.V1 = ___v1_pre_addiu_5 - 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,-1,c.V1,___v1_pre_addiu_5);
    ps.WriteU16((0x0000001Eu + c.S1), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,0x0000001Eu + c.S1,c.V0);
    ps.WriteU32((0x00000044u + c.S1), c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3,0x00000044u + c.S1,c.V1);
    if (((int)c.V1) <= 0) goto L__Crash_Bandicoot_3_Warped_L_35;
    c.FP = 1/*0x1*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(30,c.FP);
    goto L__Crash_Bandicoot_3_Warped_L_36;
L__Crash_Bandicoot_3_Warped_L_35:
    c.V0 = ps.ReadU32(c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S1,c.V0);
    c.V1 = 4294967167/*0xffffff7f*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3,c.V1);
    uint ___v0_pre_and_8 = c.V0;
    uint ___v1_pre_and_7 = c.V1;
    c.V0 = ___v0_pre_and_8 & ___v1_pre_and_7;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2,2,3,c.V0,___v0_pre_and_8,___v1_pre_and_7);
    ps.WriteU32(c.S1, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S1,c.V0);
L__Crash_Bandicoot_3_Warped_L_36:
    c.V0 = ps.ReadU32((0x00000054u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000054u + c.SP,c.V0);
    uint ___v0_pre_ori_33 = c.V0;
    c.V0 = c.V0 | 16;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(2,2,16,c.V0,___v0_pre_ori_33);
    ps.WriteU32((0x00000054u + c.SP), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000054u + c.SP,c.V0);
    c.V0 = 2147942400/*0x80070000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
    c.V1 = ps.ReadU16((0x0000001Eu + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3,0x0000001Eu + c.S1,c.V1);
    // The ramp value (zero-extended) is multiplied as a signed 32-bit number by the word at
    // 0x800690B4. The low 32 bits are then divided by 4096. For example 8192 × 2048 = 16777216,
    // giving 4096.
    c.V0 = ps.ReadU32(c.V0 - 0x00006F4Cu);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0 - 0x00006F4Cu,c.V0);
    uint ___v1_pre_mult = c.V1;
    uint ___v0_pre_mult = c.V0;
    long ___mult_product = (long)(int)___v1_pre_mult * (long)(int)___v0_pre_mult;
    c.LO = (uint)(___mult_product);
    c.HI = (uint)(___mult_product >> 32);
    if (Pgxp.CpuTracking) PgxpCpu.Mult(3,2,c.HI,c.LO,___v1_pre_mult,___v0_pre_mult,true);
    c.V0 = c.LO;
    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2,c.V0,c.LO);
    // Adding 4095 to a negative product before the arithmetic shift makes the division round
    // toward zero. For example −1 becomes 0 instead of −1, and −4097 becomes −1.
    if (((int)c.V0) >= 0/*0x0*/) goto L__Crash_Bandicoot_3_Warped_L_37;
    uint ___v0_pre_addiu_22 = c.V0;
    c.V0 = c.V0 + 4095;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,4095,c.V0,___v0_pre_addiu_22);
L__Crash_Bandicoot_3_Warped_L_37:
    uint ___v0_pre_sra_3 = c.V0;
    c.V0 = (uint)(((int)c.V0) >> 12);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2,2,12,c.V0,___v0_pre_sra_3);
    ps.WriteU16((0x00000064u + c.SP), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,0x00000064u + c.SP,c.V0);
L__Crash_Bandicoot_3_Warped_L_38:
    c.V0 = ps.ReadU32(c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S1,c.V0);
    uint ___v0_pre_srl_6 = c.V0;
    c.V0 >>= 9;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(2,2,9,c.V0,___v0_pre_srl_6);
    uint ___v0_pre_andi_20 = c.V0;
    c.V0 &= 15;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,15,c.V0,___v0_pre_andi_20);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_39;
    c.V0 = ps.ReadU32((0x00000008u + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000008u + c.S1,c.V0);
    uint ___v0_pre_addiu_7 = c.V0;
    // A0 = object + 96 is computed before the null test and is used only when the pointer is
    // non-zero.
    c.A0 = c.V0 + 96u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4,2,96,c.A0,___v0_pre_addiu_7);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_39;
    uint ___sp_plus_144_2 = c.SP;
    c.A1 = c.SP + 144;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5,29,144,c.A1,___sp_plus_144_2);
    c.A3 = ps.ReadU32(0x00000060u + c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7,0x00000060u + c.V0,c.A3);
    c.T0 = ps.ReadU32((0x00000064u + c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(8,0x00000064u + c.V0,c.T0);
    c.T1 = ps.ReadU32((0x00000068u + c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(9,0x00000068u + c.V0,c.T1);
    // Three words from object+0x60..0x68 are copied into S1+0x2C..0x34. func_800202CC then runs
    // with that object area, the buffer at SP+0x90 and 1.
    ps.WriteU32((0x0000002Cu + c.S1), c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(7,0x0000002Cu + c.S1,c.A3);
    ps.WriteU32((0x00000030u + c.S1), c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(8,0x00000030u + c.S1,c.T0);
    ps.WriteU32((0x00000034u + c.S1), c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(9,0x00000034u + c.S1,c.T1);
    c.A2 = 1/*0x1*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6,c.A2);
    c.RA = 2147699228/*0x80034a1c*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_800202CC(c, m);
    // The three words at SP+0x90..0x98, the buffer passed in A1, are copied into S1+0x20..0x28.
    // That is the area S7 points to, so the following func_8003328C call sees the new values.
    c.A3 = ps.ReadU32(0x00000090u + c.SP);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7,0x00000090u + c.SP,c.A3);
    c.T0 = ps.ReadU32((0x00000094u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(8,0x00000094u + c.SP,c.T0);
    c.T1 = ps.ReadU32((0x00000098u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(9,0x00000098u + c.SP,c.T1);
    ps.WriteU32((0x00000020u + c.S1), c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(7,0x00000020u + c.S1,c.A3);
    ps.WriteU32((0x00000024u + c.S1), c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(8,0x00000024u + c.S1,c.T0);
    ps.WriteU32((0x00000028u + c.S1), c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(9,0x00000028u + c.S1,c.T1);
    c.V0 = ps.ReadU32((0x00000054u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000054u + c.SP,c.V0);
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,17,c.A0);
    uint ___v0_pre_ori_44 = c.V0;
    c.V0 = c.V0 | 3;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(2,2,3,c.V0,___v0_pre_ori_44);
    ps.WriteU32((0x00000054u + c.SP), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000054u + c.SP,c.V0);
    // The 4 bytes at SP+0x58 are rebuilt from the refreshed data, overriding whatever the bit-6
    // section wrote earlier in this pass.
    c.A2 = (uint)(short)ps.ReadU16((0x0000001Au + c.S1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(6,0x0000001Au + c.S1,c.A2);
    c.A1 = c.S7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5,23,c.A1);
    c.RA = 2147699280/*0x80034a50*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_8003328C(c, m);
    c.A3 = ps.ReadWordLeft(c.A3, 0x00000003u + c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
    c.A3 = ps.ReadWordRight(c.A3, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
    ps.WriteWordLeft((0x0000005Bu + c.SP), c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(0x0000005Bu + c.SP,c.A3);
    ps.WriteWordRight((0x00000058u + c.SP), c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(0x00000058u + c.SP,c.A3);
L__Crash_Bandicoot_3_Warped_L_39:
    c.V0 = ps.ReadU32((0x00000054u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000054u + c.SP,c.V0);
    uint ___v0_pre_beq_5 = c.V0;
    uint ___s2_pre_sllv_5 = c.S2;
    uint ___s3_pre_sllv_5 = c.S3;
    c.V0 = ___s3_pre_sllv_5 << ((int)___s2_pre_sllv_5 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2,19,(int)___s2_pre_sllv_5 & 31,c.V0,___s3_pre_sllv_5);
    if (___v0_pre_beq_5 == 0u) goto L__Crash_Bandicoot_3_Warped_L_40;
    ps.WriteU32((0x00000050u + c.SP), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000050u + c.SP,c.V0);
    uint ___sp_plus_80_3 = c.SP;
    c.A0 = c.SP + 80;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,80,c.A0,___sp_plus_80_3);
    c.RA = 2147699328/*0x80034a80*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    SpuSetVoiceAttr_main(c, m);
    if (c.RA != 2147699328u) return;
L__Crash_Bandicoot_3_Warped_L_40:
    c.V1 = ps.ReadU32(c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S1,c.V1);
    uint ___v1_pre_andi = c.V1;
    c.V0 = c.V1 & 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2,3,1,c.V0,___v1_pre_andi);
    if (c.V0 != 0u) goto L__Crash_Bandicoot_3_Warped_L_41;
    uint ___v1_pre_srl_4 = c.V1;
    c.V0 = c.V1 >> 1;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(2,3,1,c.V0,___v1_pre_srl_4);
    if (c.FP != 0u) goto L__Crash_Bandicoot_3_Warped_L_42;
    uint ___v0_pre_andi_35 = c.V0;
    c.V0 &= 1;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,1,c.V0,___v0_pre_andi_35);
    if (c.V0 == 0u) goto L__Crash_Bandicoot_3_Warped_L_42;
L__Crash_Bandicoot_3_Warped_L_41:
    c.A0 = c.S4;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4,20,c.A0);
    c.RA = 2147699376/*0x80034ab0*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
    func_800342B8(c, m);
L__Crash_Bandicoot_3_Warped_L_42:
    uint ___s5_pre_addiu = c.S5;
    c.S5 += 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(21,21,1,c.S5,___s5_pre_addiu);
    uint ___s2_pre_addiu = c.S2;
    c.S2 += 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(18,18,1,c.S2,___s2_pre_addiu);
    uint ___s1_pre_addiu = c.S1;
    c.S1 += 80u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17,17,80,c.S1,___s1_pre_addiu);
    uint ___s7_pre_addiu = c.S7;
    c.S7 += 80u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(23,23,80,c.S7,___s7_pre_addiu);
    uint ___s6_pre_addiu = c.S6;
    c.S6 += 80u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(22,22,80,c.S6,___s6_pre_addiu);
    uint ___s2_pre_slti_2 = c.S2;
    c.V0 = (uint)(((int)c.S2) < (int)(24/*0x18*/) ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2,18,24,c.V0,___s2_pre_slti_2);
    uint ___s4_pre_addiu_5 = c.S4;
    c.S4 += 80u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(20,20,80,c.S4,___s4_pre_addiu_5);
    if (c.V0 != 0u) goto L__Crash_Bandicoot_3_Warped_L_12;
L__Crash_Bandicoot_3_Warped_L_43:
    c.RA = ps.ReadU32((0x000000F4u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31,0x000000F4u + c.SP,c.RA);
    c.FP = ps.ReadU32((0x000000F0u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(30,0x000000F0u + c.SP,c.FP);
    c.S7 = ps.ReadU32((0x000000ECu + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23,0x000000ECu + c.SP,c.S7);
    c.S6 = ps.ReadU32((0x000000E8u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22,0x000000E8u + c.SP,c.S6);
    c.S5 = ps.ReadU32((0x000000E4u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21,0x000000E4u + c.SP,c.S5);
    c.S4 = ps.ReadU32((0x000000E0u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20,0x000000E0u + c.SP,c.S4);
    c.S3 = ps.ReadU32((0x000000DCu + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19,0x000000DCu + c.SP,c.S3);
    c.S2 = ps.ReadU32((0x000000D8u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18,0x000000D8u + c.SP,c.S2);
    c.S1 = ps.ReadU32((0x000000D4u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17,0x000000D4u + c.SP,c.S1);
    c.S0 = ps.ReadU32((0x000000D0u + c.SP));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16,0x000000D0u + c.SP,c.S0);
    ___sp_before = c.SP;
    c.SP += 248;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,248,c.SP,___sp_before);
} // End of func_80034310
} // End of class
