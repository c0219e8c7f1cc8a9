using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Stores the low byte of A2 at offset 4 of the voice's 16-byte entry in the shared table,
        /// then returns it zero-extended from a fresh read of the table. The result is therefore
        /// what memory now holds, in the range 0..255, or -1 if setup failed. The table pointer is
        /// re-read after the store instead of being reused.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80059B8C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // func_80059B8C()
            uint _before = c.SP; c.SP += 0xFFFFFFE0; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)(PGXPReg.sp), (int)(PGXPReg.sp), unchecked((short)0xFFE0), ((uint)(int)c.SP), _before);  /* addiu sp, sp, -0x20 */
            // S1 is callee-saved. It is spilled before being reused to carry the byte value (from
            // A2) across the _SsVmVSetUp call, which may change argument registers.
            mem.WriteU32(c.SP + 0x00000014, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)(PGXPReg.s1), c.SP + 0x00000014, (uint)(int)c.S1);  /* sw s1, 0x0014(sp) */
            { var __v = c.A2; c.S1 = __v; if (Pgxp.CpuTracking) PgxpCpu.Move((int)(PGXPReg.s1), (int)(PGXPReg.a2), ((uint)(int)c.S1)); }  /* addu s1, a2, zero */
            { var __prev = c.A0; c.A0 = c.A0 << 0x00000010; if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PGXPReg.a0), (int)(PGXPReg.a0), (int)(0x00000010), ((uint)(int)c.A0), __prev); }  /* sll a0, a0, 16 */
            { var __prev = c.A1; c.A1 = c.A1 << 0x00000010; if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PGXPReg.a1), (int)(PGXPReg.a1), (int)(0x00000010), ((uint)(int)c.A1), __prev); }  /* sll a1, a1, 16 */
            // S0 is spilled here because it will hold the voice index after the call. The shift
            // left by 16 followed by an arithmetic right shift truncates A1 to a signed 16-bit
            // value, so 0x0001FFFF becomes -1.
            mem.WriteU32(c.SP + 0x00000010, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)(PGXPReg.s0), c.SP + 0x00000010, (uint)(int)c.S0);  /* sw s0, 0x0010(sp) */
            { var __prev = c.A1; c.S0 = (uint)((int)c.A1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)(PGXPReg.s0), (int)(PGXPReg.a1), (int)(0x00000010), ((uint)(int)c.S0), __prev); }  /* sra s0, a1, 16 */
            { var __prev = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)(PGXPReg.a0), (int)(PGXPReg.a0), (int)(0x00000010), ((uint)(int)c.A0), __prev); }  /* sra a0, a0, 16 */
            // RA must be saved before the jal overwrites it. The epilogue restores RA, S1 and S0
            // from the same slots before SP is released.
            mem.WriteU32(c.SP + 0x00000018, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)(PGXPReg.ra), c.SP + 0x00000018, (uint)(int)c.RA);  /* sw ra, 0x0018(sp) */
            { var __v = c.S0; c.A1 = __v; if (Pgxp.CpuTracking) PgxpCpu.Move((int)(PGXPReg.a1), (int)(PGXPReg.s0), ((uint)(int)c.A1)); }  /* addu a1, s0, zero */
            // RA is set to the address just after the call so that the stack save and restore keep
            // the caller's return address exact. A1 holds the sign-extended voice index, and A0
            // holds the sign-extended 16-bit first argument.
            c.RA = 0x80059BB8; if (Pgxp.CpuTracking) PgxpCpu.Const((int)(PGXPReg.ra), c.RA); _SsVmVSetUp(c, m);  /* jal _SsVmVSetUp */
            // A nonzero return from _SsVmVSetUp is a failure. In that case the table is not
            // touched and the caller gets -1 (0xFFFFFFFF).
            if (c.V0 != 0)  /* bne v0, zero, epilogue */
            {
                // This is the failure result. Both branches load -1 because the delay slot
                // executes whichever way the branch goes.
                c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const((int)(PGXPReg.v0), c.V0);  /* addiu v0, zero, -0x1 */
            }
            else
            {
                // This -1 looks dead, since every path that follows overwrites v0 with the byte
                // read back. It is kept because it mirrors the branch delay slot, which runs on
                // both paths.
                c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const((int)(PGXPReg.v0), c.V0);  /* addiu v0, zero, -0x1 */
                { c.V0 = 0x80010000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)(PGXPReg.v0), c.V0); }  /* lui v0, 0x8001 */
                { var __addr = c.V0 - 0x0000179Cu; c.V0 = mem.ReadU32(__addr); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PGXPReg.v0), __addr, ((uint)(int)c.V0)); }  /* lw v0, -0x179C(v0) */
                { var __prev = c.S0; c.V1 = c.S0 << 0x00000004; if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PGXPReg.v1), (int)(PGXPReg.s0), (int)(0x00000004), ((uint)(int)c.V1), __prev); }  /* sll v1, s0, 4 */
                { var __a = c.V1; var __b = c.V0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add((int)(PGXPReg.v0), (int)(PGXPReg.v1), (int)(PGXPReg.v0), ((uint)(int)c.V0), __a, __b); }  /* addu v0, v1, v0 */
                // The entry address is the table base loaded from 0x8001_0000 - 0x179C =
                // 0x8000E864 plus the voice index times 16, so each voice owns a 16-byte entry and
                // this byte sits at offset 4. Example: voice 3 with base B writes to B + 0x30 + 4
                // = B + 0x34.
                mem.WriteU8(c.V0 + 0x00000004, (byte)c.S1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x00000004, c.S1);  /* sb s1, 4(v0) */
                { c.V0 = 0x80010000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)(PGXPReg.v0), c.V0); }  /* lui v0, 0x8001 */
                { var __addr = c.V0 - 0x0000179Cu; c.V0 = mem.ReadU32(__addr); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PGXPReg.v0), __addr, ((uint)(int)c.V0)); }  /* lw v0, -0x179C(v0) */
                { var __a = c.V1; var __b = c.V0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add((int)(PGXPReg.v1), (int)(PGXPReg.v1), (int)(PGXPReg.v0), ((uint)(int)c.V1), __a, __b); }  /* addu v1, v1, v0 */
                { var __addr = c.V1 + 0x00000004; c.V0 = mem.ReadU8(__addr); if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)(PGXPReg.v0)); }  /* lbu v0, 4(v1) */
            }
            { var __addr = c.SP + 0x00000018; c.RA = mem.ReadU32(__addr); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PGXPReg.ra), __addr, ((uint)(int)c.RA)); }  /* lw ra, 0x0018(sp) */
            { var __addr = c.SP + 0x00000014; c.S1 = mem.ReadU32(__addr); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PGXPReg.s1), __addr, ((uint)(int)c.S1)); }  /* lw s1, 0x0014(sp) */
            { var __addr = c.SP + 0x00000010; c.S0 = mem.ReadU32(__addr); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PGXPReg.s0), __addr, ((uint)(int)c.S0)); }  /* lw s0, 0x0010(sp) */
            { var __prev = c.SP; c.SP += 0x00000020; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)(PGXPReg.sp), (int)(PGXPReg.sp), (short)0x20, ((uint)(int)c.SP), __prev); }  /* jr ra; addiu sp, sp, 0x20 */
        }

        /// <summary>
        /// Returns the byte at offset 4 of the voice's 16-byte table entry, zero-extended to
        /// 0..255, or -1 if _SsVmVSetUp reports failure. Unlike the routine above, it writes no
        /// table data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80059C00(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // func_80059C00()
            uint _before = c.SP; c.SP += 0xFFFFFFE8; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)(PGXPReg.sp), (int)(PGXPReg.sp), unchecked((short)0xFFE8), ((uint)(int)c.SP), _before);  /* addiu sp, sp, -0x18 */
            { var __prev = c.A0; c.A0 = c.A0 << 0x00000010; if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PGXPReg.a0), (int)(PGXPReg.a0), (int)(0x00000010), ((uint)(int)c.A0), __prev); }  /* sll a0, a0, 16 */
            { var __prev = c.A1; c.A1 = c.A1 << 0x00000010; if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PGXPReg.a1), (int)(PGXPReg.a1), (int)(0x00000010), ((uint)(int)c.A1), __prev); }  /* sll a1, a1, 16 */
            // Only S0 and RA need saving, because no value other than the voice index has to
            // survive the call. The frame is 0x18 bytes.
            mem.WriteU32(c.SP + 0x00000010, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)(PGXPReg.s0), c.SP + 0x00000010, (uint)(int)c.S0);  /* sw s0, 0x0010(sp) */
            { var __prev = c.A1; c.S0 = (uint)((int)c.A1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)(PGXPReg.s0), (int)(PGXPReg.a1), (int)(0x00000010), ((uint)(int)c.S0), __prev); }  /* sra s0, a1, 16 */
            { var __prev = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)(PGXPReg.a0), (int)(PGXPReg.a0), (int)(0x00000010), ((uint)(int)c.A0), __prev); }  /* sra a0, a0, 16 */
            mem.WriteU32(c.SP + 0x00000014, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)(PGXPReg.ra), c.SP + 0x00000014, (uint)(int)c.RA);  /* sw ra, 0x0014(sp) */
            { var __v = c.S0; c.A1 = __v; if (Pgxp.CpuTracking) PgxpCpu.Move((int)(PGXPReg.a1), (int)(PGXPReg.s0), ((uint)(int)c.A1)); }  /* addu a1, s0, zero */
            // A0 and A1 are sign-extended 16-bit values, as in the routine above, and A1 equals
            // the voice index kept in S0.
            c.RA = 0x80059C24; if (Pgxp.CpuTracking) PgxpCpu.Const((int)(PGXPReg.ra), c.RA); _SsVmVSetUp(c, m);  /* jal _SsVmVSetUp */
            if (c.V0 != 0)  /* bne v0, zero, epilogue */
            {
                c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const((int)(PGXPReg.v0), c.V0);  /* addiu v0, zero, -0x1 */
            }
            else
            {
                // This runs on both paths as the delay slot. On success the byte load overwrites
                // it.
                c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const((int)(PGXPReg.v0), c.V0);  /* addiu v0, zero, -0x1 */
                { c.V1 = 0x80010000; if (Pgxp.CpuTracking) PgxpCpu.Lui((int)(PGXPReg.v1), c.V1); }  /* lui v1, 0x8001 */
                { var __addr = c.V1 - 0x0000179Cu; c.V1 = mem.ReadU32(__addr); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PGXPReg.v1), __addr, ((uint)(int)c.V1)); }  /* lw v1, -0x179C(v1) */
                { var __prev = c.S0; c.V0 = c.S0 << 0x00000004; if (Pgxp.CpuTracking) PgxpCpu.Sll((int)(PGXPReg.v0), (int)(PGXPReg.s0), (int)(0x00000004), ((uint)(int)c.V0), __prev); }  /* sll v0, s0, 4 */
                { var __a = c.V0; var __b = c.V1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add((int)(PGXPReg.v0), (int)(PGXPReg.v0), (int)(PGXPReg.v1), ((uint)(int)c.V0), __a, __b); }  /* addu v0, v0, v1 */
                { var __addr = c.V0 + 0x00000004; c.V0 = mem.ReadU8(__addr); if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)(PGXPReg.v0)); }  /* lbu v0, 4(v0) */
            }
            { var __addr = c.SP + 0x00000014; c.RA = mem.ReadU32(__addr); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PGXPReg.ra), __addr, ((uint)(int)c.RA)); }  /* lw ra, 0x0014(sp) */
            { var __addr = c.SP + 0x00000010; c.S0 = mem.ReadU32(__addr); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)(PGXPReg.s0), __addr, ((uint)(int)c.S0)); }  /* lw s0, 0x0010(sp) */
            { var __prev = c.SP; c.SP += 0x00000018; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)(PGXPReg.sp), (int)(PGXPReg.sp), (short)0x18, ((uint)(int)c.SP), __prev); }  /* jr ra; addiu sp, sp, 0x18 */
        }
    }
}
