/*
 * Three guest routines pass arguments and results through the shared CpuContext registers and read
 * and write guest RAM through PSMemory. func_800377CC fills fixed byte, halfword and word fields
 * of the record at A0 with constant defaults. func_80037848 builds a three-word difference vector
 * on its stack from an indexed entry of A1 and three words of A0, calls func_800167F8 on it, and
 * signed-divides the result by A2. func_800378FC clamps a size byte in A1, then chains five helper
 * calls on the buffer at A2, using that byte, an indexed entry of A1 and the address A0+0xC. When
 * CpuTracking is on, register and memory changes are also reported to the Pgxp tracker, step by
 * step.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using Bios = RecompOne.Runtime.Bios;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        /// <summary>
        /// This routine builds no stack frame and calls nothing. It only needs A0 to point at a
        /// writable record of at least 0x58 bytes, since the highest store is the byte at 0x57. It
        /// leaves V0 = 0x7F, V1 = 0xFF and A1 = 0x20 in the context, where a caller can still see
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800377CC(CpuContext c, IMemory m) {
            // The IMemory argument is cast to PSMemory, so passing any other implementation throws
            // InvalidCastException.
            PSMemory memory = (PSMemory)m;
            // Each constant is loaded into a register once and reused: V1 = 0xFF is stored at
            // offsets 0x52, 0x43, 0x4A and 0x53, and A1 = 0x20 at 0x41 and 0x4B.
            c.V0 = unchecked((uint)(0X10));
            if (CpuTracking) Const(2, c.V0);
            c.V1 = unchecked((uint)(0XFF));
            if (CpuTracking) Const(3, c.V1);
            memory.WriteU8(c.A0 + unchecked((uint)(0X50)), unchecked((byte)(c.V0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X50)), c.V0);
            c.V0 = unchecked((uint)(0X4));
            if (CpuTracking) Const(2, c.V0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X47)), unchecked((byte)(c.V0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X47)), c.V0);
            c.V0 = unchecked((uint)(0X1));
            if (CpuTracking) Const(2, c.V0);
            c.A1 = unchecked((uint)(0X20));
            if (CpuTracking) Const(5, c.A1);
            memory.WriteU8(c.A0 + unchecked((uint)(0X3F)), unchecked((byte)(c.V0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X3F)), c.V0);
            // V0 is set to 0x7F here but not stored until offset 0x54 near the end. No step in
            // between writes V0, so assigning V0 anywhere in that stretch would change the byte
            // stored at 0x54.
            c.V0 = unchecked((uint)(0X7F));
            if (CpuTracking) Const(2, c.V0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X52)), unchecked((byte)(c.V1)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X52)), c.V1);
            memory.WriteU8(c.A0 + unchecked((uint)(0X48)), unchecked((byte)(0X0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X48)), 0X0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X49)), unchecked((byte)(0X0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X49)), 0X0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X3C)), unchecked((byte)(0X0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X3C)), 0X0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X3D)), unchecked((byte)(0X0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X3D)), 0X0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X3E)), unchecked((byte)(0X0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X3E)), 0X0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X40)), unchecked((byte)(0X0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X40)), 0X0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X41)), unchecked((byte)(c.A1)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X41)), c.A1);
            memory.WriteU8(c.A0 + unchecked((uint)(0X43)), unchecked((byte)(c.V1)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X43)), c.V1);
            memory.WriteU8(c.A0 + unchecked((uint)(0X4A)), unchecked((byte)(c.V1)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X4A)), c.V1);
            memory.WriteU8(c.A0 + unchecked((uint)(0X53)), unchecked((byte)(c.V1)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X53)), c.V1);
            // Word and halfword stores (0x18, 0x1C, 0x38, 0x4C) go through WriteU32/WriteU16 and
            // are reported with Sw/Sh, while the byte stores are reported with InvalidateMem.
            memory.WriteU32(c.A0 + unchecked((uint)(0X18)), unchecked((uint)(0X0)));
            if (CpuTracking) Sw(0, c.A0 + unchecked((uint)(0X18)), 0X0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X44)), unchecked((byte)(0X0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X44)), 0X0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X45)), unchecked((byte)(0X0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X45)), 0X0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X46)), unchecked((byte)(0X0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X46)), 0X0);
            memory.WriteU32(c.A0 + unchecked((uint)(0X1C)), unchecked((uint)(0X0)));
            if (CpuTracking) Sw(0, c.A0 + unchecked((uint)(0X1C)), 0X0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X57)), unchecked((byte)(0X0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X57)), 0X0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X54)), unchecked((byte)(c.V0)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X54)), c.V0);
            memory.WriteU16(c.A0 + unchecked((uint)(0X38)), unchecked((ushort)(0X0)));
            if (CpuTracking) Sh(0, c.A0 + unchecked((uint)(0X38)), 0X0);
            memory.WriteU8(c.A0 + unchecked((uint)(0X4B)), unchecked((byte)(c.A1)));
            if (CpuTracking) InvalidateMem(c.A0 + unchecked((uint)(0X4B)), c.A1);
            memory.WriteU32(c.A0 + unchecked((uint)(0X4C)), unchecked((uint)(0X0)));
            if (CpuTracking) Sw(0, c.A0 + unchecked((uint)(0X4C)), 0X0);
        }
        /// <summary>
        /// func_80037848 saves RA and S0 in a 0x28-byte frame and stores the three-word difference
        /// vector at SP+0x10..0x18. It calls func_800167F8 with A0 pointing at that vector and A1 =
        /// 1, then returns the signed quotient of the returned V0 divided by the caller's A2. The
        /// vector lives in this frame, so it is valid only until the routine returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80037848(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // The old SP is kept only so the tracker is given both the before and after values of
            // the frame allocation.
            uint _prev_sp = c.SP;
            c.SP = c.SP - unchecked((uint)(0X28));
            if (CpuTracking) Addi(29, 29, unchecked((short)(-40)), c.SP, _prev_sp);
            memory.WriteU32(c.SP + unchecked((uint)(0X24)), c.RA);
            if (CpuTracking) Sw(31, c.SP + unchecked((uint)(0X24)), c.RA);
            memory.WriteU32(c.SP + unchecked((uint)(0X20)), c.S0);
            if (CpuTracking) Sw(16, c.SP + unchecked((uint)(0X20)), c.S0);
            // The index byte at A1+1 selects a 16-byte entry at A1 + index*16, whose words at +8,
            // +0xC and +0x10 are used. For example, index 2 gives base A1+0x20, so the words read
            // are A1+0x28, A1+0x2C and A1+0x30. The byte is re-read before each component because
            // V0 is reused for the shifted offset.
            c.V0 = memory.ReadU8(c.A1 + unchecked((uint)(0X1)));
            if (CpuTracking) Invalidate(2);
            c.V1 = memory.ReadU32(c.A0 + unchecked((uint)(0XC)));
            if (CpuTracking) Lw(3, c.A0 + unchecked((uint)(0XC)), c.V1);
            {uint _dt = c.V0; uint _r = unchecked((uint)(_dt << 4)); if (CpuTracking) Sll(2, 2, 4, _r, c.V0); c.V0 = _r;}
            {uint _dt = c.A1; uint _dt2 = c.V0; uint _r = unchecked((uint)(_dt + _dt2)); if (CpuTracking) Add(2, 5, 2, _r, c.A1, c.V0); c.V0 = _r;}
            c.V0 = memory.ReadU32(c.V0 + unchecked((uint)(0X8)));
            if (CpuTracking) Lw(2, c.V0 + unchecked((uint)(0X8)), c.V0);
            {uint _dt = c.V0; uint _dt2 = c.V1; uint _r = unchecked((uint)(_dt - _dt2)); if (CpuTracking) Sub(2, 2, 3, _r, c.V0, c.V1); c.V0 = _r;}
            // The first component is entry word +8 minus the word at A0+0xC, with the subtraction
            // wrapping modulo 2^32.
            memory.WriteU32(c.SP + unchecked((uint)(0X10)), c.V0);
            if (CpuTracking) Sw(2, c.SP + unchecked((uint)(0X10)), c.V0);
            c.V0 = memory.ReadU8(c.A1 + unchecked((uint)(0X1)));
            if (CpuTracking) Invalidate(2);
            c.V1 = memory.ReadU32(c.A0 + unchecked((uint)(0X10)));
            if (CpuTracking) Lw(3, c.A0 + unchecked((uint)(0X10)), c.V1);
            {uint _dt = c.V0; uint _r = unchecked((uint)(_dt << 4)); if (CpuTracking) Sll(2, 2, 4, _r, c.V0); c.V0 = _r;}
            {uint _dt = c.A1; uint _dt2 = c.V0; uint _r = unchecked((uint)(_dt + _dt2)); if (CpuTracking) Add(2, 5, 2, _r, c.A1, c.V0); c.V0 = _r;}
            // The second component uses entry word +0xC against A0+0x10. A0 still holds the
            // caller's pointer here; it is only replaced by the vector address after the third
            // load, from A0+0x14.
            c.V0 = memory.ReadU32(c.V0 + unchecked((uint)(0XC)));
            if (CpuTracking) Lw(2, c.V0 + unchecked((uint)(0XC)), c.V0);
            // A2 is copied into callee-saved S0 so that it survives the call and can serve as the
            // divisor afterwards.
            c.S0 = c.A2;
            if (CpuTracking) Move(16, 6, c.S0);
            {uint _dt = c.V0; uint _dt2 = c.V1; uint _r = unchecked((uint)(_dt - _dt2)); if (CpuTracking) Sub(2, 2, 3, _r, c.V0, c.V1); c.V0 = _r;}
            memory.WriteU32(c.SP + unchecked((uint)(0X14)), c.V0);
            if (CpuTracking) Sw(2, c.SP + unchecked((uint)(0X14)), c.V0);
            c.V0 = memory.ReadU8(c.A1 + unchecked((uint)(0X1)));
            if (CpuTracking) Invalidate(2);
            c.V1 = memory.ReadU32(c.A0 + unchecked((uint)(0X14)));
            if (CpuTracking) Lw(3, c.A0 + unchecked((uint)(0X14)), c.V1);
            {uint _dt = c.SP; c.A0 = unchecked((uint)(_dt + unchecked((uint)((short)(0X10))))); if (CpuTracking) Addi(4, 29, unchecked((short)(0X10)), c.A0, _dt);}
            {uint _dt = c.V0; uint _r = unchecked((uint)(_dt << 4)); if (CpuTracking) Sll(2, 2, 4, _r, c.V0); c.V0 = _r;}
            {uint _dt = c.A1; uint _dt2 = c.V0; uint _r = unchecked((uint)(_dt + _dt2)); if (CpuTracking) Add(5, 5, 2, _r, c.A1, c.V0); c.A1 = _r;}
            // A1 was just overwritten with the entry address, so this third component (entry +0x10
            // minus A0+0x14) is the last use of the caller's A1. A1 is then reset to 1 as the
            // second argument.
            c.V0 = memory.ReadU32(c.A1 + unchecked((uint)(0X10)));
            if (CpuTracking) Lw(2, c.A1 + unchecked((uint)(0X10)), c.V0);
            c.A1 = unchecked((uint)(0X1));
            if (CpuTracking) Const(5, c.A1);
            {uint _dt = c.V0; uint _dt2 = c.V1; uint _r = unchecked((uint)(_dt - _dt2)); if (CpuTracking) Sub(2, 2, 3, _r, c.V0, c.V1); c.V0 = _r;}
            memory.WriteU32(c.SP + unchecked((uint)(0X18)), c.V0);
            if (CpuTracking) Sw(2, c.SP + unchecked((uint)(0X18)), c.V0);
            // RA is set to the guest return address a jump-and-link would produce. The caller's RA
            // is restored from SP+0x24 before returning.
            c.RA = unchecked((uint)(0X800378BC));
            if (CpuTracking) Const(31, c.RA);
            func_800167F8(c, m);
            {uint _n = c.V0; uint _d = c.S0;
            // This signed division of the call's result by S0 is modeled on MIPS DIV. With a zero
            // divisor, LO and HI keep their old values. 0x80000000 / 0xFFFFFFFF would overflow
            // int, so it is special-cased to LO = 0x80000000, HI = 0. Otherwise C# truncates
            // toward zero: for example, -7 / 2 gives LO = -3 (0xFFFFFFFD) and HI = -1.
            if (_d != 0U) {
                if (_n == 0X80000000U && _d == 0XFFFFFFFFU) { c.LO = 0X80000000U; c.HI = 0U; }
                else { c.LO = unchecked((uint)((int)_n / (int)_d)); c.HI = unchecked((uint)((int)_n % (int)_d)); }
            }
            if (CpuTracking) Div(2, 16, c.HI, c.LO, _n, _d, true);}
            // A zero divisor reaches Bios.Break only after the division step, which left LO
            // untouched in that case.
            if (c.S0 == 0U) Bios.Break(c, m);
            c.At = unchecked((uint)(0XFFFFFFFF));
            if (CpuTracking) Const(1, c.At);
            // Both branches load 0x80000000 into At. Only when the divisor is -1 is the numerator,
            // still in V0, compared with it, so the overflowing case also reaches Bios.Break.
            if (c.S0 != c.At) {
                c.At = unchecked((uint)(0X80000000));
                if (CpuTracking) Lui(1, c.At);
            } else {
                c.At = unchecked((uint)(0X80000000));
                if (CpuTracking) Lui(1, c.At);
                if (c.V0 == c.At) Bios.Break(c, m);
            }
            // Only the quotient is returned; the remainder stays in HI.
            c.V0 = c.LO;
            if (CpuTracking) Mflo(2, c.V0, c.LO);
            c.RA = memory.ReadU32(c.SP + unchecked((uint)(0X24)));
            if (CpuTracking) Lw(31, c.SP + unchecked((uint)(0X24)), c.RA);
            c.S0 = memory.ReadU32(c.SP + unchecked((uint)(0X20)));
            if (CpuTracking) Lw(16, c.SP + unchecked((uint)(0X20)), c.S0);
            {uint _dt = c.SP; c.SP = unchecked((uint)(_dt + unchecked((uint)((short)(0X28))))); if (CpuTracking) Addi(29, 29, unchecked((short)(0X28)), c.SP, _dt);}
        }
        /// <summary>
        /// func_800378FC saves S0–S3 and RA, then keeps A0, A1, A2 and A3 in S3, S0, S1 and S2 so
        /// they survive five helper calls. The A2 buffer is the second argument of the first call
        /// and the first argument of the other four. V0 is left as the last call sets it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800378FC(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            uint _prev_sp = c.SP;
            c.SP = c.SP - unchecked((uint)(0X28));
            if (CpuTracking) Addi(29, 29, unchecked((short)(-40)), c.SP, _prev_sp);
            memory.WriteU32(c.SP + unchecked((uint)(0X1C)), c.S3);
            if (CpuTracking) Sw(19, c.SP + unchecked((uint)(0X1C)), c.S3);
            c.S3 = c.A0;
            if (CpuTracking) Move(19, 4, c.S3);
            memory.WriteU32(c.SP + unchecked((uint)(0X10)), c.S0);
            if (CpuTracking) Sw(16, c.SP + unchecked((uint)(0X10)), c.S0);
            c.S0 = c.A1;
            if (CpuTracking) Move(16, 5, c.S0);
            memory.WriteU32(c.SP + unchecked((uint)(0X14)), c.S1);
            if (CpuTracking) Sw(17, c.SP + unchecked((uint)(0X14)), c.S1);
            c.S1 = c.A2;
            if (CpuTracking) Move(17, 6, c.S1);
            memory.WriteU32(c.SP + unchecked((uint)(0X20)), c.RA);
            if (CpuTracking) Sw(31, c.SP + unchecked((uint)(0X20)), c.RA);
            memory.WriteU32(c.SP + unchecked((uint)(0X18)), c.S2);
            if (CpuTracking) Sw(18, c.SP + unchecked((uint)(0X18)), c.S2);
            // The byte at A1+3 has its low bit cleared and is stored at A1+2, and values of 9 or
            // more are then replaced by 8. For example, 13 becomes 12 and then 8, while 7 becomes
            // 6. Sltiu compares unsigned, but the masked byte is at most 254.
            c.V0 = memory.ReadU8(c.S0 + unchecked((uint)(0X3)));
            if (CpuTracking) Invalidate(2);
            {uint _dt = c.V0; uint _r = unchecked((uint)(_dt & unchecked((uint)((ushort)(unchecked((ushort)(254))))))); if (CpuTracking) Andi(2, 2, unchecked((ushort)(254)), _r, c.V0); c.V0 = _r;}
            memory.WriteU8(c.S0 + unchecked((uint)(0X2)), unchecked((byte)(c.V0)));
            if (CpuTracking) InvalidateMem(c.S0 + unchecked((uint)(0X2)), c.V0);
            {uint _dt = c.V0; uint _dt2 = unchecked((uint)(0X9)); uint _r = (uint)(_dt2) > _dt ? 1U : 0U; if (CpuTracking) Sltiu(2, 2, unchecked((ushort)(9)), _r, c.V0); c.V0 = _r;}
            // S2 = A3 is done on both paths; only the store of 8 differs.
            if (c.V0 != 0U) {
                c.S2 = c.A3;
                if (CpuTracking) Move(18, 7, c.S2);
            } else {
                c.S2 = c.A3;
                if (CpuTracking) Move(18, 7, c.S2);
                c.V0 = unchecked((uint)(0X8));
                if (CpuTracking) Const(2, c.V0);
                memory.WriteU8(c.S0 + unchecked((uint)(0X2)), unchecked((byte)(c.V0)));
                if (CpuTracking) InvalidateMem(c.S0 + unchecked((uint)(0X2)), c.V0);
            }
            // The first call is func_80016CFC with A0 = the caller's A3 and A1 = the A2 buffer.
            c.A0 = c.S2;
            if (CpuTracking) Move(4, 18, c.A0);
            c.A1 = c.S1;
            if (CpuTracking) Move(5, 17, c.A1);
            c.RA = unchecked((uint)(0X80037950));
            if (CpuTracking) Const(31, c.RA);
            func_80016CFC(c, m);
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            // The clamped byte is re-read from A1+2 rather than kept in a register, then halved
            // with a logical shift before being passed as A2; a clamped 8 gives 4.
            c.A2 = memory.ReadU8(c.S0 + unchecked((uint)(0X2)));
            if (CpuTracking) Invalidate(6);
            c.A1 = c.S2;
            if (CpuTracking) Move(5, 18, c.A1);
            {uint _dt = c.A2; uint _r = unchecked((uint)(_dt >> 1)); if (CpuTracking) Srl(6, 6, 1, _r, c.A2); c.A2 = _r;}
            c.RA = unchecked((uint)(0X80037964));
            if (CpuTracking) Const(31, c.RA);
            func_80016DBC(c, m);
            // func_80016D54 receives the A2 buffer as both of its first two arguments and the
            // address A0+0xC as its third.
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            c.A1 = c.S1;
            if (CpuTracking) Move(5, 17, c.A1);
            {uint _dt = c.S3; c.A2 = unchecked((uint)(_dt + unchecked((uint)((short)(0XC))))); if (CpuTracking) Addi(6, 19, unchecked((short)(0XC)), c.A2, _dt);}
            c.RA = unchecked((uint)(0X80037974));
            if (CpuTracking) Const(31, c.RA);
            func_80016D54(c, m);
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            // The second argument for func_80016D88 is A1 + index*16 + 8, with the index taken
            // from the byte at A1+1. This is the same entry layout func_80037848 reads; index 3
            // gives A1+0x38. The A2 buffer is passed as both the first and the third argument.
            c.A1 = memory.ReadU8(c.S0 + unchecked((uint)(0X1)));
            if (CpuTracking) Invalidate(5);
            c.A2 = c.S1;
            if (CpuTracking) Move(6, 17, c.A2);
            {uint _dt = c.A1; uint _r = unchecked((uint)(_dt << 4)); if (CpuTracking) Sll(5, 5, 4, _r, c.A1); c.A1 = _r;}
            {uint _dt = c.A1; uint _r = unchecked((uint)(_dt + unchecked((uint)((short)(0X8))))); if (CpuTracking) Addi(5, 5, unchecked((short)(0X8)), c.A1, _dt); c.A1 = _r;}
            {uint _dt = c.S0; uint _dt2 = c.A1; uint _r = unchecked((uint)(_dt + _dt2)); if (CpuTracking) Add(5, 16, 5, _r, c.S0, c.A1); c.A1 = _r;}
            c.RA = unchecked((uint)(0X80037990));
            if (CpuTracking) Const(31, c.RA);
            func_80016D88(c, m);
            c.A0 = c.S1;
            if (CpuTracking) Move(4, 17, c.A0);
            c.A1 = c.A0;
            if (CpuTracking) Move(5, 4, c.A1);
            // The last argument is the unmasked byte at A1+3 minus half the byte re-read from
            // A1+2. For example, 13 with a clamp of 8 gives 13 - 4 = 9, and 7 with 6 gives 7 - 3 =
            // 4.
            c.A2 = memory.ReadU8(c.S0 + unchecked((uint)(0X2)));
            if (CpuTracking) Invalidate(6);
            c.V0 = memory.ReadU8(c.S0 + unchecked((uint)(0X3)));
            if (CpuTracking) Invalidate(2);
            {uint _dt = c.A2; uint _r = unchecked((uint)(_dt >> 1)); if (CpuTracking) Srl(6, 6, 1, _r, c.A2); c.A2 = _r;}
            {uint _dt = c.V0; uint _dt2 = c.A2; uint _r = unchecked((uint)(_dt - _dt2)); if (CpuTracking) Sub(6, 2, 6, _r, c.V0, c.A2); c.A2 = _r;}
            c.RA = unchecked((uint)(0X800379AC));
            if (CpuTracking) Const(31, c.RA);
            func_80016DF4(c, m);
            // The saved registers are restored from the same frame slots they were saved to, and
            // SP is released last so these loads still address this frame.
            c.RA = memory.ReadU32(c.SP + unchecked((uint)(0X20)));
            if (CpuTracking) Lw(31, c.SP + unchecked((uint)(0X20)), c.RA);
            c.S3 = memory.ReadU32(c.SP + unchecked((uint)(0X1C)));
            if (CpuTracking) Lw(19, c.SP + unchecked((uint)(0X1C)), c.S3);
            c.S2 = memory.ReadU32(c.SP + unchecked((uint)(0X18)));
            if (CpuTracking) Lw(18, c.SP + unchecked((uint)(0X18)), c.S2);
            c.S1 = memory.ReadU32(c.SP + unchecked((uint)(0X14)));
            if (CpuTracking) Lw(17, c.SP + unchecked((uint)(0X14)), c.S1);
            c.S0 = memory.ReadU32(c.SP + unchecked((uint)(0X10)));
            if (CpuTracking) Lw(16, c.SP + unchecked((uint)(0X10)), c.S0);
            {uint _dt = c.SP; c.SP = unchecked((uint)(_dt + unchecked((uint)((short)(0X28))))); if (CpuTracking) Addi(29, 29, unchecked((short)(0X28)), c.SP, _dt);}
        }
    }
}
