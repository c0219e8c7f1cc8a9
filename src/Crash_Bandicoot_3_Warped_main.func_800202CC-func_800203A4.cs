/*
 * Two guest routines transform a three-word point, read through A0, into a result written as three
 * 32-bit words at the A1 pointer. Each routine first calls SetRotMatrix and SetTransMatrix_main on
 * two fixed global blocks. It then subtracts a reference triple stored 64 bytes past the rotation
 * block, shifts each difference right by 8 and packs the results as 16-bit values. func_800202CC
 * passes them to RotTrans and rescales its output. func_800203A4 passes them to RotTransPers and
 * ReadSZfifo3 and offsets and scales their results. Both keep guest stack discipline: they save
 * S0, S1 and RA, restore them, and leave SP as they found it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Expects A0 to point at three 32-bit words and A1 at a writable three-word output. Uses a
        /// 64-byte frame: halves at SP+16..20 hold the packed vector, SP+24..32 hold the input
        /// copy, SP+40 is the third argument to RotTrans, and SP+48/52/56 save S0/S1/RA. On return
        /// the output holds (x&lt;&lt;8, -(y&lt;&lt;8), z&lt;&lt;8), where x, y and z are the words
        /// at A1 after RotTrans. V0 holds a fixed constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800202CC(CpuContext c, IMemory m)
        {
            // The cast goes through object to reach the concrete PSMemory, so a different IMemory
            // implementation fails here with InvalidCastException.
            PSMemory mem = (PSMemory)(object)m;
            uint spBefore = c.SP;
            // SP is lowered before any store, so every SP-relative slot below lies inside this
            // frame. The same 64 is added back at exit.
            c.SP = c.SP - 64u;
            // Each guest operation is mirrored to PgxpCpu when tracking is on, using MIPS register
            // numbers (29 SP, 31 RA, 16 S0, 17 S1, 2 V0, 3 V1, 4 to 7 A0 to A3) and passing the
            // result and source values.
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-64), c.SP, spBefore);
            }
            // S0, S1 and RA are saved because this routine overwrites all three. RA is rewritten
            // before each call below, and all three are reloaded from these slots at the end.
            mem.WriteU32(c.SP + 52u, c.S1);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 52u, c.S1);
            }
            // The output pointer moves into S1 so that A1 can serve as scratch and as a call
            // argument. It is read back from S1 after RotTrans.
            c.S1 = c.A1;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 5, c.S1);
            }
            mem.WriteU32(c.SP + 56u, c.RA);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 56u, c.RA);
            }
            mem.WriteU32(c.SP + 48u, c.S0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 48u, c.S0);
            }
            // The three input words are copied to SP+24, +28 and +32 before A0 is repointed. This
            // is why they stay available after the matrix calls.
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0, c.V0);
            }
            c.S0 = 2147876864u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
            mem.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            }
            c.V0 = mem.ReadU32(c.A0 + 4u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
            }
            uint s0Base = c.S0;
            // S0 becomes the fixed base plus 23728. It serves as the SetRotMatrix argument, and 64
            // bytes past it is the reference triple read later.
            c.S0 = c.S0 + 23728u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, (short)23728, c.S0, s0Base);
            }
            mem.WriteU32(c.SP + 28u, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 28u, c.V0);
            }
            c.V0 = mem.ReadU32(c.A0 + 8u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
            }
            // A0 is overwritten only after the third input word at A0+8 has been loaded.
            c.A0 = c.S0;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            mem.WriteU32(c.SP + 32u, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 32u, c.V0);
            }
            // Before each call RA is loaded with a fixed guest address. This is why the entry RA
            // had to be saved at SP+56.
            c.RA = 2147615496u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            SetRotMatrix(c, m);
            c.A0 = 2147876864u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            uint a0Base = c.A0;
            // The translation block sits 64 bytes below the rotation block, at base + 23664
            // against base + 23728.
            c.A0 = c.A0 + 23664u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, (short)23664, c.A0, a0Base);
            }
            c.RA = 2147615508u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            SetTransMatrix_main(c, m);
            uint spForA0 = c.SP;
            // A0 now points at the packed 16-bit vector, which is filled in below before RotTrans
            // runs.
            c.A0 = c.SP + 16u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, (short)16, c.A0, spForA0);
            }
            // The first reference word is read at S0+64 before S0 is advanced. The next two are
            // read at the new S0+4 and S0+8, so the triple is contiguous.
            c.V1 = mem.ReadU32(c.S0 + 64u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 64u, c.V1);
            }
            uint s0Offset = c.S0;
            c.S0 = c.S0 + 64u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, (short)64, c.S0, s0Offset);
            }
            uint spForA2 = c.SP;
            // A2 is the third RotTrans argument, pointing at the frame slot SP+40.
            c.A2 = c.SP + 40u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 29, (short)40, c.A2, spForA2);
            }
            c.V0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            }
            c.A1 = mem.ReadU32(c.S0 + 4u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S0 + 4u, c.A1);
            }
            uint xValue = c.V0;
            uint xOrigin = c.V1;
            // The subtraction wraps as unsigned. Read as signed, it equals input x minus reference
            // x.
            c.V0 = xValue - xOrigin;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, xValue, xOrigin);
            }
            c.V1 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.SP + 28u, c.V1);
            }
            uint xDelta = c.V0;
            // An arithmetic shift keeps the sign. For example, a difference of 4608 gives 18 and a
            // difference of -512 gives -2. Only the low 16 bits are stored, so a shifted value
            // outside -32768..32767 wraps.
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 8, c.V0, xDelta);
            }
            mem.WriteU16(c.SP + 16u, (ushort)c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 16u, c.V0);
            }
            c.V0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 32u, c.V0);
            }
            uint yValue = c.V1;
            uint yOrigin = c.A1;
            c.V1 = yValue - yOrigin;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 5, c.V1, yValue, yOrigin);
            }
            // A1 is reused as scratch for the reference z here. Its final argument value is
            // assigned only after this use.
            c.A1 = mem.ReadU32(c.S0 + 8u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S0 + 8u, c.A1);
            }
            uint yDelta = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 8, c.V1, yDelta);
            }
            mem.WriteU16(c.SP + 18u, (ushort)c.V1);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.SP + 18u, c.V1);
            }
            uint zValue = c.V0;
            uint zOrigin = c.A1;
            c.V0 = zValue - zOrigin;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 5, c.V0, zValue, zOrigin);
            }
            uint zDelta = c.V0;
            // The z component is scaled the same way as x and y. For example, a difference of 2560
            // becomes 10 and is stored at SP+20.
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 8, c.V0, zDelta);
            }
            // A1 is set to the output pointer only now, because until this point it held reference
            // values.
            c.A1 = c.S1;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 17, c.A1);
            }
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.RA = 2147615588u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // RotTrans runs with A0 = packed vector, A1 = output words and A2 = SP+40. The
            // post-processing below reads the output through S1.
            RotTrans(c, m);
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1, c.V0);
            }
            c.V1 = mem.ReadU32(c.S1 + 4u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
            }
            uint outX = c.V0;
            // x and z are scaled up by 256, undoing the earlier >>8 in magnitude.
            c.V0 = c.V0 << 8;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 8, c.V0, outX);
            }
            uint outY = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 8, c.V1, outY);
            }
            mem.WriteU32(c.S1, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1, c.V0);
            }
            c.V0 = mem.ReadU32(c.S1 + 8u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 8u, c.V0);
            }
            uint zero = 0u;
            uint scaledY = c.V1;
            // y is negated after scaling. For example, a y of 3 from RotTrans becomes 768 and is
            // stored as -768 (0xFFFFFD00).
            c.V1 = zero - scaledY;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 0, 3, c.V1, zero, scaledY);
            }
            mem.WriteU32(c.S1 + 4u, c.V1);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S1 + 4u, c.V1);
            }
            uint outZ = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 8, c.V0, outZ);
            }
            mem.WriteU32(c.S1 + 8u, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
            }
            // The saved registers are reloaded from the same slots they were written to at entry.
            // SP is adjusted last, because these loads are SP-relative.
            c.RA = mem.ReadU32(c.SP + 56u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 56u, c.RA);
            }
            c.S1 = mem.ReadU32(c.SP + 52u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 52u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 48u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 48u, c.S0);
            }
            // The same fixed constant is loaded into V0 at exit in both routines.
            c.V0 = 4294967041u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            uint spRestore = c.SP;
            c.SP = c.SP + 64u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)64, c.SP, spRestore);
            }
        }

        /// <summary>
        /// Same input and output contract as func_800202CC, with an 80-byte frame: SP+40 and +44
        /// receive two RotTransPers results, SP+48 a third, SP+52/56/60 the ReadSZfifo3 outputs,
        /// and SP+64/68/72 save S0/S1/RA. The output becomes ((sx-256)&lt;&lt;8, (108-sy)&lt;&lt;8,
        /// word at SP+60 &lt;&lt;8).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800203A4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)(object)m;
            uint spBefore = c.SP;
            // The frame is 16 bytes larger than in func_800202CC so that it can hold the extra
            // result slots at SP+44 through SP+60.
            c.SP = c.SP - 80u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-80), c.SP, spBefore);
            }
            mem.WriteU32(c.SP + 68u, c.S1);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 68u, c.S1);
            }
            c.S1 = c.A1;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 5, c.S1);
            }
            mem.WriteU32(c.SP + 72u, c.RA);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 72u, c.RA);
            }
            mem.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 64u, c.S0);
            }
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0, c.V0);
            }
            c.S0 = 2147876864u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
            mem.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            }
            c.V0 = mem.ReadU32(c.A0 + 4u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
            }
            uint s0Base = c.S0;
            c.S0 = c.S0 + 23728u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, (short)23728, c.S0, s0Base);
            }
            mem.WriteU32(c.SP + 28u, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 28u, c.V0);
            }
            c.V0 = mem.ReadU32(c.A0 + 8u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
            }
            // As in the first routine, A0 is repointed to the rotation block only after all three
            // input words are copied to the stack.
            c.A0 = c.S0;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            mem.WriteU32(c.SP + 32u, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 32u, c.V0);
            }
            c.RA = 2147615712u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            SetRotMatrix(c, m);
            c.A0 = 2147876864u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            uint a0Base = c.A0;
            c.A0 = c.A0 + 23664u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, (short)23664, c.A0, a0Base);
            }
            c.RA = 2147615724u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            SetTransMatrix_main(c, m);
            uint spForA0 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, (short)16, c.A0, spForA0);
            }
            uint spForA1 = c.SP;
            // RotTransPers takes four pointers: the packed vector in A0 and result slots at SP+40,
            // SP+44 and SP+48 in A1, A2 and A3.
            c.A1 = c.SP + 40u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 29, (short)40, c.A1, spForA1);
            }
            uint spForA2 = c.SP;
            c.A2 = c.SP + 44u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 29, (short)44, c.A2, spForA2);
            }
            c.V1 = mem.ReadU32(c.S0 + 64u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 64u, c.V1);
            }
            uint s0Offset = c.S0;
            c.S0 = c.S0 + 64u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, (short)64, c.S0, s0Offset);
            }
            c.V0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            }
            // A3 holds the reference y and then the reference z as scratch. It becomes the SP+48
            // argument only after both subtractions are done.
            c.A3 = mem.ReadU32(c.S0 + 4u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(7, c.S0 + 4u, c.A3);
            }
            uint xValue = c.V0;
            uint xOrigin = c.V1;
            c.V0 = xValue - xOrigin;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, xValue, xOrigin);
            }
            c.V1 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.SP + 28u, c.V1);
            }
            uint xDelta = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 8, c.V0, xDelta);
            }
            mem.WriteU16(c.SP + 16u, (ushort)c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 16u, c.V0);
            }
            c.V0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 32u, c.V0);
            }
            uint yValue = c.V1;
            uint yOrigin = c.A3;
            c.V1 = yValue - yOrigin;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 7, c.V1, yValue, yOrigin);
            }
            c.A3 = mem.ReadU32(c.S0 + 8u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(7, c.S0 + 8u, c.A3);
            }
            uint yDelta = c.V1;
            // Same >>8 scaling as the x and z components. For example, a difference of -1024 gives
            // -4, stored at SP+18 as 0xFFFC.
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 8, c.V1, yDelta);
            }
            mem.WriteU16(c.SP + 18u, (ushort)c.V1);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.SP + 18u, c.V1);
            }
            uint zValue = c.V0;
            uint zOrigin = c.A3;
            c.V0 = zValue - zOrigin;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 7, c.V0, zValue, zOrigin);
            }
            uint zDelta = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 8, c.V0, zDelta);
            }
            uint spForA3 = c.SP;
            // A3 is assigned its argument value last, after the reference z it held has been
            // consumed.
            c.A3 = c.SP + 48u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 29, (short)48, c.A3, spForA3);
            }
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.RA = 2147615808u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // After this call, the halves at SP+40 and SP+42 are read as signed values and the
            // word at SP+60 is read after the next call.
            RotTransPers(c, m);
            uint spForFifoA0 = c.SP;
            // The ReadSZfifo3 arguments A0, A1 and A2 are set up before the result post-processing
            // that runs between the two calls. Of the three slots, only SP+60 is read back.
            c.A0 = c.SP + 52u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, (short)52, c.A0, spForFifoA0);
            }
            uint spForFifoA1 = c.SP;
            c.A1 = c.SP + 56u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 29, (short)56, c.A1, spForFifoA1);
            }
            // The half at SP+40 is sign-extended, so a stored 0xFFF0 gives -16 before the offset.
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 40u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.SP + 40u, c.V0);
            }
            uint spForFifoA2 = c.SP;
            c.A2 = c.SP + 60u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 29, (short)60, c.A2, spForFifoA2);
            }
            uint screenX = c.V0;
            // For example, a value of 300 becomes 44, and after <<8 it is 11264, stored as the
            // first output word.
            c.V0 = c.V0 - 256u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(-256), c.V0, screenX);
            }
            uint screenXCentered = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 8, c.V0, screenXCentered);
            }
            mem.WriteU32(c.S1, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1, c.V0);
            }
            // The second half sits directly after the first, at SP+42, and is also sign-extended.
            c.V1 = (uint)(short)mem.ReadU16(c.SP + 42u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.SP + 42u, c.V1);
            }
            c.V0 = 108u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            uint centerY = c.V0;
            uint screenY = c.V1;
            // The order is reversed compared with x: 108 minus the value. For example, a value of
            // 100 gives 8, then 2048 after scaling, and a value of 120 gives -12, stored as -3072.
            c.V0 = centerY - screenY;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, centerY, screenY);
            }
            uint screenYCentered = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 8, c.V0, screenYCentered);
            }
            mem.WriteU32(c.S1 + 4u, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 4u, c.V0);
            }
            c.RA = 2147615860u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // The call is made after the first two output words are written, so that A0 to A2
            // point at slots not touched by that post-processing.
            ReadSZfifo3(c, m);
            // Only the word at SP+60 is used. It is scaled by 256, so 40 becomes 10240 in the
            // third output word.
            c.V1 = mem.ReadU32(c.SP + 60u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.SP + 60u, c.V1);
            }
            uint depth = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 8, c.V1, depth);
            }
            mem.WriteU32(c.S1 + 8u, c.V1);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S1 + 8u, c.V1);
            }
            c.RA = mem.ReadU32(c.SP + 72u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 72u, c.RA);
            }
            c.S1 = mem.ReadU32(c.SP + 68u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 64u);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            }
            // V0 gets the same fixed exit constant as func_800202CC.
            c.V0 = 4294967041u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            uint spRestore = c.SP;
            // Adding back exactly the 80 bytes taken at entry leaves SP unchanged for the caller.
            c.SP = c.SP + 80u;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)80, c.SP, spRestore);
            }
        }

    }
}
