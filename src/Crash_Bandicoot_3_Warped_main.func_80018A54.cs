/*
 * Builds a nine-halfword matrix at 2147876864+23792-96 by filling it once and then passing it
 * twice to MulMatrix_main with a stack matrix. Each of the three matrices is filled from
 * func_8003C2F0 and func_8003C364, called on the negated word at offset 20, 12 or 16 of the block
 * at 2147876864+23792. TransMatrix then adds a vector made from that block's first three words,
 * func_80018988 takes the result, and part of it is copied back. SetGeomOffset_main gets values
 * from a second block based at 2147942400-29032, a word in that block may be shrunk and
 * sign-flipped, and six words are copied into it. Finally, func_80032DF8's result decides whether
 * one masked word is stored, and a vector derived from that word precedes the call to
 * func_80018EBC.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Runs as one MIPS routine over the shared CpuContext: arguments, results and saved
        /// registers all travel in c, and callees get the same c and m, so any register a callee
        /// changes is visible here when it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018A54(CpuContext c, IMemory m)
        {
            // Every load and store below goes through this cast, so m must really be a PSMemory;
            // any other IMemory makes the explicit cast throw InvalidCastException before anything
            // is written.
            PSMemory as0 = (PSMemory)m;
            uint t18;
            uint t8;
            // Opens a 104-byte frame: SP+16..27 hold outgoing stack arguments, SP+32..49 a
            // nine-halfword matrix, SP+64..75 a three-word vector, and SP+80..103 the saved RA and
            // S0 to S4, which the epilogue reads back from the same slots.
            t18 = c.SP;
            c.SP = c.SP - 104u;
            // Each PgxpCpu call repeats the operation just done for the tracker, using MIPS
            // register numbers (29 is SP, 31 is RA, 0 is the zero register), and runs only while
            // Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -104, c.SP, t18);
            as0.WriteU32(c.SP + 100u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100u, c.RA);
            as0.WriteU32(c.SP + 96u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 96u, c.S4);
            as0.WriteU32(c.SP + 92u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 92u, c.S3);
            as0.WriteU32(c.SP + 88u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88u, c.S2);
            as0.WriteU32(c.SP + 84u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84u, c.S1);
            as0.WriteU32(c.SP + 80u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
            // RA is set to a fixed value before each call, the value a jump-and-link would leave
            // there; the C# call itself returns normally, so the value matters only to code that
            // reads RA.
            c.RA = 2147584628u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80021E94(c, m);
            // S2 = S4+23792 points at the block whose words at 0, 4, 8, 12, 16 and 20 feed this
            // routine, and S2 is not changed again until the epilogue restores it.
            c.S4 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
            t8 = c.S4;
            c.S2 = c.S4 + 23792u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 20, 23792, c.S2, t8);
            // The word at S2+20 is negated with unsigned wraparound before the call, so 300
            // becomes 4294966996, which reads as -300 when treated as an int.
            c.A0 = as0.ReadU32(c.S2 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 20u, c.A0);
            uint t10;
            uint t12;
            t10 = 0u;
            t12 = c.A0;
            c.A0 = t10 - t12;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, t10, t12);
            c.RA = 2147584648u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003C2F0(c, m);
            // A0 is reloaded and negated again because argument registers are not kept across the
            // call; S0 holds func_8003C2F0's result so it survives the second call.
            c.A0 = as0.ReadU32(c.S2 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 20u, c.A0);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            uint t14;
            uint t16;
            t14 = 0u;
            t16 = c.A0;
            c.A0 = t14 - t16;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, t14, t16);
            c.RA = 2147584664u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003C364(c, m);
            uint t20;
            uint t22;
            uint t24;
            // S1 = S2-96 is the matrix being built. Read in threes, halfwords 0..16 become [b, -a,
            // 0; a, b, 0; 0, 0, 4096], where a is func_8003C2F0's result (S0) and b is
            // func_8003C364's (V0); each store keeps only the low 16 bits.
            t20 = c.S2;
            c.S1 = c.S2 - 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, -96, c.S1, t20);
            t22 = 0u;
            t24 = c.S0;
            c.V1 = t22 - t24;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 16, c.V1, t22, t24);
            as0.WriteU16(c.S2 - 96u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 - 96u, c.V0);
            as0.WriteU16(c.S1 + 2u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 2u, c.V1);
            as0.WriteU16(c.S1 + 4u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 4u, 0u);
            as0.WriteU16(c.S1 + 6u, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S1 + 6u, c.S0);
            as0.WriteU16(c.S1 + 8u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 8u, c.V0);
            as0.WriteU16(c.S1 + 10u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 10u, 0u);
            as0.WriteU16(c.S1 + 12u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 12u, 0u);
            as0.WriteU16(c.S1 + 14u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 14u, 0u);
            // The second pair of calls uses the negated word at S2+12, following the same
            // reload-and-negate pattern as above.
            c.A0 = as0.ReadU32(c.S2 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 12u, c.A0);
            // S3 = 4096 is stored as the last element of the S1 matrix and reused as the fixed
            // diagonal entry of both stack matrices below.
            c.S3 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            as0.WriteU16(c.S1 + 16u, (ushort)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S1 + 16u, c.S3);
            uint t54;
            uint t56;
            t54 = 0u;
            t56 = c.A0;
            c.A0 = t54 - t56;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, t54, t56);
            c.RA = 2147584724u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003C2F0(c, m);
            c.A0 = as0.ReadU32(c.S2 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 12u, c.A0);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            uint t58;
            uint t60;
            t58 = 0u;
            t60 = c.A0;
            c.A0 = t58 - t60;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, t58, t60);
            c.RA = 2147584740u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003C364(c, m);
            // MulMatrix_main receives the S1 matrix in A0 and the stack matrix at SP+32 in A1,
            // which is filled below as [4096, 0, 0; 0, b, -a; 0, a, b].
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            uint t62;
            uint t64;
            uint t66;
            t62 = c.SP;
            c.A1 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, t62);
            t64 = 0u;
            t66 = c.S0;
            c.V1 = t64 - t66;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 16, c.V1, t64, t66);
            as0.WriteU16(c.SP + 32u, (ushort)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 32u, c.S3);
            as0.WriteU16(c.SP + 34u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 34u, 0u);
            as0.WriteU16(c.SP + 36u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 36u, 0u);
            as0.WriteU16(c.SP + 38u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 38u, 0u);
            as0.WriteU16(c.SP + 40u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
            as0.WriteU16(c.SP + 42u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 42u, c.V1);
            as0.WriteU16(c.SP + 44u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 44u, 0u);
            as0.WriteU16(c.SP + 46u, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 46u, c.S0);
            as0.WriteU16(c.SP + 48u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48u, c.V0);
            c.RA = 2147584792u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            MulMatrix_main(c, m);
            // The third pair of calls uses the negated word at S2+16; the stack matrix is then
            // refilled in place for a second MulMatrix_main call on S1.
            c.A0 = as0.ReadU32(c.S2 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 16u, c.A0);
            uint t150;
            uint t152;
            t150 = 0u;
            t152 = c.A0;
            c.A0 = t150 - t152;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, t150, t152);
            c.RA = 2147584804u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003C2F0(c, m);
            c.A0 = as0.ReadU32(c.S2 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 16u, c.A0);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            uint t154;
            uint t156;
            t154 = 0u;
            t156 = c.A0;
            c.A0 = t154 - t156;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, t154, t156);
            c.RA = 2147584820u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003C364(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            uint t158;
            uint t160;
            uint t162;
            uint t166;
            uint t172;
            uint t174;
            t158 = c.SP;
            c.A1 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, t158);
            // Halfword SP+36 gets a before S0 is negated in place, so the stack matrix becomes [b,
            // 0, a; 0, 4096, 0; -a, 0, b]; moving the negation above this store would flip the
            // sign of both off-diagonal entries.
            as0.WriteU16(c.SP + 36u, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 36u, c.S0);
            t160 = 0u;
            t162 = c.S0;
            c.S0 = t160 - t162;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, t160, t162);
            as0.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            as0.WriteU16(c.SP + 34u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 34u, 0u);
            as0.WriteU16(c.SP + 38u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 38u, 0u);
            as0.WriteU16(c.SP + 40u, (ushort)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 40u, c.S3);
            as0.WriteU16(c.SP + 42u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
            as0.WriteU16(c.SP + 44u, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 44u, c.S0);
            as0.WriteU16(c.SP + 46u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 46u, 0u);
            as0.WriteU16(c.SP + 48u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48u, c.V0);
            c.RA = 2147584872u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            MulMatrix_main(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // S4+23792 equals S2, so the words at S2+0, +4 and +8 are shifted right arithmetically
            // by 8 into the SP+64 vector that TransMatrix receives with S1. The sign is kept:
            // 25600 becomes 100 and -512 becomes -2.
            c.V0 = as0.ReadU32(c.S4 + 23792u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 23792u, c.V0);
            t166 = c.SP;
            c.A1 = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 64, c.A1, t166);
            uint t168_;
            t168_ = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t168_);
            as0.WriteU32(c.SP + 64u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64u, c.V0);
            c.V0 = as0.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
            c.V1 = as0.ReadU32(c.S2 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 8u, c.V1);
            uint t170_;
            t170_ = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t170_);
            uint t171;
            t171 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t171);
            as0.WriteU32(c.SP + 68u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 68u, c.V0);
            as0.WriteU32(c.SP + 72u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 72u, c.V1);
            c.RA = 2147584920u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            TransMatrix(c, m);
            // A0 = S2-64 is the same address as S1+32, the area the lines after this call read
            // back.
            t172 = c.S2;
            c.A0 = c.S2 - 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, -64, c.A0, t172);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2147584932u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80018988(c, m);
            // S0 = 2147942400-29032 is the base of a second block; the later write to
            // 2147942400-28876 lands at offset 156 of this same block.
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t174 = c.V0;
            c.S0 = c.V0 - 29032u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -29032, c.S0, t174);
            c.A0 = as0.ReadU32(c.S0 + 272u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 272u, c.A0);
            // Copies the 32 bytes at S1+32..S1+60 word by word to S2-32..S2-4, which is
            // S1+64..S1+92. This runs after func_80018988, so the copy sees whatever that call
            // left at S1+32.
            c.T3 = as0.ReadU32(c.S1 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S1 + 32u, c.T3);
            c.T4 = as0.ReadU32(c.S1 + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S1 + 36u, c.T4);
            c.T5 = as0.ReadU32(c.S1 + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S1 + 40u, c.T5);
            c.T6 = as0.ReadU32(c.S1 + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S1 + 44u, c.T6);
            as0.WriteU32(c.S2 - 32u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S2 - 32u, c.T3);
            as0.WriteU32(c.S2 - 28u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S2 - 28u, c.T4);
            as0.WriteU32(c.S2 - 24u, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S2 - 24u, c.T5);
            as0.WriteU32(c.S2 - 20u, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S2 - 20u, c.T6);
            c.T3 = as0.ReadU32(c.S1 + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S1 + 48u, c.T3);
            c.T4 = as0.ReadU32(c.S1 + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S1 + 52u, c.T4);
            c.T5 = as0.ReadU32(c.S1 + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S1 + 56u, c.T5);
            c.T6 = as0.ReadU32(c.S1 + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S1 + 60u, c.T6);
            as0.WriteU32(c.S2 - 16u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S2 - 16u, c.T3);
            as0.WriteU32(c.S2 - 12u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S2 - 12u, c.T4);
            as0.WriteU32(c.S2 - 8u, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S2 - 8u, c.T5);
            as0.WriteU32(c.S2 - 4u, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S2 - 4u, c.T6);
            // SetGeomOffset_main gets A0 = word at +272 plus 256 and A1 = word at +276 plus (word
            // at +104 >> 8) plus 108; for example, 0, 0 and 1280 give A0 = 256 and A1 = 113.
            c.V0 = as0.ReadU32(c.S0 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 104u, c.V0);
            c.A1 = as0.ReadU32(c.S0 + 276u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 276u, c.A1);
            uint t174_;
            t174_ = c.A0;
            c.A0 = c.A0 + 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 256, c.A0, t174_);
            uint t175_;
            t175_ = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t175_);
            uint t176_;
            t176_ = c.A1;
            uint t177_;
            t177_ = c.V0;
            c.A1 = t176_ + t177_;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, t176_, t177_);
            uint t178_;
            t178_ = c.A1;
            c.A1 = c.A1 + 108u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 108, c.A1, t178_);
            c.RA = 2147585036u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetGeomOffset_main(c, m);
            // The word at 2147876864+2172 gates the block below. When it is nonzero, both paths
            // only set V1 to the upper base; otherwise the word at S0+104 is updated.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = as0.ReadU32(c.V0 + 2172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2172u, c.V0);
            uint t180;
            uint t182;
            uint t184;
            uint t186_;
            uint t188_;
            uint t190_;
            uint t192;
            uint t194;
            uint t196;
            uint t198;
            uint t200;
            uint t202;
            uint t204;
            uint t206;
            uint t208;
            uint t210;
            if (c.V0 != 0u)
            {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = as0.ReadU32(c.S0 + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 104u, c.V0);
                t180 = c.V0;
                // V1 = word >> 8 keeps the sign; a zero result stores 0 back, which also clears
                // any low bits the word had.
                c.V1 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 8, c.V1, t180);
                if (c.V1 == 0u)
                {
                    as0.WriteU32(c.S0 + 104u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 104u, 0u);
                }
                else
                {
                    // A nonzero V1 moves one step toward zero and flips sign: positive V1 gives 1
                    // - V1, and negative V1 ends as ~V1 = -V1 - 1. V1 = 3 stores -2 << 8 = -512,
                    // V1 = -3 stores 512, and V1 of 1 or -1 stores 0.
                    if ((int)c.V1 <= 0)
                    {
                        t182 = 0u;
                        t184 = c.V1;
                        c.V0 = t182 - t184;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, t182, t184);
                        t192 = 0u;
                        t194 = c.V1;
                        c.V0 = ~(t192 | t194);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, t192, t194);
                    }
                    else
                    {
                        t186_ = 0u;
                        t188_ = c.V1;
                        c.V0 = t186_ - t188_;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, t186_, t188_);
                        t190_ = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t190_);
                    }
                    // Shifting back by 8 drops the low bits, so the stored value is always a
                    // multiple of 256.
                    t196 = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t196);
                    as0.WriteU32(c.S0 + 104u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 104u, c.V0);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    t198 = c.V0;
                    // A0 is the same base as S0. The clamp below runs only while the word at +544
                    // is zero, and it sets that word to 1 first, so later passes skip the clamp
                    // while it stays nonzero.
                    c.A0 = c.V0 - 29032u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -29032, c.A0, t198);
                    c.V0 = as0.ReadU32(c.A0 + 544u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 544u, c.V0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        as0.WriteU32(c.A0 + 544u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 544u, c.V0);
                        // V1 still holds the pre-update value, so its magnitude times 32 is
                        // clamped into 200..255 and stored at +548. For example, |V1| = 3 gives
                        // 96, stored as 200; 7 gives 224, stored as is; 10 gives 320, stored as
                        // 255.
                        if ((int)c.V1 >= 0)
                        {
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        }
                        else
                        {
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                            t200 = 0u;
                            t202 = c.V0;
                            c.V0 = t200 - t202;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t200, t202);
                        }
                        t204 = c.V0;
                        c.V1 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 5, c.V1, t204);
                        t206 = c.V1;
                        c.V0 = (uint)((int)c.V1 < 255 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 255, c.V0, t206);
                        if (c.V0 == 0u)
                        {
                            t208 = c.V1;
                            c.V0 = (uint)((int)c.V1 < 200 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 200, c.V0, t208);
                            c.V0 = 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            as0.WriteU32(c.A0 + 548u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 548u, c.V0);
                        }
                        else
                        {
                            t210 = c.V1;
                            c.V0 = (uint)((int)c.V1 < 200 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 200, c.V0, t210);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 200u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                as0.WriteU32(c.A0 + 548u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 548u, c.V0);
                            }
                            else
                            {
                                c.V0 = 200u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                as0.WriteU32(c.A0 + 548u, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 548u, c.V1);
                            }
                        }
                    }
                }
                // Both outer paths end with V1 at the upper base, which the code after the branch
                // needs to rebuild S0.
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            uint t212;
            t212 = c.V1;
            // S0 was reused for the second block, so it is set back to the address S2 holds, and
            // S1 to S2-96.
            c.S0 = c.V1 + 23792u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, 23792, c.S0, t212);
            uint t214;
            t214 = c.S0;
            c.S1 = c.S0 - 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -96, c.S1, t214);
            // Arguments for func_80032DF8 are A0 = word at S1+212, A1 = 41, and A2 and A3 = 0. The
            // fifth to seventh arguments go in the o32 stack slots: SP+16 = 0, SP+20 = 2 and SP+24
            // = 0.
            c.A1 = 41u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = as0.ReadU32(c.S1 + 212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 212u, c.A0);
            c.V1 = as0.ReadU32(c.V1 + 23792u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 23792u, c.V1);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            as0.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            as0.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            as0.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            // The six words at S0+0..S0+20 are copied into the second block at +244..+264 in the
            // same order; A2 and A3 are zeroed only after their loaded values have been stored.
            c.A2 = as0.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 4u, c.A2);
            c.A3 = as0.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 8u, c.A3);
            c.T0 = as0.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 12u, c.T0);
            c.T1 = as0.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 16u, c.T1);
            c.T2 = as0.ReadU32(c.S0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S0 + 20u, c.T2);
            uint t216;
            t216 = c.V0;
            c.V0 = c.V0 - 29032u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -29032, c.V0, t216);
            as0.WriteU32(c.V0 + 248u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 248u, c.A2);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            as0.WriteU32(c.V0 + 252u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0 + 252u, c.A3);
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            as0.WriteU32(c.V0 + 244u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 244u, c.V1);
            as0.WriteU32(c.V0 + 256u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0 + 256u, c.T0);
            as0.WriteU32(c.V0 + 260u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V0 + 260u, c.T1);
            as0.WriteU32(c.V0 + 264u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V0 + 264u, c.T2);
            c.RA = 2147585296u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The result in V0 picks a case: 8, 2048 and 4096 leave memory as it is, while any
            // other value stores the word at S0+52 masked to its low 12 bits into S1+276 (for
            // example, 5000 becomes 904).
            func_80032DF8(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            c.V0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 2048u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 2048u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 4096u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 4096u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        uint t218_;
                        c.V0 = as0.ReadU32(c.S0 + 52u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 52u, c.V0);
                        t218_ = c.V0;
                        c.V0 = c.V0 & 4095u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, t218_);
                        as0.WriteU32(c.S1 + 276u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 276u, c.V0);
                    }
                }
            }
            // S0 = 2147876864+23696 equals the S1 used above, so the word read at S0+276 is the
            // one just possibly rewritten; it is copied to offset 156 of the second block.
            c.S0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint t219;
            t219 = c.S0;
            c.S0 = c.S0 + 23696u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 23696, c.S0, t219);
            c.A0 = as0.ReadU32(c.S0 + 276u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 276u, c.A0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            as0.WriteU32(c.V0 - 28876u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 28876u, c.A0);
            c.RA = 2147585368u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The two calls on that word give results that are shifted right arithmetically by 4
            // and stored as the vector [first, 0, second] at S0+304, where S1 now points. For
            // example, a result of 4096 is stored as 256.
            func_8003C2F0(c, m);
            uint t220;
            t220 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, t220);
            c.A0 = as0.ReadU32(c.S0 + 276u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 276u, c.A0);
            uint t221;
            t221 = c.S0;
            c.S1 = c.S0 + 304u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, 304, c.S1, t221);
            as0.WriteU32(c.S0 + 304u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 304u, c.V0);
            as0.WriteU32(c.S1 + 4u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 4u, 0u);
            c.RA = 2147585392u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8003C364(c, m);
            // S0+204 holds a pointer, and the word 16 bytes into what it points at is passed as A0
            // to func_80018EBC.
            c.V1 = as0.ReadU32(c.S0 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 204u, c.V1);
            uint t222;
            t222 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, t222);
            as0.WriteU32(c.S1 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
            c.A0 = as0.ReadU32(c.V1 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 16u, c.A0);
            c.RA = 2147585416u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80018EBC(c, m);
            // Restores RA and S0 to S4 from the slots written in the prologue and releases the
            // 104-byte frame, so the caller gets back the S registers it had on entry.
            c.RA = as0.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100u, c.RA);
            c.S4 = as0.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96u, c.S4);
            c.S3 = as0.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92u, c.S3);
            c.S2 = as0.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
            c.S1 = as0.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
            c.S0 = as0.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
            uint t223;
            t223 = c.SP;
            c.SP = c.SP + 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, t223);
        }
    }
}
