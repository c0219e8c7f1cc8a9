/*
 * Three routines act on the MIPS register set in CpuContext and on memory through PSMemory, and
 * each writes the shared word at 0x8006F7EC. func_8002B2D8 and func_8002B3C0 clear that word
 * before calling func_80055E88, while func_8002B378 sets it to 4 or 5 depending on a counter at
 * 0x8006F844. func_8002B2D8 builds an eight-byte block of four halfwords in its stack frame and
 * passes it, with a pointer derived from the word at 0x80074858, to a routine reached through the
 * dispatcher; it then calls DrawSync_spyro, func_80055E88 and func_80053A00 in turn. func_8002B3C0
 * copies three bytes to two destinations. Each register or memory update is followed by a matching
 * PgxpCpu call when Pgxp.CpuTracking is on, and the last two methods have empty bodies.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        // Function name: func_8002B2D8
        // PS-EXE VRAM Address: 0x8002B2D8
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B2D8(CpuContext c, IMemory m) {
            // Allocates a 32-byte frame. SP+16 to SP+23 hold the halfword block handed over in A0,
            // and SP+24 keeps the caller's RA, because each of the three calls below overwrites
            // c.RA.
            var memory = (PSMemory)m;
            var SP_addr_0 = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, SP_addr_0);
            // After the OR, V1 is 0xFFFE3E00, which as a 32-bit two's-complement value is -0x1C200
            // (-115200). Adding it to A1 further down subtracts 0x1C200 from the loaded pointer,
            // so 0x80100000 becomes 0x800E3E00.
            c.V1 = 0xFFFE0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var V1_hi_shift_1 = c.V1;
            c.V1 |= 0x3E00;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x3E00, c.V1, V1_hi_shift_1);
            var A0_addr_3 = c.SP;
            c.A0 = A0_addr_3 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, A0_addr_3);
            c.A1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // Loads the word at 0x80074858; A1 is offset by V1 only after the stack block has been
            // filled.
            c.A1 = memory.ReadU32(c.A1 + 0x4858);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 18520, c.A1);
            // Fills the block at A0 with halfwords in address order 512, 0, 256, 225. V0 is set to
            // 225 early and written last, with the RA save and the zero store in between.
            c.V0 = 512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16((c.SP + 0x10), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
            c.V0 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16((c.SP + 0x14), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.V0 = 225;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32((c.SP + 0x18), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            memory.WriteU16((c.SP + 0x12), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 18, 0);
            memory.WriteU16((c.SP + 0x16), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            var A1_addr_4 = c.A1;
            var V1_addr_5 = c.V1;
            // Unsigned wrap-around turns this addition into a subtraction of 0x1C200.
            c.A1 = A1_addr_4 + V1_addr_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, A1_addr_4, V1_addr_5);
            // Each c.RA constant set before a call is the return address the callee sees; the
            // caller's own value was already saved at SP+24.
            c.RA = 0x8002B318;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The target is reached by address through the dispatcher, with A0 pointing to the
            // stack block and A1 holding the adjusted pointer. The block stays valid for the call
            // because the frame is released only at the end.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, memory, 0x8005BBC8);
            // DrawSync_spyro is called with A0 = 0.
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8002B320;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawSync_spyro(c, m);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Clears the shared word at 0x8006F7EC (0x80070000 - 0x814), the same word that
            // func_8002B378 sets to 4 or 5.
            memory.WriteU32((c.At - 0x814), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2068, 0);
            c.RA = 0x8002B330;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80055E88(c, m);
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // A0 is loaded from 0x80073718 before the byte clears. Those stores go through At, so
            // A0 reaches func_80053A00 unchanged, together with A1 = 8.
            c.A0 = memory.ReadU32(c.A0 + 0x3718);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 14104, c.A0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Zeroes the five consecutive bytes 0x80074210 to 0x80074214 one at a time, and tells
            // Pgxp that each byte holds no tracked value.
            memory.WriteU8((c.At + 0x4210), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16912, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8((c.At + 0x4211), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16913, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8((c.At + 0x4212), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16914, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8((c.At + 0x4213), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16915, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8((c.At + 0x4214), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 16916, 0);
            c.A1 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8002B368;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80053A00(c, m);
            // Restores RA and releases the frame, so SP is back at its entry value for the caller.
            c.RA = memory.ReadU32((c.SP + 0x18));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            var SP_addr_7 = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, SP_addr_7);
        }
        // Function name: func_8002B378
        // PS-EXE VRAM Address: 0x8002B378
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B378(CpuContext c, IMemory m) {
            // Makes no calls, so it needs no stack frame or RA save.
            var memory = (PSMemory)m;
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the counter at 0x8006F844 (0x80070000 - 0x7BC).
            c.V0 = memory.ReadU32((c.V0 - 0x7BC));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1980, c.V0);
            // For a zero counter, the decremented value is replaced by 5 and nothing is stored
            // back, so the counter stays 0 and the state value is 5.
            if (c.V0 == 0) {
                var V0_addr_auto_97_1 = c.V0;
                c.V0--;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, V0_addr_auto_97_1);
                c.V0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                // For a nonzero counter, the counter is decremented and written back, and the
                // state value is 4. For example, 3 becomes 2 with state 4, and 1 becomes 0, so the
                // next call takes the zero branch and yields 5.
                var V0_addr_auto_97_2 = c.V0;
                c.V0--;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, V0_addr_auto_97_2);
                c.At = 0x80070000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU32((c.At - 0x7BC), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1980, c.V0);
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Both branches then store the state value into the shared word at 0x8006F7EC and
            // clear the words at 0x8006F94C and 0x8006F948.
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32((c.At - 0x814), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2068, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32((c.At - 0x6B4), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1716, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32((c.At - 0x6B8), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1720, 0);
        }
        // Function name: func_8002B3C0
        // PS-EXE VRAM Address: 0x8002B3C0
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B3C0(CpuContext c, IMemory m) {
            // Reads the three bytes at 0x80074CB8 to 0x80074CBA into V0, V1 and A0 before
            // adjusting the stack; Pgxp is told that each of these registers holds no tracked
            // value.
            var memory = (PSMemory)m;
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU8((c.V0 + 0x4CB8));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = memory.ReadU8((c.V1 + 0x4CB9));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = memory.ReadU8((c.A0 + 0x4CBA));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            // A 24-byte frame used only to save RA at SP+16 across the call to func_80055E88.
            var SP_addr_8 = c.SP;
            c.SP = SP_addr_8 - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, SP_addr_8);
            memory.WriteU32((c.SP + 0x10), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Clears the shared word at 0x8006F7EC, as func_8002B2D8 does before its own call to
            // func_80055E88.
            memory.WriteU32((c.At - 0x814), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2068, 0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Copies the three bytes, in order, to 0x80073161 to 0x80073163 and again to
            // 0x800731E5 to 0x800731E7, 0x84 bytes further on. Each store keeps only the low byte
            // of its register.
            memory.WriteU8((c.At + 0x3161), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12641, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8((c.At + 0x3162), (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12642, c.V1);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8((c.At + 0x3163), (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12643, c.A0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8((c.At + 0x31E5), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12773, c.V0);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8((c.At + 0x31E6), (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12774, c.V1);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU8((c.At + 0x31E7), (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12775, c.A0);
            // A0 still holds the third byte when func_80055E88 is entered, since nothing after the
            // load changes it.
            c.RA = 0x8002B420;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80055E88(c, m);
            // Restores RA and releases the 24-byte frame before returning.
            c.RA = memory.ReadU32((c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            var SP_addr_9 = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, SP_addr_9);
        }
        // Function name: func_8002B430
        // PS-EXE VRAM Address: 0x8002B430
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B430(CpuContext c, IMemory m) {
        }
        // Function name: func_8002B438
        // PS-EXE VRAM Address: 0x8002B438
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002B438(CpuContext c, IMemory m) {
        }
    }
}
