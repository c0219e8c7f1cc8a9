using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800374CC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint ___origSP = c.SP;
        // Reserve a 0x78-byte frame. Callee-saved registers go at 0x50..0x74, locals at
        // 0x18..0x4C, and 0x10..0x14 is outgoing argument space. Every SP-relative offset below
        // depends on this size, so changing it means shifting them all.
        c.SP = c.SP - 0x78u;
        // pgxp: addiu sp,sp,-120 (spyro address 0x800374cc)
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x78), c.SP, ___origSP);
        // Each S register is stored before it is reused, so the caller's values can be restored in
        // the epilogue. The order of these stores does not matter, but each slot must match its
        // load at exit.
        mem.WriteU32((c.SP + 0x58u), c.S2);
        // pgxp: sw s2,0x58(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x58u, c.S2);
        // The four register arguments are copied into S registers so they survive the calls below.
        // S2 is the object, S3 the waypoint list, S7 the arrival distance and S5 the speed limit,
        // going by how each is used later.
        c.S2 = c.A0;
        // pgxp: move s2, a0
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32((c.SP + 0x5Cu), c.S3);
        // pgxp: sw s3,0x5c(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x5Cu, c.S3);
        c.S3 = c.A1;
        // pgxp: move s3, a1
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        mem.WriteU32((c.SP + 0x6Cu), c.S7);
        // pgxp: sw s7,0x6c(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x6Cu, c.S7);
        c.S7 = c.A2;
        // pgxp: move s7, a2
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 6, c.S7);
        mem.WriteU32((c.SP + 0x64u), c.S5);
        // pgxp: sw s5,0x64(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x64u, c.S5);
        c.S5 = c.A3;
        // pgxp: move s5, a3
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
        mem.WriteU32((c.SP + 0x50u), c.S0);
        // pgxp: sw s0,0x50(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x50u, c.S0);
        // Each ___orig value captures an operand before the destination register is overwritten.
        // This lets the tracker receive the pre-operation inputs, and it matters when the
        // destination is also a source, as in "sll a1,a1,4".
        uint ___orig_799 = c.SP;
        // S0 points to a scratch block at SP+0x20. It is later filled as a three-word vector at
        // 0x20, 0x24 and 0x28.
        c.S0 = c.SP + 0x20u;
        // pgxp: addiu s0,sp,32
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)0x20), c.S0, ___orig_799);
        c.A0 = c.S0;
        // pgxp: move a0, s0
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        uint ___orig_800 = c.S2;
        c.A2 = c.S2 + 0xCu;
        // pgxp: addiu a2,s2,12
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 18, unchecked((short)0xC), c.A2, ___orig_800);
        // RA must be saved before the first call, because each call below overwrites it and the
        // epilogue reloads it from 0x74.
        mem.WriteU32((c.SP + 0x74u), c.RA);
        // pgxp: sw ra,0x74(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x74u, c.RA);
        mem.WriteU32((c.SP + 0x70u), c.FP);
        // pgxp: sw fp,0x70(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x70u, c.FP);
        mem.WriteU32((c.SP + 0x68u), c.S6);
        // pgxp: sw s6,0x68(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x68u, c.S6);
        mem.WriteU32((c.SP + 0x60u), c.S4);
        // pgxp: sw s4,0x60(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x60u, c.S4);
        mem.WriteU32((c.SP + 0x54u), c.S1);
        // pgxp: sw s1,0x54(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x54u, c.S1);
        // A byte load has no precise counterpart in the tracker, so the destination register is
        // invalidated instead of mirrored. The same applies to every lbu in this routine.
        c.A1 = mem.ReadU8((c.S3 + 0x1u));
        // pgxp: lbu a1,0x1(s3)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // The arguments beyond the fourth come from the caller's outgoing slots at its
        // SP+0x10..0x1C, which sit at 0x88..0x94 once the 0x78 frame is added. FP, S1, S6 and S4
        // receive the fifth through eighth arguments.
        c.FP = mem.ReadU32((c.SP + 0x88u));
        // pgxp: lw fp,0x88(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x88u, c.FP);
        c.S1 = mem.ReadU32((c.SP + 0x8Cu));
        // pgxp: lw s1,0x8c(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x8Cu, c.S1);
        c.S6 = mem.ReadU32((c.SP + 0x90u));
        // pgxp: lw s6,0x90(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x90u, c.S6);
        c.S4 = mem.ReadU32((c.SP + 0x94u));
        // pgxp: lw s4,0x94(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x94u, c.S4);
        uint ___orig_801 = c.A1;
        // The current waypoint index is the byte at S3+1, and each entry is 16 bytes starting at
        // S3+8. For example, index 3 gives an address of S3+0x38.
        c.A1 = c.A1 << 0x4;
        // pgxp: sll a1,a1,4
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 4, c.A1, ___orig_801);
        uint ___orig_802 = c.A1;
        c.A1 = c.A1 + 0x8u;
        // pgxp: addiu a1,a1,8
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x8, c.A1, ___orig_802);
        uint ___orig_803 = c.S3;
        uint ___orig_804 = c.A1;
        c.A1 = ___orig_803 + ___orig_804;
        // pgxp: addu a1,s3,a1
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 19, 5, c.A1, ___orig_803, ___orig_804);
        // RA is set to the address just after the call site, the same value a jal would leave,
        // because a callee may save or inspect it. Each later RA constant follows the same rule.
        c.RA = 0x80037538u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016D88(c, m);
        c.A0 = c.S0;
        // pgxp: move a0, s0
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 0x0u;
        // pgxp: move a1, zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // The bytes at SP+0x18, 0x19 and 0x1A form a three-byte group that is passed as A0 at the
        // SP+0x18 call. They must all be written before that call.
        mem.WriteU8((c.SP + 0x18u), (byte)0x0u);
        // pgxp: sb zero,0x18(sp)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x18u, 0x0u);
        c.RA = 0x80037548u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800167F8(c, m);
        c.A0 = c.V0;
        // pgxp: move a0, v0
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.A1 = mem.ReadU32((c.SP + 0x28u));
        // pgxp: lw a1,0x28(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x28u, c.A1);
        c.A2 = 0x0u;
        // pgxp: move a2, zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x80037558u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800160B0(c, m);
        c.A0 = c.S0;
        // pgxp: move a0, s0
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 0x0u;
        // pgxp: move a1, zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        mem.WriteU8((c.SP + 0x19u), (byte)(c.V0 & 0xFFu));
        // pgxp: sb v0,0x19(sp)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x19u, c.V0);
        c.RA = 0x80037568u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800167F8(c, m);
        uint ___orig_805 = c.V0;
        uint ___orig_806 = c.S7;
        // If the distance result is below S7, the stored angle byte 0x46 is used unchanged.
        // Otherwise the angle is turned toward the target.
        c.V0 = (((int)___orig_805 < (int)___orig_806) ? 1u : 0u);
        // pgxp: slt v0, v0, s7
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 23, c.V0, ___orig_805, ___orig_806);
        if (c.V0 != 0)
        {
        c.V0 = mem.ReadU8((c.S2 + 0x46u));
        // pgxp: lbu v0,0x46(s2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        mem.WriteU8((c.SP + 0x1Au), (byte)(c.V0 & 0xFFu));
        // pgxp: sb v0,0x1a(sp)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1Au, c.V0);
        } else
        {
        c.A0 = mem.ReadU32((c.SP + 0x20u));
        // pgxp: lw a0,0x20(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x20u, c.A0);
        c.A1 = mem.ReadU32((c.SP + 0x24u));
        // pgxp: lw a1,0x24(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x24u, c.A1);
        c.A2 = 0x0u;
        // pgxp: move a2, zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x80037590u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800160B0(c, m);
        c.A1 = mem.ReadU8((c.S2 + 0x46u));
        // pgxp: lbu a1,0x46(s2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        ___orig_805 = c.V0;
        uint ___orig_808 = c.A1;
        // The difference between the target angle and the current angle is taken in one-byte units
        // and wrapped into the range -127..128. For example, 10-250 masks to 16, giving +16;
        // 250-10 is 240, which becomes 240-256 = -16.
        c.V0 = ___orig_805 - ___orig_808;
        // pgxp: subu v0, v0, a1
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, ___orig_805, ___orig_808);
        uint ___orig_809 = c.V0;
        c.V1 = c.V0 & 255u;
        // pgxp: andi v1,v0,0xff
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, unchecked((ushort)255), c.V1, ___orig_809);
        uint ___orig_810 = c.V1;
        // The comparison is signed, but V1 is already limited to 0..255, so only values of 129 and
        // above are shifted down by 256.
        c.V0 = (((int)___orig_810 < 129) ? 1u : 0u);
        // pgxp: slti v0,v1,129
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)129), c.V0, ___orig_810);
        if (c.V0 == 0)
        {
        uint ___orig_811 = c.V1;
        c.V1 = c.V1 - 0x100u;
        // pgxp: addiu v1,v1,-256
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-((short)0x100)), c.V1, ___orig_811);
        }
        // This takes the absolute value of the wrapped difference for the S6 test. V1 keeps its
        // sign for the clamp that follows.
        if ((int)c.V1 >= 0)
        {
        c.V0 = c.V1;
        // pgxp: move v0, v1
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        } else
        {
        c.V0 = c.V1;
        // pgxp: move v0, v1
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        uint ___orig_812 = 0x0u;
        uint ___orig_813 = c.V0;
        c.V0 = ___orig_812 - ___orig_813;
        // pgxp: subu v0, zero, v0
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, ___orig_812, ___orig_813);
        }
        uint ___orig_814 = c.S6;
        uint ___orig_815 = c.V0;
        c.V0 = (((int)___orig_814 < (int)___orig_815) ? 1u : 0u);
        // pgxp: slt v0, s6, v0
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 2, c.V0, ___orig_814, ___orig_815);
        // When the turn needed is larger than S6, the speed S5 is set to zero, so the object only
        // rotates on this frame. Both branches compute -S1 for the clamp.
        if (c.V0 == 0)
        {
        uint ___orig_816 = 0x0u;
        uint ___orig_817 = c.S1;
        c.A0 = ___orig_816 - ___orig_817;
        // pgxp: subu a0, zero, s1
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 17, c.A0, ___orig_816, ___orig_817);
        } else
        {
        uint ___orig_818 = 0x0u;
        uint ___orig_819 = c.S1;
        c.A0 = ___orig_818 - ___orig_819;
        // pgxp: subu a0, zero, s1
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 17, c.A0, ___orig_818, ___orig_819);
        c.S5 = 0x0u;
        // pgxp: move s5, zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        }
        uint ___orig_820 = c.V1;
        uint ___orig_821 = c.A0;
        // The signed step is clamped to the range [-S1, S1]. If S1 is 0x10 and the step is -40, it
        // becomes -16. If the step is +5, it stays +5.
        c.V0 = (((int)___orig_820 < (int)___orig_821) ? 1u : 0u);
        // pgxp: slt v0, v1, a0
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, ___orig_820, ___orig_821);
        if (c.V0 == 0)
        {
        uint ___orig_822 = c.S1;
        uint ___orig_823 = c.V1;
        c.V0 = (((int)___orig_822 < (int)___orig_823) ? 1u : 0u);
        // pgxp: slt v0, s1, v1
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 3, c.V0, ___orig_822, ___orig_823);
        } else
        {
        uint ___orig_824 = c.S1;
        uint ___orig_825 = c.V1;
        c.V0 = (((int)___orig_824 < (int)___orig_825) ? 1u : 0u);
        // pgxp: slt v0, s1, v1
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 3, c.V0, ___orig_824, ___orig_825);
        c.V1 = c.A0;
        // pgxp: move v1, a0
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        uint ___orig_826 = c.S1;
        uint ___orig_827 = c.V1;
        c.V0 = (((int)___orig_826 < (int)___orig_827) ? 1u : 0u);
        // pgxp: slt v0, s1, v1
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 3, c.V0, ___orig_826, ___orig_827);
        }
        // The new angle is the old byte plus the clamped step, truncated to a byte when stored, so
        // 250 plus 16 wraps to 10.
        if (c.V0 == 0)
        {
        uint ___orig_828 = c.A1;
        uint ___orig_829 = c.V1;
        c.V0 = ___orig_828 + ___orig_829;
        // pgxp: addu v0, a1, v1
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, ___orig_828, ___orig_829);
        } else
        {
        uint ___orig_830 = c.A1;
        uint ___orig_831 = c.V1;
        c.V0 = ___orig_830 + ___orig_831;
        // pgxp: addu v0, a1, v1
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, ___orig_830, ___orig_831);
        c.V1 = c.S1;
        // pgxp: move v1, s1
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
        uint ___orig_832 = c.A1;
        uint ___orig_833 = c.V1;
        c.V0 = ___orig_832 + ___orig_833;
        // pgxp: addu v0, a1, v1
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, ___orig_832, ___orig_833);
        }
        // The new angle is written both to the local angle triple and back to the object's byte
        // 0x46, so the turn persists across calls.
        mem.WriteU8((c.SP + 0x1Au), (byte)(c.V0 & 0xFFu));
        // pgxp: sb v0,0x1a(sp)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1Au, c.V0);
        mem.WriteU8((c.S2 + 0x46u), (byte)(c.V0 & 0xFFu));
        // pgxp: sb v0,0x46(s2)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x46u, c.V0);
        }
        uint ___orig_834 = c.SP;
        c.S1 = c.SP + 0x20u;
        // pgxp: addiu s1,sp,32
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)0x20), c.S1, ___orig_834);
        c.A0 = c.S1;
        // pgxp: move a0, s1
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0x1u;
        // pgxp: li a1, 0x1
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80037608u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800167F8(c, m);
        c.V1 = c.V0;
        // pgxp: move v1, v0
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        uint ___orig_835 = c.V1;
        uint ___orig_836 = c.S5;
        // S5 is lowered to the distance result when that result is smaller, so the object never
        // moves further than the remaining distance in one step.
        c.V0 = (((int)___orig_835 < (int)___orig_836) ? 1u : 0u);
        // pgxp: slt v0, v1, s5
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 21, c.V0, ___orig_835, ___orig_836);
        if (c.V0 == 0)
        {
        uint ___orig_837 = c.SP;
        c.A0 = c.SP + 0x18u;
        // pgxp: addiu a0,sp,24
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x18), c.A0, ___orig_837);
        } else
        {
        uint ___orig_838 = c.SP;
        c.A0 = c.SP + 0x18u;
        // pgxp: addiu a0,sp,24
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x18), c.A0, ___orig_838);
        c.S5 = c.V1;
        // pgxp: move s5, v1
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 3, c.S5);
        }
        uint ___orig_839 = c.SP;
        c.S0 = c.SP + 0x30u;
        // pgxp: addiu s0,sp,48
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)0x30), c.S0, ___orig_839);
        c.A1 = c.S0;
        // pgxp: move a1, s0
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.A2 = 0x0u;
        // pgxp: move a2, zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x8003762Cu;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016328(c, m);
        c.A0 = c.S0;
        // pgxp: move a0, s0
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S1;
        // pgxp: move a1, s1
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = c.S1;
        // pgxp: move a2, s1
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        // The vector at SP+0x20 is set to (S5, 0, 0) before the SP+0x30 call. The call at
        // 0x80016644 reads S0 and writes into S1, so these three stores must happen first.
        mem.WriteU32((c.SP + 0x20u), c.S5);
        // pgxp: sw s5,0x20(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x20u, c.S5);
        mem.WriteU32((c.SP + 0x24u), 0x0u);
        // pgxp: sw zero,0x24(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x24u, 0x0u);
        mem.WriteU32((c.SP + 0x28u), 0x0u);
        // pgxp: sw zero,0x28(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x28u, 0x0u);
        c.RA = 0x80037648u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016644(c, m);
        // When S4 is zero, the final call transforms SP+0x20 directly with the object's position
        // at S2+0xC. When S4 is nonzero, S4 is updated through the intermediate calls and then
        // passed as the third argument.
        if (c.S4 == 0)
        {
        c.A0 = c.S4;
        // pgxp: move a0, s4
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
        c.A0 = c.S1;
        // pgxp: move a0, s1
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        uint ___orig_856 = c.S2;
        c.A1 = c.S2 + 0xCu;
        // pgxp: addiu a1,s2,12
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (short)0xC, c.A1, ___orig_856);
        c.A2 = c.A0;
        // pgxp: move a2, a0
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        } else
        {
        c.A0 = c.S4;
        // pgxp: move a0, s4
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
        c.A1 = c.S4;
        // pgxp: move a1, s4
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = c.S1;
        // pgxp: move a2, s1
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        c.RA = 0x8003765Cu;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016D54(c, m);
        c.A0 = c.S1;
        // pgxp: move a0, s1
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S4;
        // pgxp: move a1, s4
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.RA = 0x80037668u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        c.A0 = c.S1;
        // pgxp: move a0, s1
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0x2u;
        // pgxp: li a1, 0x2
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80037674u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CC4(c, m);
        c.A0 = c.S4;
        // pgxp: move a0, s4
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
        c.A1 = c.S4;
        // pgxp: move a1, s4
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = c.S1;
        // pgxp: move a2, s1
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        c.RA = 0x80037684u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016D88(c, m);
        c.A0 = c.S1;
        // pgxp: move a0, s1
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        uint ___orig_857 = c.S2;
        c.A1 = c.S2 + 0xCu;
        // pgxp: addiu a1,s2,12
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (short)0xC, c.A1, ___orig_857);
        c.A2 = c.S4;
        // pgxp: move a2, s4
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        }
        c.RA = 0x800376A8u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016D54(c, m);
        // This call is made only when the fifth argument FP is nonzero. Its fifth and sixth
        // arguments go in the outgoing slots SP+0x10 (the object) and SP+0x14 (zero), which is why
        // the frame reserves space there.
        if (c.FP == 0)
        {
        uint ___orig_840 = c.SP;
        c.A0 = c.SP + 0x20u;
        // pgxp: addiu a0,sp,32
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x20), c.A0, ___orig_840);
        } else
        {
        uint ___orig_858 = c.SP;
        c.A0 = c.SP + 0x20u;
        // pgxp: addiu a0,sp,32
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x20), c.A0, ___orig_858);
        c.A1 = c.FP;
        // pgxp: move a1, fp
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
        c.A2 = 0x0u;
        // pgxp: move a2, zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = 0x0u;
        // pgxp: move a3, zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        mem.WriteU32((c.SP + 0x10u), c.S2);
        // pgxp: sw s2,0x10(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10u, c.S2);
        mem.WriteU32((c.SP + 0x14u), 0x0u);
        // pgxp: sw zero,0x14(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0x0u);
        c.RA = 0x800376C8u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004B5D4(c, m);
        }
        uint ___orig_841 = c.SP;
        c.A0 = c.SP + 0x20u;
        // pgxp: addiu a0,sp,32
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x20), c.A0, ___orig_841);
        c.V0 = mem.ReadU32((c.SP + 0x28u));
        // pgxp: lw v0,0x28(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x28u, c.V0);
        c.A1 = 0x400u;
        // pgxp: li a1, 0x400
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        uint ___orig_842 = c.V0;
        // The word at SP+0x28 is raised by 0x400 before the call and then lowered again if the
        // call returns zero. If the call returns nonzero, that result replaces the word. Either
        // way, the raised value is never kept on its own.
        c.V0 = c.V0 + 0x400u;
        // pgxp: addiu v0, v0, 1024
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x400, c.V0, ___orig_842);
        mem.WriteU32((c.SP + 0x28u), c.V0);
        // pgxp: sw v0,0x28(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x28u, c.V0);
        c.RA = 0x800376E0u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004A7E4(c, m);
        c.V1 = c.V0;
        // pgxp: move v1, v0
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        if (c.V1 != 0)
        {
        mem.WriteU32((c.SP + 0x28u), c.V1);
        // pgxp: sw v1,0x28(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x28u, c.V1);
        } else
        {
        c.V0 = mem.ReadU32((c.SP + 0x28u));
        // pgxp: lw v0,0x28(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x28u, c.V0);
        uint ___orig_843 = c.V0;
        c.V0 = c.V0 - 0x400u;
        // pgxp: addiu v0, v0, -1024
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-((short)0x400)), c.V0, ___orig_843);
        mem.WriteU32((c.SP + 0x28u), c.V0);
        // pgxp: sw v0,0x28(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x28u, c.V0);
        }
        uint ___orig_844 = c.S2;
        // S1 is set to the object's position field at S2+0xC, and S0 to the local vector. The
        // position is combined with the offset vector before the two object calls.
        c.S1 = c.S2 + 0xCu;
        // pgxp: addiu s1,s2,12
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, (short)0xC, c.S1, ___orig_844);
        c.A0 = c.S1;
        // pgxp: move a0, s1
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        uint ___orig_845 = c.SP;
        c.S0 = c.SP + 0x20u;
        // pgxp: addiu s0,sp,32
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)0x20), c.S0, ___orig_845);
        c.A1 = c.S0;
        // pgxp: move a1, s0
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x80037718u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016CFC(c, m);
        c.A0 = c.S2;
        // pgxp: move a0, s2
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 0x80037720u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800505DC(c, m);
        c.A0 = c.S2;
        // pgxp: move a0, s2
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A1 = 0x2u;
        // pgxp: li a1, 0x2
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x8003772Cu;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004FBF0(c, m);
        // S4 becomes the return value. It stays 0 unless the waypoint is reached.
        c.S4 = 0x0u;
        // pgxp: move s4, zero
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        c.A0 = c.S0;
        // pgxp: move a0, s0
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // The waypoint address is recomputed from the index byte, because the calls above may have
        // changed S3's list, and A1 was overwritten.
        c.A1 = mem.ReadU8((c.S3 + 0x1u));
        // pgxp: lbu a1,0x1(s3)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.A2 = c.S1;
        // pgxp: move a2, s1
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        uint ___orig_846 = c.A1;
        c.A1 = c.A1 << 0x4;
        // pgxp: sll a1,a1,4
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 4, c.A1, ___orig_846);
        uint ___orig_847 = c.A1;
        c.A1 = c.A1 + 0x8u;
        // pgxp: addiu a1,a1,8
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x8, c.A1, ___orig_847);
        uint ___orig_848 = c.S3;
        uint ___orig_849 = c.A1;
        c.A1 = ___orig_848 + ___orig_849;
        // pgxp: addu a1,s3,a1
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 19, 5, c.A1, ___orig_848, ___orig_849);
        c.RA = 0x8003774Cu;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016D88(c, m);
        c.A0 = c.S0;
        // pgxp: move a0, s0
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 0x1u;
        // pgxp: li a1, 0x1
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80037758u;
        // pgxp: lui ra, 0x8003
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800167F8(c, m);
        uint ___orig_850 = c.V0;
        uint ___orig_851 = c.S7;
        c.V0 = (((int)___orig_850 < (int)___orig_851) ? 1u : 0u);
        // pgxp: slt v0, v0, s7
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 23, c.V0, ___orig_850, ___orig_851);
        // Reaching the waypoint means the distance result is below S7. In that case, byte 0x49 is
        // cleared and the index advances.
        if (c.V0 == 0)
        {
        c.V0 = c.S4;
        // pgxp: move v0, s4
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
        }
        else
        {
        c.V0 = c.S4;
        // pgxp: move v0, s4
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
        mem.WriteU8((c.S2 + 0x49u), (byte)0x0u);
        // pgxp: sb zero,0x49(s2)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x49u, 0x0u);
        c.V0 = mem.ReadU8((c.S3 + 0x1u));
        // pgxp: lbu v0,0x1(s3)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU8((c.S3 + 0x0u));
        // pgxp: lbu v1,0x0(s3)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint ___orig_852 = c.V0;
        // The index is incremented as a byte and wraps to 0 when it equals the count at S3+0. With
        // a count of 4, index 3 becomes 4 and then 0. With a count of 0, the index wraps only when
        // it goes from 255 to 0.
        c.V0 = c.V0 + 0x1u;
        // pgxp: addiu v0, v0, 1
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1, c.V0, ___orig_852);
        mem.WriteU8((c.S3 + 0x1u), (byte)(c.V0 & 0xFFu));
        // pgxp: sb v0,0x1(s3)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 0x1u, c.V0);
        uint ___orig_853 = c.V0;
        c.V0 = c.V0 & 255u;
        // pgxp: andi v0,v0,0xff
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, ___orig_853);
        if (c.V0 == c.V1)
        {
        mem.WriteU8((c.S3 + 0x1u), (byte)0x0u);
        // pgxp: sb zero,0x1(s3)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 0x1u, 0x0u);
        }
        c.V0 = mem.ReadU8((c.S3 + 0x1u));
        // pgxp: lbu v0,0x1(s3)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint ___orig_854 = c.V0;
        // The returned value is 0x100 plus the new index, so a reached waypoint always returns a
        // nonzero value, even for index 0. For example, index 2 returns 0x102.
        c.S4 = c.V0 + 0x100u;
        // pgxp: addiu s4, v0, 256
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)0x100), c.S4, ___orig_854);
        c.V0 = c.S4;
        // pgxp: move v0, s4
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
        }
        // The registers are restored from the same slots they were saved to, so the caller sees
        // its own S0..S7, FP and RA again. V0 carries the result.
        c.RA = mem.ReadU32((c.SP + 0x74u));
        // pgxp: lw ra,0x74(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x74u, c.RA);
        c.FP = mem.ReadU32((c.SP + 0x70u));
        // pgxp: lw fp,0x70(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x70u, c.FP);
        c.S7 = mem.ReadU32((c.SP + 0x6Cu));
        // pgxp: lw s7,0x6c(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x6Cu, c.S7);
        c.S6 = mem.ReadU32((c.SP + 0x68u));
        // pgxp: lw s6,0x68(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x68u, c.S6);
        c.S5 = mem.ReadU32((c.SP + 0x64u));
        // pgxp: lw s5,0x64(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x64u, c.S5);
        c.S4 = mem.ReadU32((c.SP + 0x60u));
        // pgxp: lw s4,0x60(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x60u, c.S4);
        c.S3 = mem.ReadU32((c.SP + 0x5Cu));
        // pgxp: lw s3,0x5c(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x5Cu, c.S3);
        c.S2 = mem.ReadU32((c.SP + 0x58u));
        // pgxp: lw s2,0x58(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x58u, c.S2);
        c.S1 = mem.ReadU32((c.SP + 0x54u));
        // pgxp: lw s1,0x54(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x54u, c.S1);
        c.S0 = mem.ReadU32((c.SP + 0x50u));
        // pgxp: lw s0,0x50(sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x50u, c.S0);
        uint ___orig_855 = c.SP;
        // The frame is released by exactly the amount reserved at entry, which leaves SP at its
        // original value on return.
        c.SP = c.SP + 0x78u;
        // pgxp: addiu sp,sp,120
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x78, c.SP, ___orig_855);
    }
}
