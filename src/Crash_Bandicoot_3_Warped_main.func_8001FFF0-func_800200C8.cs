/*
 * Two routines run MIPS code on a CpuContext register file and PSMemory, and each writes a
 * transformed three-word integer vector plus an offset vector to an address the caller supplies.
 * Each builds a stack frame and saves the callee-saved registers it uses. It then
 * arithmetic-shifts the three input words right by 4, calls func_80018DD4 with that scaled vector,
 * a second argument and an output slot, shifts the three output words left by 4 and adds the
 * offset to each. func_8001FFF0 first has func_8001FE98 fill a stack buffer that becomes the
 * second argument, while func_800200C8 takes that argument and the offset from a structure. When
 * Pgxp.CpuTracking is on, each guest instruction is also reported to the PGXP tracker with its
 * MIPS register numbers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Inputs: A0 points at the input vector, A1 at the offset vector, A2 and A3 are passed on
        /// to func_8001FE98, and the output address is a word in the caller's frame. On return S0,
        /// S1, S2, RA and SP hold their entry values again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001FFF0(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is not a PSMemory.
            PSMemory pm = (PSMemory)m;
            // __tmp keeps a register's value from before an instruction so the PGXP call gets both
            // the old and the new value.
            uint __tmp;
            __tmp = c.SP;
            // Frame layout: func_8001FE98's buffer starts at SP+16, func_80018DD4's output is at
            // SP+48..56, the scaled input is at SP+64..72, and S0, S1, S2 and RA are saved at
            // SP+80..92.
            c.SP = c.SP - 96u; // Addi
            if (Pgxp.CpuTracking) Addi(29, 29, (short)(-96), c.SP, __tmp);
            pm.WriteU32(c.SP + 80u, c.S0); // Sw
            if (Pgxp.CpuTracking) Sw(16, c.SP + 80u, c.S0);
            // S0 is overwritten only after its old value is stored at SP+80, and S2 and S1 follow
            // the same order below, so the epilogue can restore all three.
            c.S0 = c.A0; // Move
            if (Pgxp.CpuTracking) Move(16, 4, c.S0);
            pm.WriteU32(c.SP + 88u, c.S2); // Sw
            if (Pgxp.CpuTracking) Sw(18, c.SP + 88u, c.S2);
            c.S2 = c.A1; // Move
            if (Pgxp.CpuTracking) Move(18, 5, c.S2);
            __tmp = c.SP;
            // A0 is reused only after its value is kept in S0, and A1 and A2 then take the entry
            // A2 and A3, which shifts the arguments down for the call.
            c.A0 = c.SP + 16u; // Addi
            if (Pgxp.CpuTracking) Addi(4, 29, (short)16, c.A0, __tmp);
            c.A1 = c.A2; // Move
            if (Pgxp.CpuTracking) Move(5, 6, c.A1);
            pm.WriteU32(c.SP + 84u, c.S1); // Sw
            if (Pgxp.CpuTracking) Sw(17, c.SP + 84u, c.S1);
            // SP has already moved down by 96, so SP+116 is 20 bytes above the caller's SP. This
            // reads the output address from the caller's frame.
            c.S1 = pm.ReadU32(c.SP + 116u); // Lw
            if (Pgxp.CpuTracking) Lw(17, c.SP + 116u, c.S1);
            pm.WriteU32(c.SP + 92u, c.RA); // Sw
            if (Pgxp.CpuTracking) Sw(31, c.SP + 92u, c.RA);
            c.A2 = c.A3; // Move
            if (Pgxp.CpuTracking) Move(6, 7, c.A2);
            // RA is set to the guest address after the call, as a real jal would set it, so the
            // tracker and the callee see the expected return address.
            c.RA = 2147614752u; // Const
            if (Pgxp.CpuTracking) Const(31, c.RA);
            // Called with A0 = SP+16, A1 = entry A2 and A2 = entry A3. The region at SP+16 is
            // later passed as the second argument of func_80018DD4.
            func_8001FE98(c, m); // JumpAndLink
            // This relies on S0, S1 and S2 still holding the entry pointers after the call, since
            // they are callee-saved registers.
            c.V0 = pm.ReadU32(c.S0); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.S0, c.V0);
            __tmp = c.SP;
            c.A0 = c.SP + 64u; // Addi
            if (Pgxp.CpuTracking) Addi(4, 29, (short)64, c.A0, __tmp);
            __tmp = c.V0;
            // The signed shift divides by 16 and rounds toward negative infinity, so 100 becomes 6
            // and -20 becomes -2.
            c.V0 = (uint)((int)c.V0 >> 4); // Sra
            if (Pgxp.CpuTracking) Sra(2, 2, 4, c.V0, __tmp);
            pm.WriteU32(c.SP + 64u, c.V0); // Sw
            if (Pgxp.CpuTracking) Sw(2, c.SP + 64u, c.V0);
            c.V0 = pm.ReadU32(c.S0 + 4u); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.S0 + 4u, c.V0);
            __tmp = c.SP;
            c.A1 = c.SP + 16u; // Addi
            if (Pgxp.CpuTracking) Addi(5, 29, (short)16, c.A1, __tmp);
            __tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4); // Sra
            if (Pgxp.CpuTracking) Sra(2, 2, 4, c.V0, __tmp);
            pm.WriteU32(c.SP + 68u, c.V0); // Sw
            if (Pgxp.CpuTracking) Sw(2, c.SP + 68u, c.V0);
            c.V0 = pm.ReadU32(c.S0 + 8u); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.S0 + 8u, c.V0);
            __tmp = c.SP;
            c.A2 = c.SP + 48u; // Addi
            if (Pgxp.CpuTracking) Addi(6, 29, (short)48, c.A2, __tmp);
            __tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4); // Sra
            if (Pgxp.CpuTracking) Sra(2, 2, 4, c.V0, __tmp);
            pm.WriteU32(c.SP + 72u, c.V0); // Sw
            if (Pgxp.CpuTracking) Sw(2, c.SP + 72u, c.V0);
            c.RA = 2147614804u; // Const
            if (Pgxp.CpuTracking) Const(31, c.RA);
            // Called with A0 = the scaled input at SP+64, A1 = the buffer at SP+16 and A2 = the
            // output slot at SP+48.
            func_80018DD4(c, m); // JumpAndLink
            c.A0 = pm.ReadU32(c.SP + 48u); // Lw
            if (Pgxp.CpuTracking) Lw(4, c.SP + 48u, c.A0);
            c.V0 = pm.ReadU32(c.SP + 52u); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.SP + 52u, c.V0);
            c.V1 = pm.ReadU32(c.SP + 56u); // Lw
            if (Pgxp.CpuTracking) Lw(3, c.SP + 56u, c.V1);
            __tmp = c.A0;
            // Shifting left by 4 restores the scale but not the low bits that were dropped: a
            // component of 100 that func_80018DD4 left unchanged comes back as 96.
            c.A0 = c.A0 << 4; // Sll
            if (Pgxp.CpuTracking) Sll(4, 4, 4, c.A0, __tmp);
            __tmp = c.V0;
            c.V0 = c.V0 << 4; // Sll
            if (Pgxp.CpuTracking) Sll(2, 2, 4, c.V0, __tmp);
            __tmp = c.V1;
            c.V1 = c.V1 << 4; // Sll
            if (Pgxp.CpuTracking) Sll(3, 3, 4, c.V1, __tmp);
            // The scaled words go back into the frame, and the y and z components are read from it
            // again below.
            pm.WriteU32(c.SP + 48u, c.A0); // Sw
            if (Pgxp.CpuTracking) Sw(4, c.SP + 48u, c.A0);
            pm.WriteU32(c.SP + 52u, c.V0); // Sw
            if (Pgxp.CpuTracking) Sw(2, c.SP + 52u, c.V0);
            pm.WriteU32(c.SP + 56u, c.V1); // Sw
            if (Pgxp.CpuTracking) Sw(3, c.SP + 56u, c.V1);
            c.V0 = pm.ReadU32(c.S2); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.S2, c.V0);
            __tmp = c.A0;
            // out[0] = (x << 4) + offset[0], computed in uint arithmetic, which wraps modulo 2^32
            // in the default unchecked context. Example: 96 + 1000 = 1096.
            c.A0 = c.A0 + c.V0; // Add
            if (Pgxp.CpuTracking) Add(4, 4, 2, c.A0, __tmp, c.V0);
            pm.WriteU32(c.S1, c.A0); // Sw
            if (Pgxp.CpuTracking) Sw(4, c.S1, c.A0);
            c.V0 = pm.ReadU32(c.SP + 52u); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.SP + 52u, c.V0);
            c.V1 = pm.ReadU32(c.S2 + 4u); // Lw
            if (Pgxp.CpuTracking) Lw(3, c.S2 + 4u, c.V1);
            __tmp = c.V0;
            c.V0 = c.V0 + c.V1; // Add
            if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, __tmp, c.V1);
            pm.WriteU32(c.S1 + 4u, c.V0); // Sw
            if (Pgxp.CpuTracking) Sw(2, c.S1 + 4u, c.V0);
            c.V0 = pm.ReadU32(c.SP + 56u); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.SP + 56u, c.V0);
            c.V1 = pm.ReadU32(c.S2 + 8u); // Lw
            if (Pgxp.CpuTracking) Lw(3, c.S2 + 8u, c.V1);
            __tmp = c.V0;
            c.V0 = c.V0 + c.V1; // Add
            if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, __tmp, c.V1);
            pm.WriteU32(c.S1 + 8u, c.V0); // Sw
            if (Pgxp.CpuTracking) Sw(2, c.S1 + 8u, c.V0);
            // The saved registers are reloaded from the same slots they were stored in, and SP is
            // restored last because every slot is addressed from it.
            c.RA = pm.ReadU32(c.SP + 92u); // Lw
            if (Pgxp.CpuTracking) Lw(31, c.SP + 92u, c.RA);
            c.S2 = pm.ReadU32(c.SP + 88u); // Lw
            if (Pgxp.CpuTracking) Lw(18, c.SP + 88u, c.S2);
            c.S1 = pm.ReadU32(c.SP + 84u); // Lw
            if (Pgxp.CpuTracking) Lw(17, c.SP + 84u, c.S1);
            c.S0 = pm.ReadU32(c.SP + 80u); // Lw
            if (Pgxp.CpuTracking) Lw(16, c.SP + 80u, c.S0);
            __tmp = c.SP;
            c.SP = c.SP + 96u; // Addi
            if (Pgxp.CpuTracking) Addi(29, 29, (short)96, c.SP, __tmp);
        }

        /// <summary>
        /// Inputs: A0 points at a structure, A2 at the input vector and A3 is the output address.
        /// The entry A1 is never read, because A1 is reloaded from the structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800200C8(CpuContext c, IMemory m) {
            PSMemory pm = (PSMemory)m;
            uint __tmp;
            __tmp = c.SP;
            c.SP = c.SP - 64u; // Addi
            if (Pgxp.CpuTracking) Addi(29, 29, (short)(-64), c.SP, __tmp);
            pm.WriteU32(c.SP + 48u, c.S0); // Sw
            if (Pgxp.CpuTracking) Sw(16, c.SP + 48u, c.S0);
            c.S0 = c.A0; // Move
            if (Pgxp.CpuTracking) Move(16, 4, c.S0);
            pm.WriteU32(c.SP + 52u, c.S1); // Sw
            if (Pgxp.CpuTracking) Sw(17, c.SP + 52u, c.S1);
            // S1 holds the output address across the call to func_80018DD4, and its old value was
            // saved just above.
            c.S1 = c.A3; // Move
            if (Pgxp.CpuTracking) Move(17, 7, c.S1);
            pm.WriteU32(c.SP + 56u, c.RA); // Sw
            if (Pgxp.CpuTracking) Sw(31, c.SP + 56u, c.RA);
            c.V0 = pm.ReadU32(c.A2); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.A2, c.V0);
            // The word at offset 8 of the structure becomes func_80018DD4's second argument. This
            // takes the place of the stack buffer that func_8001FFF0 fills through func_8001FE98.
            c.A1 = pm.ReadU32(c.S0 + 8u); // Lw
            if (Pgxp.CpuTracking) Lw(5, c.S0 + 8u, c.A1);
            __tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4); // Sra
            if (Pgxp.CpuTracking) Sra(2, 2, 4, c.V0, __tmp);
            // Frame layout: func_80018DD4's output is at SP+16..24, the scaled input at SP+32..40,
            // and S0, S1 and RA are saved at SP+48..56.
            pm.WriteU32(c.SP + 32u, c.V0); // Sw
            if (Pgxp.CpuTracking) Sw(2, c.SP + 32u, c.V0);
            c.V0 = pm.ReadU32(c.A2 + 4u); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.A2 + 4u, c.V0);
            __tmp = c.SP;
            c.A0 = c.SP + 32u; // Addi
            if (Pgxp.CpuTracking) Addi(4, 29, (short)32, c.A0, __tmp);
            __tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4); // Sra
            if (Pgxp.CpuTracking) Sra(2, 2, 4, c.V0, __tmp);
            pm.WriteU32(c.SP + 36u, c.V0); // Sw
            if (Pgxp.CpuTracking) Sw(2, c.SP + 36u, c.V0);
            c.V0 = pm.ReadU32(c.A2 + 8u); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.A2 + 8u, c.V0);
            __tmp = c.SP;
            // A2 is repointed to the output slot only after all three input words have been read
            // through it.
            c.A2 = c.SP + 16u; // Addi
            if (Pgxp.CpuTracking) Addi(6, 29, (short)16, c.A2, __tmp);
            __tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4); // Sra
            if (Pgxp.CpuTracking) Sra(2, 2, 4, c.V0, __tmp);
            pm.WriteU32(c.SP + 40u, c.V0); // Sw
            if (Pgxp.CpuTracking) Sw(2, c.SP + 40u, c.V0);
            c.RA = 2147614996u; // Const
            if (Pgxp.CpuTracking) Const(31, c.RA);
            // Called with A0 = the scaled input at SP+32, A1 = the word from offset 8 of the
            // structure and A2 = the output slot at SP+16.
            func_80018DD4(c, m); // JumpAndLink
            c.A0 = pm.ReadU32(c.SP + 16u); // Lw
            if (Pgxp.CpuTracking) Lw(4, c.SP + 16u, c.A0);
            c.V0 = pm.ReadU32(c.SP + 20u); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.SP + 20u, c.V0);
            c.V1 = pm.ReadU32(c.SP + 24u); // Lw
            if (Pgxp.CpuTracking) Lw(3, c.SP + 24u, c.V1);
            __tmp = c.A0;
            // The same ×16 rescale as in func_8001FFF0: -2 becomes -32, so an input of -20 comes
            // back as -32 if func_80018DD4 passes it through.
            c.A0 = c.A0 << 4; // Sll
            if (Pgxp.CpuTracking) Sll(4, 4, 4, c.A0, __tmp);
            __tmp = c.V0;
            c.V0 = c.V0 << 4; // Sll
            if (Pgxp.CpuTracking) Sll(2, 2, 4, c.V0, __tmp);
            __tmp = c.V1;
            c.V1 = c.V1 << 4; // Sll
            if (Pgxp.CpuTracking) Sll(3, 3, 4, c.V1, __tmp);
            pm.WriteU32(c.SP + 16u, c.A0); // Sw
            if (Pgxp.CpuTracking) Sw(4, c.SP + 16u, c.A0);
            pm.WriteU32(c.SP + 20u, c.V0); // Sw
            if (Pgxp.CpuTracking) Sw(2, c.SP + 20u, c.V0);
            pm.WriteU32(c.SP + 24u, c.V1); // Sw
            if (Pgxp.CpuTracking) Sw(3, c.SP + 24u, c.V1);
            // The offset vector is the three words at offsets 96, 100 and 104 of the structure,
            // added component by component with wrapping uint addition.
            c.V0 = pm.ReadU32(c.S0 + 96u); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.S0 + 96u, c.V0);
            __tmp = c.A0;
            c.A0 = c.A0 + c.V0; // Add
            if (Pgxp.CpuTracking) Add(4, 4, 2, c.A0, __tmp, c.V0);
            pm.WriteU32(c.S1, c.A0); // Sw
            if (Pgxp.CpuTracking) Sw(4, c.S1, c.A0);
            c.V0 = pm.ReadU32(c.SP + 20u); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.SP + 20u, c.V0);
            c.V1 = pm.ReadU32(c.S0 + 100u); // Lw
            if (Pgxp.CpuTracking) Lw(3, c.S0 + 100u, c.V1);
            __tmp = c.V0;
            c.V0 = c.V0 + c.V1; // Add
            if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, __tmp, c.V1);
            pm.WriteU32(c.S1 + 4u, c.V0); // Sw
            if (Pgxp.CpuTracking) Sw(2, c.S1 + 4u, c.V0);
            c.V0 = pm.ReadU32(c.SP + 24u); // Lw
            if (Pgxp.CpuTracking) Lw(2, c.SP + 24u, c.V0);
            c.V1 = pm.ReadU32(c.S0 + 104u); // Lw
            if (Pgxp.CpuTracking) Lw(3, c.S0 + 104u, c.V1);
            __tmp = c.V0;
            c.V0 = c.V0 + c.V1; // Add
            if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, __tmp, c.V1);
            pm.WriteU32(c.S1 + 8u, c.V0); // Sw
            if (Pgxp.CpuTracking) Sw(2, c.S1 + 8u, c.V0);
            // Restoring RA, S1 and S0 before SP leaves the caller's registers and stack pointer as
            // they were on entry.
            c.RA = pm.ReadU32(c.SP + 56u); // Lw
            if (Pgxp.CpuTracking) Lw(31, c.SP + 56u, c.RA);
            c.S1 = pm.ReadU32(c.SP + 52u); // Lw
            if (Pgxp.CpuTracking) Lw(17, c.SP + 52u, c.S1);
            c.S0 = pm.ReadU32(c.SP + 48u); // Lw
            if (Pgxp.CpuTracking) Lw(16, c.SP + 48u, c.S0);
            __tmp = c.SP;
            c.SP = c.SP + 64u; // Addi
            if (Pgxp.CpuTracking) Addi(29, 29, (short)64, c.SP, __tmp);
        }
    }
}
