/*
 * Read-modify-write helpers for words reached through pointers stored at 0x8003D390 and
 * 0x8003D394, a delay loop and two thin call wrappers, all written as MIPS-style register steps on
 * a CpuContext over PSMemory. Every method is void: arguments arrive in A0 to A3 and results are
 * left only in registers or memory. Each register or memory step is followed by a matching PgxpCpu
 * call when Pgxp.CpuTracking is on, passing the MIPS register number and the values before and
 * after, so the tracker sees the same sequence. The wrappers and the loop build frames below SP,
 * so callers must keep SP pointing at writable memory.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Clears bits 16 to 18 of the word that the pointer at 0x8003D390 refers to, then sets
        /// that field to 3 when A0 is nonzero or to 5 when A0 is zero. Example: a stored 0x000F0001
        /// becomes 0x00080001 after the mask, then 0x000B0001 when A0 is nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_FsetPCR_spyro(CpuContext c, IMemory m)
        {
            var M = (RecompOne.Runtime.Memory.PSMemory)m;
            // 0x80040000 - 0x2C70 = 0x8003D390. The word there is a pointer, and A1 keeps the
            // address it points to for the first write.
            c.A1 = 0x8004_0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.A1 = M.ReadU32(c.A1 - 0x2C70);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 0x2C70, c.A1); }
            c.V1 = 0xFFF8_0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = M.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
            // _t1 keeps V1 before the OR so the tracker receives the old operand value as well as
            // the new one.
            uint _t1 = c.V1;
            // 0xFFF80000 | 0xFFFF = 0xFFF8FFFF, a mask with only bits 16, 17 and 18 clear.
            c.V1 = (uint)(c.V1 | 0xFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0xFFFF, c.V1, _t1); }
            _t1 = c.V0;
            uint _t2 = c.V1;
            c.V0 = (uint)(_t1 & _t2);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, _t1, _t2); }
            // The cleared word is written back before the branch. Both branches then reload the
            // pointer and the word, so their read sees this write.
            M.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
            if (c.A0 != 0)
            {
                c.V0 = 0x8004_0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = M.ReadU32(c.V0 - 0x2C70);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x2C70, c.V0); }
                c.V1 = M.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
                // 0x30000 places 3 into the three-bit field just cleared.
                c.A0 = 0x0003_0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            }
            else
            {
                c.V0 = 0x8004_0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = M.ReadU32(c.V0 - 0x2C70);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x2C70, c.V0); }
                c.V1 = M.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
                // 0x50000 places 5 into the same field.
                c.A0 = 0x0005_0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            }
            _t1 = c.V1;
            uint _t3 = c.A0;
            c.V1 = (uint)(_t1 | _t3);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, _t1, _t3); }
            // V0 holds the reloaded pointer, so this stores to the same word as the earlier write.
            M.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
        }
        /// <summary>
        /// Clears bits 24 to 27 of the word that the pointer at 0x8003D394 refers to and sets bit
        /// 29. Bit 28 and bits 30 and 31 keep their values. Example: 0x1F000000 becomes 0x10000000
        /// after the mask, then 0x30000000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80058888(CpuContext c, IMemory m)
        {
            var M = (RecompOne.Runtime.Memory.PSMemory)m;
            c.A0 = 0x8004_0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A0 = M.ReadU32(c.A0 - 0x2C6C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 0x2C6C, c.A0); }
            c.V1 = 0xF0FF_0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = M.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
            uint _t1 = c.V1;
            c.V1 = (uint)(c.V1 | 0xFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0xFFFF, c.V1, _t1); }
            _t1 = c.V0;
            uint _t2 = c.V1;
            c.V0 = (uint)(_t1 & _t2);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, _t1, _t2); }
            c.V1 = 0x2000_0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            _t1 = c.V0;
            _t2 = c.V1;
            c.V0 = (uint)(_t1 | _t2);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, _t1, _t2); }
            M.WriteU32(c.A0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); }
        }
        /// <summary>
        /// Works like func_80058888 but ORs 0x22000000, so besides bit 29 it also sets bit 25
        /// inside the field just cleared. On 0x1F000000 the result is 0x32000000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800588B4(CpuContext c, IMemory m)
        {
            var M = (RecompOne.Runtime.Memory.PSMemory)m;
            c.A0 = 0x8004_0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A0 = M.ReadU32(c.A0 - 0x2C6C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 0x2C6C, c.A0); }
            c.V1 = 0xF0FF_0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = M.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
            uint _t1 = c.V1;
            c.V1 = (uint)(c.V1 | 0xFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0xFFFF, c.V1, _t1); }
            _t1 = c.V0;
            uint _t2 = c.V1;
            c.V0 = (uint)(_t1 & _t2);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, _t1, _t2); }
            c.V1 = 0x2200_0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            _t1 = c.V0;
            _t2 = c.V1;
            c.V0 = (uint)(_t1 | _t2);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, _t1, _t2); }
            M.WriteU32(c.A0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); }
        }
        /// <summary>
        /// Busy-wait that runs 60 passes. Each pass polls interrupts and multiplies a scratch value
        /// by 13. The scratch value is only kept on this method's own stack frame and is never
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_Fw1ts_spyro(CpuContext c, IMemory m)
        {
            var M = (RecompOne.Runtime.Memory.PSMemory)m;
            uint _t1;
            _t1 = c.SP;
            c.SP = (uint)(c.SP - 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-8), c.SP, _t1); }
            c.V0 = 13;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // SP+4 holds the scratch value, starting at 13. SP+0 holds the pass counter, starting
            // at 0.
            M.WriteU32(c.SP + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 4, c.V0); }
            M.WriteU32(c.SP + 0, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP, 0); }
            while (true)
            {
                c.V0 = M.ReadU32(c.SP + 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP, c.V0); }
                _t1 = c.V0;
                // Signed compare: the loop ends once the counter reaches 60, so passes run with
                // counter values 0 through 59.
                c.V0 = ((int)c.V0 < 60) ? 1U : 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 60, c.V0, _t1); }
                if (c.V0 == 0)
                {
                    break;
                }
                // Polling on each pass lets pending interrupts be serviced during the wait.
                Interrupts.Poll(c, m);
                c.V1 = M.ReadU32(c.SP + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 4, c.V1); }
                uint _t2;
                _t2 = c.V1;
                // v<<1 plus v gives 3v; shifting that left by 2 gives 12v; adding v gives 13v. So
                // 13 becomes 169, then 2197, and the product wraps modulo 2^32 from the ninth pass
                // on.
                c.V0 = (uint)(c.V1 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, _t2); }
                _t1 = c.V0;
                _t2 = c.V1;
                c.V0 = (uint)(_t1 + _t2);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _t1, _t2); }
                _t1 = c.V0;
                c.V0 = (uint)(c.V0 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t1); }
                _t1 = c.V0;
                _t2 = c.V1;
                c.V0 = (uint)(_t1 + _t2);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _t1, _t2); }
                M.WriteU32(c.SP + 4, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 4, c.V0); }
                c.V0 = M.ReadU32(c.SP + 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP, c.V0); }
                _t1 = c.V0;
                c.V0 = (uint)(c.V0 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, _t1); }
                M.WriteU32(c.SP + 0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP, c.V0); }
                c.V0 = M.ReadU32(c.SP + 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP, c.V0); }
            }
            // Releases the 8-byte frame. The counter and scratch value stay in memory below SP.
            _t1 = c.SP;
            c.SP = (uint)(c.SP + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 8, c.SP, _t1); }
        }
        /// <summary>
        /// Passes its A0 argument on as A1 and calls DMACallback_spyro with A0 set to 4. The call
        /// runs inside a 24-byte frame that saves RA at SP+16 across it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SpuDataCallback_spyro(CpuContext c, IMemory m)
        {
            var M = (RecompOne.Runtime.Memory.PSMemory)m;
            uint _t1;
            _t1 = c.SP;
            c.SP = (uint)(c.SP - 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _t1); }
            M.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
            c.A0 = 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            // RA is loaded with the emulated return address so the callee sees the same value it
            // would on the original call.
            c.RA = 0x8005895C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            DMACallback_spyro(c, m);
            c.RA = M.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            _t1 = c.SP;
            c.SP = (uint)(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _t1); }
        }
        /// <summary>
        /// Calls _SpuRSetVoiceAttr with A0 passed through unchanged, A1 = 0, A2 = 23 and A3 = 0. RA
        /// is saved at SP+16 of a 24-byte frame around the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuSetVoiceAttr_spyro(CpuContext c, IMemory m)
        {
            var M = (RecompOne.Runtime.Memory.PSMemory)m;
            uint _t1;
            _t1 = c.SP;
            c.SP = (uint)(c.SP - 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _t1); }
            M.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = 23;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.RA = 0x80058984;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            _SpuRSetVoiceAttr(c, m);
            // If the callee leaves RA different from 0x80058984, this method returns at once
            // without reloading RA or releasing its frame.
            if (c.RA != 0x80058984)
            {
                return ;
            }
            // Normal path: restore the caller's RA from SP+16 and release the 24-byte frame.
            c.RA = M.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            _t1 = c.SP;
            c.SP = (uint)(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _t1); }
        }
    }
}
