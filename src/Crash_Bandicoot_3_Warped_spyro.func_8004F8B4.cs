/*
 * Updates the object whose address is in A0. Chained table lookups copy a byte into offset 0x41
 * and a word into offset 8. When one looked-up word is nonzero, the object is prepended to a
 * linked list chosen by a cell index built from its words at 0xC and 0x10. A 3x3 fixed-point
 * matrix is then composed on the GTE: it starts from identity, and one block from two halfword
 * tables is applied for each of the three low bytes of the word at 0x44. The packed result is
 * stored at offsets 0x20–0x30. PGXP tracking calls only report each register operation.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Gte;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Expects A0 to hold the object address and reads no other argument register. A1–A3, T0–T6
        /// and At are all written before they are read. On return T7 equals the incoming A0, and
        /// the other registers hold scratch values from the path taken. GTE control registers 5–7
        /// are left at zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004F8B4(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory. Every read and write
            // below goes through this typed reference.
            global::RecompOne.Runtime.Memory.PSMemory mem = (global::RecompOne.Runtime.Memory.PSMemory)m;
            // 0x8004F8B4: lhu $at, 0x36($a0)
            c.At = mem.ReadU16((c.A0 + 54u));
            // Each CpuTracking block reports the operation just done to the PGXP tracker. It
            // passes MIPS register numbers (1 at, 2 v0, 3 v1, 4 a0, 5 a1, 6 a2, 7 a3, 8–15 t0–t7)
            // along with the values involved. The halfword just read from 0x36 is the first of
            // three indices taken from the object.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(1, (c.A0 + 54u), c.At);
            }
            // 0x8004F8B8: lui $v0, 0x8007
            c.V0 = 2147942400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // 0x8004F8BC: addiu $v0, $v0, 0x2620
            uint pgxpV0P8004F8BCby = c.V0;
            // The add is a plain unsigned sum. 0x80070000 + 0x2620 does not carry into the upper
            // half.
            c.V0 = c.V0 + 9760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)9760, c.V0, pgxpV0P8004F8BCby);
            }
            // 0x8004F8C0: sll $at, $at, 2
            uint pgxpAtP8004F8C0do = c.At;
            // Scaling the zero-extended halfword by 4 gives a byte offset of at most 0x3FFFC. Its
            // sum with the base therefore stays within 32 bits.
            c.At = (c.At << 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(1, 1, 2, c.At, pgxpAtP8004F8C0do);
            }
            // 0x8004F8C4: addu $at, $at, $v0
            uint pgxpAtP8004F8C4if = c.At;
            // Both operands are captured before the add. The tracker still receives the source
            // values when the destination is one of the sources, as At is here.
            uint pgxpV0P8004F8C4in = c.V0;
            c.At = pgxpAtP8004F8C4if + pgxpV0P8004F8C4in;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 2, c.At, pgxpAtP8004F8C4if, pgxpV0P8004F8C4in);
            }
            // 0x8004F8C8: lbu $v0, 0x3c($a0)
            c.V0 = mem.ReadU8((c.A0 + 60u));
            // Byte loads are reported with Invalidate on the destination instead of a load call.
            // This byte from 0x3C is the second index; it picks a word in the block that At points
            // to after the next load.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            // 0x8004F8CC: lw $at, 0($at)
            c.At = mem.ReadU32(c.At);
            // At now holds P, the pointer read from the table entry. P stays in At for several
            // steps because it is used twice: as the base for the byte-indexed load at P + 0x38,
            // and for the two loads at offset 0x14.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(1, c.At, c.At);
            }
            // 0x8004F8D0: sll $v0, $v0, 2
            uint pgxpV0P8004F8D0is = c.V0;
            // The second index becomes a word offset. After the add and the +0x38 load, V0 = Q,
            // the word at P + 0x38 + 4·byte. For byte 2 that reads P + 0x40.
            c.V0 = (c.V0 << 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, pgxpV0P8004F8D0is);
            }
            // 0x8004F8D4: addu $v0, $v0, $at
            uint pgxpV0P8004F8D4on = c.V0;
            uint pgxpAtP8004F8D4or = c.At;
            c.V0 = pgxpV0P8004F8D4on + pgxpAtP8004F8D4or;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 1, c.V0, pgxpV0P8004F8D4on, pgxpAtP8004F8D4or);
            }
            // 0x8004F8D8: lbu $v1, 0x3e($a0)
            c.V1 = mem.ReadU8((c.A0 + 62u));
            // V1 gets the third index, the byte at 0x3E. Shifted left by 3, it becomes a stride of
            // 8 bytes into the block that Q points to.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            }
            // 0x8004F8DC: lw $v0, 0x38($v0)
            c.V0 = mem.ReadU32((c.V0 + 56u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.V0 + 56u), c.V0);
            }
            // 0x8004F8E0: sll $v1, $v1, 3
            uint pgxpV1P8004F8E0add = c.V1;
            c.V1 = (c.V1 << 3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 3, c.V1, pgxpV1P8004F8E0add);
            }
            // 0x8004F8E4: lbu $a1, 0xc($v0)
            c.A1 = mem.ReadU8((c.V0 + 12u));
            // This byte is read at Q + 0xC before V0 is advanced by the stride below. It therefore
            // comes from Q itself, not from the strided entry, and it is copied to the object at
            // 0x41.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
            }
            // 0x8004F8E8: addu $v0, $v0, $v1
            uint pgxpV0P8004F8E8and = c.V0;
            uint pgxpV1P8004F8E8bvg = c.V1;
            // V0 = Q + 8·byte. The load that follows reads word W at that address plus 0x24; for
            // byte 3 that is Q + 0x3C.
            c.V0 = pgxpV0P8004F8E8and + pgxpV1P8004F8E8bvg;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, pgxpV0P8004F8E8and, pgxpV1P8004F8E8bvg);
            }
            // 0x8004F8EC: lw $v1, 0x24($v0)
            c.V1 = mem.ReadU32((c.V0 + 36u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.V0 + 36u), c.V1);
            }
            // 0x8004F8F0: sb $a1, 0x41($a0)
            mem.WriteU8((c.A0 + 65u), (byte)c.A1);
            // The store writes only the low 8 bits of A1, which already fits because it came from
            // a byte load.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 65u, c.A1);
            }
            // 0x8004F8F4: srl $v1, $v1, 19
            uint pgxpV1P8004F8F4bvh = c.V1;
            // The shift by 19 and the mask 0x1C keep bits 21–23 of W multiplied by 4, giving a
            // word offset from 0 to 28. For W = 0x00A00000, W >> 19 = 0x14, and 0x14 & 0x1C = 0x14
            // = 20.
            c.V1 = (c.V1 >> 19);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 3, 19, c.V1, pgxpV1P8004F8F4bvh);
            }
            // 0x8004F8F8: andi $v1, $v1, 0x1c
            uint pgxpV1P8004F8F8bvi = c.V1;
            c.V1 = (c.V1 & 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, (ushort)28, c.V1, pgxpV1P8004F8F8bvi);
            }
            // 0x8004F8FC: addu $v0, $at, $v1
            uint pgxpAtP8004F8FCbvj = c.At;
            uint pgxpV1P8004F8FCbvk = c.V1;
            // V0 = P + that offset, so the next load reads P + 0x14 + offset; with the example
            // offset 20 it reads P + 0x28. When bits 21–23 of W are all zero, it reads the same
            // word as the At load that follows.
            c.V0 = pgxpAtP8004F8FCbvj + pgxpV1P8004F8FCbvk;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 1, 3, c.V0, pgxpAtP8004F8FCbvj, pgxpV1P8004F8FCbvk);
            }
            // 0x8004F900: lw $v0, 0x14($v0)
            c.V0 = mem.ReadU32((c.V0 + 20u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.V0 + 20u), c.V0);
            }
            // 0x8004F904: lw $at, 0x14($at)
            c.At = mem.ReadU32((c.At + 20u));
            // At is replaced by the word at P + 0x14, because P is not needed after this. That
            // word decides whether the object is linked into a list, and its sign decides whether
            // 1024 is added to the cell index.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(1, (c.At + 20u), c.At);
            }
            // 0x8004F908: sw $v0, 8($a0)
            mem.WriteU32((c.A0 + 8u), c.V0);
            // The value stored at offset 8 is the offset-selected word, not the At word. The two
            // differ only when the offset taken from W is nonzero.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.A0 + 8u), c.V0);
            }
            // 0x8004F90C: addiu $v0, $zero, -1
            c.V0 = 0u + 4294967295u;
            // V0 = 0xFFFFFFFF, so each halfword store of it writes 0xFFFF to offset 0x34. When the
            // At word is zero, only that store runs and the object is not linked anywhere.
            // Otherwise, offset 0x34 is later overwritten with the cell index.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            // 0x8004F910: beql $at, $zero, L_8004F928
            if (c.At == 0u)
            {
                // 0x8004F914: sh $v0, 0x34($a0)
                mem.WriteU16((c.A0 + 52u), (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.A0 + 52u), c.V0);
                }
            }
            else
            {
                // 0x8004F918: sh $v0, 0x34($a0)
                mem.WriteU16((c.A0 + 52u), (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.A0 + 52u), c.V0);
                }
                // 0x8004F91C: lw $v0, 0xc($a0)
                c.V0 = mem.ReadU32((c.A0 + 12u));
                // The words at offsets 0xC and 0x10 are the two inputs of the cell index computed
                // below. They are read here while A0 still holds the object address.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.A0 + 12u), c.V0);
                }
                // 0x8004F920: lw $v1, 0x10($a0)
                c.V1 = mem.ReadU32((c.A0 + 16u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.A0 + 16u), c.V1);
                }
                // 0x8004F924: lui $a1, 0x8007
                c.A1 = 2147942400u;
                // After the subtraction below, A1 becomes 0x80070000 − 0x874 = 0x80071DAC. The
                // word stored there is B, the base of an array of 4-byte list heads indexed by
                // cell.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                }
                // 0x8004F928: addiu $a1, $a1, -0x874
                uint pgxpA1P8004F928bvl = c.A1;
                c.A1 = (c.A1 - 2164u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)(-2164), c.A1, pgxpA1P8004F928bvl);
                }
                // 0x8004F92C: lw $a1, 0($a1)
                c.A1 = mem.ReadU32(c.A1);
                // Loading B in place replaces the fixed address with the array base. From here on,
                // A1 is only used as that base.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1, c.A1);
                }
                // 0x8004F930: srl $v0, $v0, 0xd
                uint pgxpV0P8004F930bvm = c.V0;
                // Both words are shifted logically by 13, so they are treated as unsigned. One
                // step of the index covers 8192 units of each input.
                c.V0 = (c.V0 >> 13);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 13, c.V0, pgxpV0P8004F930bvm);
                }
                // 0x8004F934: srl $v1, $v1, 0xd
                uint pgxpV1P8004F934bvn = c.V1;
                c.V1 = (c.V1 >> 13);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 3, 13, c.V1, pgxpV1P8004F934bvn);
                }
                // 0x8004F938: sll $v1, $v1, 5
                uint pgxpV1P8004F938bvo = c.V1;
                // Index = (word at 0xC >> 13) + (word at 0x10 >> 13)·32. For 0xC = 0xC000 and 0x10
                // = 0x14000 this gives 6 + 10·32 = 326.
                c.V1 = (c.V1 << 5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 5, c.V1, pgxpV1P8004F938bvo);
                }
                // 0x8004F93C: addu $v0, $v0, $v1
                uint pgxpV0P8004F93Cbvp = c.V0;
                uint pgxpV1P8004F93Cbvq = c.V1;
                c.V0 = pgxpV0P8004F93Cbvp + pgxpV1P8004F93Cbvq;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, pgxpV0P8004F93Cbvp, pgxpV1P8004F93Cbvq);
                }
                // 0x8004F940: branch on the sign of $at
                if ((int)c.At < 0)
                {
                    // 0x8004F944: move $a2, $zero
                    c.A2 = 0u;
                    // A2 ends as 0 when the At word is negative as a signed 32-bit value, and as
                    // 1024 otherwise. The non-negative path clears A2 first and then loads 1024.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                }
                else
                {
                    // 0x8004F944: move $a2, $zero
                    c.A2 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                    // 0x8004F94C: li $a2, 0x400
                    c.A2 = 1024u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                }
                // 0x8004F950: addu $v0, $v0, $a2
                uint pgxpV0P8004F950bvs = c.V0;
                // Continuing the example, a non-negative At word makes the index 326 + 1024 =
                // 1350.
                uint pgxpA2P8004F950bvt = c.A2;
                c.V0 = pgxpV0P8004F950bvs + pgxpA2P8004F950bvt;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 6, c.V0, pgxpV0P8004F950bvs, pgxpA2P8004F950bvt);
                }
                // 0x8004F954: sh $v0, 0x34($a0)
                mem.WriteU16((c.A0 + 52u), (ushort)c.V0);
                // Only the low 16 bits of the index are kept at offset 0x34. The list slot address
                // below is computed from the full 32-bit value.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.A0 + 52u), c.V0);
                }
                // 0x8004F958: sll $v0, $v0, 2
                uint pgxpV0P8004F958bvu = c.V0;
                // Index times 4 is the byte offset of the head slot. For example, 1350 becomes
                // 5400.
                c.V0 = (c.V0 << 2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, pgxpV0P8004F958bvu);
                }
                // 0x8004F95C: addu $v0, $v0, $a1
                uint pgxpV0P8004F95Cbvv = c.V0;
                uint pgxpA1P8004F95Cbvw = c.A1;
                // V0 is now B + 4·index, the address of the head slot for this cell.
                c.V0 = pgxpV0P8004F95Cbvv + pgxpA1P8004F95Cbvw;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, pgxpV0P8004F95Cbvv, pgxpA1P8004F95Cbvw);
                }
                // 0x8004F960: lw $v1, 0($v0)
                c.V1 = mem.ReadU32(c.V0);
                // The current head is read before the slot is overwritten. Reversing these two
                // steps would lose whatever list the slot held.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0, c.V1);
                }
                // 0x8004F964: sw $a0, 0($v0)
                mem.WriteU32(c.V0, c.A0);
                // The slot now holds this object's address, which makes the object the first
                // element for its cell.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V0, c.A0);
                }
                // 0x8004F968: sw $v1, 4($a0)
                mem.WriteU32((c.A0 + 4u), c.V1);
                // The previous slot value goes into the object's link word at offset 4, so the
                // object is prepended. Whatever the slot held, including zero, becomes the link.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (c.A0 + 4u), c.V1);
                }
            }
            // 0x8004F96C: move $t7, $a0
            uint pgxpA0P8004F96Cbvx = c.A0;
            // A0 is reused as scratch from here on, so T7 keeps the object address for the final
            // stores at 0x20–0x30. The tracker models this move as an add of 0.
            c.T7 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(15, 4, (short)0, c.T7, pgxpA0P8004F96Cbvx);
            }
            // 0x8004F970: lw $at, 0x44($t7)
            c.At = mem.ReadU32((c.T7 + 68u));
            // At = the word at 0x44. Its bytes 2, 1 and 0 each select one matrix block, applied in
            // that order, and byte 3 is not read.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(1, (c.T7 + 68u), c.At);
            }
            // 0x8004F974: lui $v0, 0x8006
            c.V0 = 2147876864u;
            // V0 becomes 0x80066A88 and V1 becomes 0x80066B08, two halfword table bases 0x80 bytes
            // apart. Each block reads the same byte offset k from both: p from the V1 table and q
            // from the V0 table.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // 0x8004F978: addiu $v0, $v0, 0x6a88
            uint pgxpV0P8004F978bvy = c.V0;
            c.V0 = c.V0 + 27272u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)27272, c.V0, pgxpV0P8004F978bvy);
            }
            // 0x8004F97C: lui $v1, 0x8006
            c.V1 = 2147876864u;
            // Both bases stay in V0 and V1 until the end. None of the three blocks writes these
            // registers.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            // 0x8004F980: addiu $v1, $v1, 0x6b08
            uint pgxpV1P8004F980bvz = c.V1;
            c.V1 = c.V1 + 27400u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)27400, c.V1, pgxpV1P8004F980bvz);
            }
            // 0x8004F984: li $t2, 0x1000
            c.T2 = 4096u;
            // T2–T6 hold the rotation matrix in GTE control-register packing: 0 = RT11 | RT12<<16,
            // 1 = RT13 | RT21<<16, 2 = RT22 | RT23<<16, 3 = RT31 | RT32<<16, 4 = RT33. In the
            // GTE's 12-bit fraction format 0x1000 is 1.0, so these start as identity. The writes
            // after them load it into control registers 0–4 and zero the translation registers
            // 5–7.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2);
            }
            // 0x8004F988: move $t3, $zero
            c.T3 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(11, c.T3);
            }
            // 0x8004F98C: li $t4, 0x1000
            c.T4 = 4096u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(12, c.T4);
            }
            // 0x8004F990: move $t5, $zero
            c.T5 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(13, c.T5);
            }
            // 0x8004F994: li $t6, 0x1000
            c.T6 = 4096u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(14, c.T6);
            }
            // 0x8004F998: ctc2 $t2, $0
            RecompOne.Runtime.Gte.WriteControl(0, (uint)c.T2);
            // 0x8004F99C: ctc2 $t3, $1
            RecompOne.Runtime.Gte.WriteControl(1, (uint)c.T3);
            // 0x8004F9A0: ctc2 $t4, $2
            RecompOne.Runtime.Gte.WriteControl(2, (uint)c.T4);
            // 0x8004F9A4: ctc2 $t5, $3
            RecompOne.Runtime.Gte.WriteControl(3, (uint)c.T5);
            // 0x8004F9A8: ctc2 $t6, $4
            RecompOne.Runtime.Gte.WriteControl(4, (uint)c.T6);
            // 0x8004F9AC: ctc2 $zero, $5
            RecompOne.Runtime.Gte.WriteControl(5, (uint)0u);
            // 0x8004F9B0: ctc2 $zero, $6
            RecompOne.Runtime.Gte.WriteControl(6, (uint)0u);
            // 0x8004F9B4: ctc2 $zero, $7
            RecompOne.Runtime.Gte.WriteControl(7, (uint)0u);
            // 0x8004F9B8: srl $a0, $at, 0xf
            uint pgxpAtP8004F9B8bwa = c.At;
            // Shifting by 15 and masking with 0x1FE yields byte 2 already doubled as a halfword
            // offset. For At = 0x00123456, 0x123456 >> 15 = 0x24 = 0x12·2.
            c.A0 = (c.At >> 15);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 1, 15, c.A0, pgxpAtP8004F9B8bwa);
            }
            // 0x8004F9BC: andi $a0, $a0, 0x1fe
            uint pgxpA0P8004F9BCbwb = c.A0;
            c.A0 = (c.A0 & 510u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)510, c.A0, pgxpA0P8004F9BCbwb);
            }
            // 0x8004F9C0: beql $a0, $zero, L_8004F9E8
            if (c.A0 == 0u)
            {
                // 0x8004F9C4: addu $a1, $a0, $v1
                uint pgxpA0P8004F9C4bwc = c.A0;
                // When byte 2 is zero, this branch-likely delay-slot add is the only instruction
                // that runs, and the matrix stays identity.
                uint pgxpV1P8004F9C4bwd = c.V1;
                c.A1 = pgxpA0P8004F9C4bwc + pgxpV1P8004F9C4bwd;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 4, 3, c.A1, pgxpA0P8004F9C4bwc, pgxpV1P8004F9C4bwd);
                }
            }
            else
            {
                // 0x8004F9C8: addu $a1, $a0, $v1
                uint pgxpA0P8004F9C8bwe = c.A0;
                uint pgxpV1P8004F9C8bwf = c.V1;
                // A1 = 0x80066B08 + k and, next, A0 = 0x80066A88 + k. These are the addresses of p
                // and q for this byte.
                c.A1 = pgxpA0P8004F9C8bwe + pgxpV1P8004F9C8bwf;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 4, 3, c.A1, pgxpA0P8004F9C8bwe, pgxpV1P8004F9C8bwf);
                }
                // 0x8004F9CC: addu $a0, $a0, $v0
                uint pgxpA0P8004F9CCbwg = c.A0;
                uint pgxpV0P8004F9CCbwh = c.V0;
                c.A0 = pgxpA0P8004F9CCbwg + pgxpV0P8004F9CCbwh;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, pgxpA0P8004F9CCbwg, pgxpV0P8004F9CCbwh);
                }
                // 0x8004F9D0: lh $a1, 0($a1)
                c.A1 = mem.ReadU16(c.A1);
                // These halfword reads are assigned without a sign cast. Only the low 16 bits of
                // each reach the GTE, which takes vector components as signed 16-bit values.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.A1, c.A1);
                }
                // 0x8004F9D4: lh $a0, 0($a0)
                c.A0 = mem.ReadU16(c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.A0, c.A0);
                }
                // 0x8004F9D8: andi $a1, $a1, 0xffff
                uint pgxpAtP8004F9D8bwi = c.A1;
                // With the upper half cleared, writing A1 to data register 0 sets VX0 = p and VY0
                // = 0, and data register 1 gets q as VZ0. The MVMVA that follows multiplies RT by
                // vector 0 with no translation and writes IR1–IR3 (data registers 9–11).
                c.A1 = (c.A1 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, pgxpAtP8004F9D8bwi);
                }
                // 0x8004F9DC: mtc2 $a1, $0
                RecompOne.Runtime.Gte.Write(0, c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(0, 5, c.A1);
                }
                // 0x8004F9E0: mtc2 $a0, $1
                RecompOne.Runtime.Gte.Write(1, c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(1, 4, c.A0);
                }
                // 0x8004F9E8: cop2 0xa00003012
                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                // 0x8004F9EC: subu $a0, $zero, $a0
                uint pgxpAp8004F9ECbwj = c.A0;
                // The first product, RT·(p, 0, q), is now in IR1–IR3 and becomes the new first
                // column. −q is masked to 16 bits so that it alone fills VX0 for the second
                // product, RT·(−q, 0, p), which is the new third column. For q = 0x0800 the masked
                // value is 0xF800.
                c.A0 = (0u - pgxpAp8004F9ECbwj);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 0, 4, c.A0, 0u, pgxpAp8004F9ECbwj);
                }
                // 0x8004F9F0: andi $a0, $a0, 0xffff
                uint pgxpAp8004F9F0bwk = c.A0;
                c.A0 = (c.A0 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, pgxpAp8004F9F0bwk);
                }
                // 0x8004F9F4: andi $a1, $a1, 0xffff
                uint pgxpAt8004F9F4bwl = c.A1;
                // A1 is masked again so that data register 1 receives p with nothing in the upper
                // half. This makes VZ0 = p for the second product.
                c.A1 = (c.A1 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, pgxpAt8004F9F4bwl);
                }
                // 0x8004F9F8: mfc2 $a3, $9
                c.A3 = RecompOne.Runtime.Gte.Read(9);
                // The first column is read out before the second MVMVA overwrites IR1–IR3: A3 =
                // new RT11, T0 = new RT21, T1 = new RT31.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(7, 9, c.A3);
                }
                // 0x8004F9FC: mfc2 $t0, $10
                c.T0 = RecompOne.Runtime.Gte.Read(10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(8, 10, c.T0);
                }
                // 0x8004FA00: mfc2 $t1, $11
                c.T1 = RecompOne.Runtime.Gte.Read(11);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(9, 11, c.T1);
                }
                // 0x8004FA04: mtc2 $a0, $0
                RecompOne.Runtime.Gte.Write(0, c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(0, 4, c.A0);
                }
                // 0x8004FA08: mtc2 $a1, $1
                RecompOne.Runtime.Gte.Write(1, c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(1, 5, c.A1);
                }
                // 0x8004FA0C: lui $a2, 0xffff
                c.A2 = 4294901760u;
                // A2 = 0xFFFF0000 keeps the upper 16-bit element of a packed word while the lower
                // one is replaced.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                }
                // 0x8004FA10: cop2 0xa00003012
                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                // 0x8004FA14: and $t2, $t2, $a2
                uint pgxpT2P8004FA14bwm = c.T2;
                uint pgxpA2P8004FA14bwn = c.A2;
                // T2 keeps RT12 in its upper half and takes the new RT11 in its lower half. T5,
                // just below, keeps RT32 and takes the new RT31.
                c.T2 = pgxpT2P8004FA14bwm & pgxpA2P8004FA14bwn;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(10, 10, 6, c.T2, pgxpT2P8004FA14bwm, pgxpA2P8004FA14bwn);
                }
                // 0x8004FA18: andi $a3, $a3, 0xffff
                uint pgxpAt8004FA18bwo = c.A3;
                c.A3 = (c.A3 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 7, (ushort)65535, c.A3, pgxpAt8004FA18bwo);
                }
                // 0x8004FA1C: addu $t2, $t2, $a3
                uint pgxpT2P8004FA1Cbwp = c.T2;
                uint pgxpAt8004FA1Cbwq = c.A3;
                c.T2 = pgxpT2P8004FA1Cbwp + pgxpAt8004FA1Cbwq;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(10, 10, 7, c.T2, pgxpT2P8004FA1Cbwp, pgxpAt8004FA1Cbwq);
                }
                // 0x8004FA20: and $t5, $t5, $a2
                uint pgxpT5P8004FA20bwr = c.T5;
                uint pgxpA2P8004FA20bws = c.A2;
                c.T5 = pgxpT5P8004FA20bwr & pgxpA2P8004FA20bws;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(13, 13, 6, c.T5, pgxpT5P8004FA20bwr, pgxpA2P8004FA20bws);
                }
                // 0x8004FA24: andi $t1, $t1, 0xffff
                uint pgxpAt8004FA24bwt = c.T1;
                c.T1 = (c.T1 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(9, 9, (ushort)65535, c.T1, pgxpAt8004FA24bwt);
                }
                // 0x8004FA28: addu $t5, $t5, $t1
                uint pgxpT5P8004FA28bwu = c.T5;
                uint pgxpAt8004FA28bwv = c.T1;
                c.T5 = pgxpT5P8004FA28bwu + pgxpAt8004FA28bwv;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(13, 13, 9, c.T5, pgxpT5P8004FA28bwu, pgxpAt8004FA28bwv);
                }
                // 0x8004FA2C: sll $t0, $t0, 0x10
                uint pgxpT0P8004FA2Cbww = c.T0;
                // The new RT21 moves to the upper half, where register 1 stores it. T4 then drops
                // RT23, which the second product will supply, while keeping RT22.
                c.T0 = (c.T0 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 8, 16, c.T0, pgxpT0P8004FA2Cbww);
                }
                // 0x8004FA30: andi $t4, $t4, 0xffff
                uint pgxpT4P8004FA30bwx = c.T4;
                c.T4 = (c.T4 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(12, 12, (ushort)65535, c.T4, pgxpT4P8004FA30bwx);
                }
                // 0x8004FA34: mfc2 $a0, $9
                c.A0 = RecompOne.Runtime.Gte.Read(9);
                // A0, A1 and A2 now hold the second product, the new third column: RT13, RT23 and
                // RT33.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(4, 9, c.A0);
                }
                // 0x8004FA38: mfc2 $a1, $10
                c.A1 = RecompOne.Runtime.Gte.Read(10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(5, 10, c.A1);
                }
                // 0x8004FA3C: mfc2 $a2, $11
                c.A2 = RecompOne.Runtime.Gte.Read(11);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(6, 11, c.A2);
                }
                // 0x8004FA40: andi $a0, $a0, 0xffff
                uint pgxpAp8004FA40bwy = c.A0;
                c.A0 = (c.A0 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, pgxpAp8004FA40bwy);
                }
                // 0x8004FA44: addu $t3, $a0, $t0
                uint pgxpAp8004FA44bwz = c.A0;
                uint pgxpT0P8004FA44bxa = c.T0;
                // T3 = new RT13 | new RT21 << 16.
                c.T3 = pgxpAp8004FA44bwz + pgxpT0P8004FA44bxa;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(11, 4, 8, c.T3, pgxpAp8004FA44bwz, pgxpT0P8004FA44bxa);
                }
                // 0x8004FA48: sll $a1, $a1, 0x10
                uint pgxpAt8004FA48bxb = c.A1;
                c.A1 = (c.A1 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, pgxpAt8004FA48bxb);
                }
                // 0x8004FA4C: addu $t4, $t4, $a1
                uint pgxpT4P8004FA4Cbxc = c.T4;
                uint pgxpAt8004FA4Cbxd = c.A1;
                // T4 = the unchanged RT22 | new RT23 << 16.
                c.T4 = pgxpT4P8004FA4Cbxc + pgxpAt8004FA4Cbxd;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(12, 12, 5, c.T4, pgxpT4P8004FA4Cbxc, pgxpAt8004FA4Cbxd);
                }
                // 0x8004FA50: andi $t6, $a2, 0xffff
                uint pgxpT6P8004FA50bxe = c.A2;
                // T6 = new RT33. The five words are then reloaded into control registers 0–4, so
                // the next block multiplies onto this result. Overall this block computes RT·[[p,
                // 0, −q], [0, 1, 0], [q, 0, p]] with 12-bit fraction arithmetic.
                c.T6 = (c.A2 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(14, 6, (ushort)65535, c.T6, pgxpT6P8004FA50bxe);
                }
                // 0x8004FA54: ctc2 $t2, $0
                RecompOne.Runtime.Gte.WriteControl(0, (uint)c.T2);
                // 0x8004FA58: ctc2 $t3, $1
                RecompOne.Runtime.Gte.WriteControl(1, (uint)c.T3);
                // 0x8004FA5C: ctc2 $t4, $2
                RecompOne.Runtime.Gte.WriteControl(2, (uint)c.T4);
                // 0x8004FA60: ctc2 $t5, $3
                RecompOne.Runtime.Gte.WriteControl(3, (uint)c.T5);
                // 0x8004FA64: ctc2 $t6, $4
                RecompOne.Runtime.Gte.WriteControl(4, (uint)c.T6);
            }
            // 0x8004FA68: andi $a0, $at, 0xff00
            uint pgxpAtP8004FA68bxf = c.At;
            // Byte 1 is isolated in place, so A0 is nonzero exactly when byte 1 is nonzero.
            c.A0 = (c.At & 65280u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 1, (ushort)65280, c.A0, pgxpAtP8004FA68bxf);
            }
            // 0x8004FA6C: beql $a0, $zero, L_8004FA8C
            if (c.A0 == 0u)
            {
                // 0x8004FA70: srl $a0, $a0, 8
                uint pgxpAp8004FA70bxg = c.A0;
                // When byte 1 is zero, only the delay-slot shift runs, and the matrix from the
                // previous step is kept.
                c.A0 = (c.A0 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 4, 8, c.A0, pgxpAp8004FA70bxg);
                }
            }
            else
            {
                // 0x8004FA74: srl $a0, $a0, 8
                uint pgxpAp8004FA74bxh = c.A0;
                c.A0 = (c.A0 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 4, 8, c.A0, pgxpAp8004FA74bxh);
                }
                // 0x8004FA78: sll $a0, $a0, 1
                uint pgxpAp8004FA78bxi = c.A0;
                // The shift pair turns byte 1 into the halfword offset k. For example, 0x3400
                // becomes 0x34, which becomes 0x68.
                c.A0 = (c.A0 << 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, pgxpAp8004FA78bxi);
                }
                // 0x8004FA7C: addu $a1, $a0, $v1
                uint pgxpAp8004FA7Cbxj = c.A0;
                uint pgxpV1P8004FA7Cbxk = c.V1;
                c.A1 = pgxpAp8004FA7Cbxj + pgxpV1P8004FA7Cbxk;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 4, 3, c.A1, pgxpAp8004FA7Cbxj, pgxpV1P8004FA7Cbxk);
                }
                // 0x8004FA80: addu $a0, $a0, $v0
                uint pgxpAp8004FA80bxl = c.A0;
                uint pgxpV0P8004FA80bxm = c.V0;
                // The same k addresses both tables: A1 points at p and A0 at q.
                c.A0 = pgxpAp8004FA80bxl + pgxpV0P8004FA80bxm;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, pgxpAp8004FA80bxl, pgxpV0P8004FA80bxm);
                }
                // 0x8004FA84: lh $a1, 0($a1)
                c.A1 = mem.ReadU16(c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.A1, c.A1);
                }
                // 0x8004FA88: lh $a0, 0($a0)
                c.A0 = mem.ReadU16(c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.A0, c.A0);
                }
                // 0x8004FA8C: sll $a2, $a1, 0x10
                uint pgxpA2P8004FA8Cbxn = c.A1;
                // A2 = p << 16 sets VX0 = 0 and VY0 = p. With VZ0 = q, the first product is RT·(0,
                // p, q), the new second column.
                c.A2 = (c.A1 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 5, 16, c.A2, pgxpA2P8004FA8Cbxn);
                }
                // 0x8004FA90: mtc2 $a2, $0
                RecompOne.Runtime.Gte.Write(0, c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(0, 6, c.A2);
                }
                // 0x8004FA94: mtc2 $a0, $1
                RecompOne.Runtime.Gte.Write(1, c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(1, 4, c.A0);
                }
                // 0x8004FA9C: cop2 0xa00003012
                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                // 0x8004FAA0: sll $a2, $a0, 0x10
                uint pgxpAp8004FAA0bxo = c.A0;
                // Negating q << 16 leaves the lower half at 0 and puts −q in the upper half. After
                // VZ0 = p, the second vector is therefore (0, −q, p). For q = 0x0800, 0x08000000
                // negates to 0xF8000000, so VY0 = 0xF800.
                c.A2 = (c.A0 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 4, 16, c.A2, pgxpAp8004FAA0bxo);
                }
                // 0x8004FAA4: subu $a2, $zero, $a2
                uint pgxpA2P8004FAA4bxp = c.A2;
                c.A2 = (0u - pgxpA2P8004FAA4bxp);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 0, 6, c.A2, 0u, pgxpA2P8004FAA4bxp);
                }
                // 0x8004FAA8: mfc2 $a3, $9
                c.A3 = RecompOne.Runtime.Gte.Read(9);
                // A3, T0 and T1 receive the new RT12, RT22 and RT32. They are read before the
                // second MVMVA replaces IR1–IR3.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(7, 9, c.A3);
                }
                // 0x8004FAAC: mfc2 $t0, $10
                c.T0 = RecompOne.Runtime.Gte.Read(10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(8, 10, c.T0);
                }
                // 0x8004FAB0: mfc2 $t1, $11
                c.T1 = RecompOne.Runtime.Gte.Read(11);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(9, 11, c.T1);
                }
                // 0x8004FAB4: mtc2 $a2, $0
                RecompOne.Runtime.Gte.Write(0, c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(0, 6, c.A2);
                }
                // 0x8004FAB8: mtc2 $a1, $1
                RecompOne.Runtime.Gte.Write(1, c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(1, 5, c.A1);
                }
                // 0x8004FABC: lui $a2, 0xffff
                c.A2 = 4294901760u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    // The mask 0xFFFF0000 is reloaded into A2 because A2 was just used for the
                    // vector.
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                }
                // 0x8004FAC0: cop2 0xa00003012
                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                // 0x8004FAC4: andi $t2, $t2, 0xffff
                uint pgxpAt8004FAC4bxr = c.T2;
                // T2 keeps RT11 in its lower half and takes the new RT12 in its upper half. T5
                // does the same for RT31 and RT32.
                c.T2 = (c.T2 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(10, 10, (ushort)65535, c.T2, pgxpAt8004FAC4bxr);
                }
                // 0x8004FAC8: sll $a3, $a3, 0x10
                uint pgxpAt8004FAC8bxs = c.A3;
                c.A3 = (c.A3 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(7, 7, 16, c.A3, pgxpAt8004FAC8bxs);
                }
                // 0x8004FACC: addu $t2, $t2, $a3
                uint pgxpAt8004FACCbxt = c.T2;
                uint pgxpA3P8004FACCbxu = c.A3;
                c.T2 = pgxpAt8004FACCbxt + pgxpA3P8004FACCbxu;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(10, 10, 7, c.T2, pgxpAt8004FACCbxt, pgxpA3P8004FACCbxu);
                }
                // 0x8004FAD0: andi $t5, $t5, 0xffff
                uint pgxpAt8004FAD0bxv = c.T5;
                c.T5 = (c.T5 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(13, 13, (ushort)65535, c.T5, pgxpAt8004FAD0bxv);
                }
                // 0x8004FAD4: sll $t1, $t1, 0x10
                uint pgxpAt8004FAD4bxw = c.T1;
                c.T1 = (c.T1 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(9, 9, 16, c.T1, pgxpAt8004FAD4bxw);
                }
                // 0x8004FAD8: addu $t5, $t5, $t1
                uint pgxpAt8004FAD8bxx = c.T5;
                uint pgxpT1P8004FAD8bxy = c.T1;
                c.T5 = pgxpAt8004FAD8bxx + pgxpT1P8004FAD8bxy;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(13, 13, 9, c.T5, pgxpAt8004FAD8bxx, pgxpT1P8004FAD8bxy);
                }
                // 0x8004FADC: andi $t0, $t0, 0xffff
                uint pgxpT0P8004FADCbxz = c.T0;
                // T0 keeps only the new RT22, for the low half of register 2. T3 then clears RT13
                // but keeps RT21.
                c.T0 = (c.T0 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(8, 8, (ushort)65535, c.T0, pgxpT0P8004FADCbxz);
                }
                // 0x8004FAE0: and $t3, $t3, $a2
                uint pgxpT3P8004FAE0bya = c.T3;
                uint pgxpA2P8004FAE0byb = c.A2;
                c.T3 = pgxpT3P8004FAE0bya & pgxpA2P8004FAE0byb;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(11, 11, 6, c.T3, pgxpT3P8004FAE0bya, pgxpA2P8004FAE0byb);
                }
                // 0x8004FAE4: mfc2 $a0, $9
                c.A0 = RecompOne.Runtime.Gte.Read(9);
                // A0, A1 and A2 receive the second product: new RT13, RT23 and RT33.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(4, 9, c.A0);
                }
                // 0x8004FAE8: mfc2 $a1, $10
                c.A1 = RecompOne.Runtime.Gte.Read(10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(5, 10, c.A1);
                }
                // 0x8004FAEC: mfc2 $a2, $11
                c.A2 = RecompOne.Runtime.Gte.Read(11);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(6, 11, c.A2);
                }
                // 0x8004FAF0: andi $a0, $a0, 0xffff
                uint pgxpAp8004FAF0byc = c.A0;
                c.A0 = (c.A0 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, pgxpAp8004FAF0byc);
                }
                // 0x8004FAF4: addu $t3, $t3, $a0
                uint pgxpT3P8004FAF4byd = c.T3;
                uint pgxpAp8004FAF4bye = c.A0;
                c.T3 = pgxpT3P8004FAF4byd + pgxpAp8004FAF4bye;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    // T3 = the unchanged RT21 << 16 | new RT13.
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(11, 11, 4, c.T3, pgxpT3P8004FAF4byd, pgxpAp8004FAF4bye);
                }
                // 0x8004FAF8: sll $a1, $a1, 0x10
                uint pgxpAt8004FAF8byf = c.A1;
                c.A1 = (c.A1 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, pgxpAt8004FAF8byf);
                }
                // 0x8004FAFC: addu $t4, $a1, $t0
                uint pgxpAt8004FAFCbyg = c.A1;
                uint pgxpT0P8004FAFCbyh = c.T0;
                // T4 = new RT22 | new RT23 << 16.
                c.T4 = pgxpAt8004FAFCbyg + pgxpT0P8004FAFCbyh;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(12, 5, 8, c.T4, pgxpAt8004FAFCbyg, pgxpT0P8004FAFCbyh);
                }
                // 0x8004FB00: andi $t6, $a2, 0xffff
                uint pgxpT6P8004FB00byi = c.A2;
                // T6 = new RT33. Overall this block computes RT·[[1, 0, 0], [0, p, −q], [0, q, p]]
                // and loads it back into control registers 0–4.
                c.T6 = (c.A2 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(14, 6, (ushort)65535, c.T6, pgxpT6P8004FB00byi);
                }
                // 0x8004FB04: ctc2 $t2, $0
                RecompOne.Runtime.Gte.WriteControl(0, (uint)c.T2);
                // 0x8004FB08: ctc2 $t3, $1
                RecompOne.Runtime.Gte.WriteControl(1, (uint)c.T3);
                // 0x8004FB0C: ctc2 $t4, $2
                RecompOne.Runtime.Gte.WriteControl(2, (uint)c.T4);
                // 0x8004FB10: ctc2 $t5, $3
                RecompOne.Runtime.Gte.WriteControl(3, (uint)c.T5);
                // 0x8004FB14: ctc2 $t6, $4
                RecompOne.Runtime.Gte.WriteControl(4, (uint)c.T6);
            }
            // 0x8004FB18: andi $a0, $at, 0xff
            uint pgxpAtP8004FB18byj = c.At;
            // Byte 0 selects the last block, which is skipped when byte 0 is zero.
            c.A0 = (c.At & 255u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 1, (ushort)255, c.A0, pgxpAtP8004FB18byj);
            }
            // 0x8004FB1C: beql $a0, $zero, L_8004FB2C
            if (c.A0 == 0u)
            {
                // 0x8004FB20: sll $a0, $a0, 1
                uint pgxpAp8004FB20byk = c.A0;
                c.A0 = (c.A0 << 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, pgxpAp8004FB20byk);
                }
            }
            else
            {
                // 0x8004FB24: sll $a0, $a0, 1
                uint pgxpAp8004FB24byl = c.A0;
                // k = byte 0 · 2. For example, 0x56 becomes 0xAC.
                c.A0 = (c.A0 << 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, pgxpAp8004FB24byl);
                }
                // 0x8004FB28: addu $a1, $a0, $v1
                uint pgxpAp8004FB28bym = c.A0;
                uint pgxpV1P8004FB28byn = c.V1;
                c.A1 = pgxpAp8004FB28bym + pgxpV1P8004FB28byn;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 4, 3, c.A1, pgxpAp8004FB28bym, pgxpV1P8004FB28byn);
                }
                // 0x8004FB2C: addu $a0, $a0, $v0
                uint pgxpAp8004FB2Cbyo = c.A0;
                uint pgxpV0P8004FB2Cbyp = c.V0;
                c.A0 = pgxpAp8004FB2Cbyo + pgxpV0P8004FB2Cbyp;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, pgxpAp8004FB2Cbyo, pgxpV0P8004FB2Cbyp);
                }
                // 0x8004FB30: lh $a1, 0($a1)
                c.A1 = (uint)(short)mem.ReadU16(c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.A1, c.A1);
                }
                // 0x8004FB34: lh $a0, 0($a0)
                c.A0 = mem.ReadU16(c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.A0, c.A0);
                }
                // 0x8004FB38: mtc2 $zero, $1
                RecompOne.Runtime.Gte.Write(1, 0u);
                // VZ0 = 0 for both products of this block.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(1, 0, 0u);
                }
                // 0x8004FB3C: sll $a2, $a0, 0x10
                uint pgxpAp8004FB3Cbyq = c.A0;
                c.A2 = (c.A0 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 4, 16, c.A2, pgxpAp8004FB3Cbyq);
                }
                // 0x8004FB40: addu $a2, $a2, $a1
                uint pgxpA2P8004FB40byr = c.A2;
                uint pgxpAtP8004FB40bys = c.A1;
                // A2 holds p in its lower half with q << 16 added above it. Written to data
                // register 0, its two halves supply VX0 and VY0 for the first product, RT·(p, q,
                // 0), the new first column.
                c.A2 = pgxpA2P8004FB40byr + pgxpAtP8004FB40bys;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 5, c.A2, pgxpA2P8004FB40byr, pgxpAtP8004FB40bys);
                }
                // 0x8004FB44: mtc2 $a2, $0
                RecompOne.Runtime.Gte.Write(0, c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(0, 6, c.A2);
                }
                // 0x8004FB4C: cop2 0xa00003012
                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                // 0x8004FB50: subu $a0, $zero, $a0
                uint pgxpAp8004FB50byt = c.A0;
                // A0 becomes (−q & 0xFFFF) + (p << 16), so VX0 = −q and VY0 = p. This is the
                // second product, RT·(−q, p, 0), the new second column.
                c.A0 = (0u - pgxpAp8004FB50byt);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 0, 4, c.A0, 0u, pgxpAp8004FB50byt);
                }
                // 0x8004FB54: andi $a0, $a0, 0xffff
                uint pgxpAp8004FB54byu = c.A0;
                c.A0 = (c.A0 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, pgxpAp8004FB54byu);
                }
                // 0x8004FB58: sll $a1, $a1, 0x10
                uint pgxpAt8004FB58byv = c.A1;
                c.A1 = (c.A1 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, pgxpAt8004FB58byv);
                }
                // 0x8004FB5C: addu $a0, $a0, $a1
                uint pgxpAp8004FB5Cbyw = c.A0;
                uint pgxpAt8004FB5Cbyx = c.A1;
                c.A0 = pgxpAp8004FB5Cbyw + pgxpAt8004FB5Cbyx;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 5, c.A0, pgxpAp8004FB5Cbyw, pgxpAt8004FB5Cbyx);
                }
                // 0x8004FB60: mfc2 $a3, $9
                c.A3 = RecompOne.Runtime.Gte.Read(9);
                // A3, T0 and T1 receive the new RT11, RT21 and RT31. They are read before the
                // second MVMVA.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(7, 9, c.A3);
                }
                // 0x8004FB64: mfc2 $t0, $10
                c.T0 = RecompOne.Runtime.Gte.Read(10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(8, 10, c.T0);
                }
                // 0x8004FB68: mfc2 $t1, $11
                c.T1 = RecompOne.Runtime.Gte.Read(11);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(9, 11, c.T1);
                }
                // 0x8004FB6C: mtc2 $a0, $0
                RecompOne.Runtime.Gte.Write(0, c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(0, 4, c.A0);
                }
                // 0x8004FB70: mtc2 $zero, $1
                RecompOne.Runtime.Gte.Write(1, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mtc2(1, 0, 0u);
                }
                // 0x8004FB74: lui $a2, 0xffff
                c.A2 = 4294901760u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                }
                // 0x8004FB78: cop2 0xa00003012
                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                // 0x8004FB7C: sll $t0, $t0, 0x10
                uint pgxpT0P8004FB7Cbyz = c.T0;
                c.T0 = (c.T0 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(8, 8, 16, c.T0, pgxpT0P8004FB7Cbyz);
                }
                // 0x8004FB80: andi $t3, $t3, 0xffff
                uint pgxpT3P8004FB80byA = c.T3;
                // T3 keeps RT13 in its lower half and takes the new RT21 in its upper half.
                c.T3 = (c.T3 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(11, 11, (ushort)65535, c.T3, pgxpT3P8004FB80byA);
                }
                // 0x8004FB84: addu $t3, $t3, $t0
                uint pgxpT3P8004FB84byB = c.T3;
                uint pgxpT0P8004FB84byC = c.T0;
                c.T3 = pgxpT3P8004FB84byB + pgxpT0P8004FB84byC;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(11, 11, 8, c.T3, pgxpT3P8004FB84byB, pgxpT0P8004FB84byC);
                }
                // 0x8004FB88: andi $a3, $a3, 0xffff
                uint pgxpAp8004FB88byD = c.A3;
                c.A3 = (c.A3 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 7, (ushort)65535, c.A3, pgxpAp8004FB88byD);
                }
                // 0x8004FB8C: andi $t1, $t1, 0xffff
                uint pgxpAt8004FB8Cbye = c.T1;
                // Both parts are masked so that they can be combined with the upper halves read
                // from the second product.
                c.T1 = (c.T1 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(9, 9, (ushort)65535, c.T1, pgxpAt8004FB8Cbye);
                }
                // 0x8004FB90: and $t4, $t4, $a2
                uint pgxpT4P8004FB90byF = c.T4;
                uint pgxpA2P8004FB90byG = c.A2;
                // T4 keeps RT23 and clears RT22, which the second product fills.
                c.T4 = pgxpT4P8004FB90byF & pgxpA2P8004FB90byG;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(12, 12, 6, c.T4, pgxpT4P8004FB90byF, pgxpA2P8004FB90byG);
                }
                // 0x8004FB94: mfc2 $a0, $9
                c.A0 = RecompOne.Runtime.Gte.Read(9);
                // A0, A1 and A2 receive the second product: new RT12, RT22 and RT32.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(4, 9, c.A0);
                }
                // 0x8004FB98: mfc2 $a1, $10
                c.A1 = RecompOne.Runtime.Gte.Read(10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(5, 10, c.A1);
                }
                // 0x8004FB9C: mfc2 $a2, $11
                c.A2 = RecompOne.Runtime.Gte.Read(11);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfc2(6, 11, c.A2);
                }
                // 0x8004FBA0: sll $a0, $a0, 0x10
                uint pgxpAp8004FBA0byH = c.A0;
                c.A0 = (c.A0 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 16, c.A0, pgxpAp8004FBA0byH);
                }
                // 0x8004FBA4: addu $t2, $a0, $a3
                uint pgxpAp8004FBA4byI = c.A0;
                uint pgxpA3P8004FBA4byJ = c.A3;
                // T2 = new RT11 | new RT12 << 16.
                c.T2 = pgxpAp8004FBA4byI + pgxpA3P8004FBA4byJ;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(10, 4, 7, c.T2, pgxpAp8004FBA4byI, pgxpA3P8004FBA4byJ);
                }
                // 0x8004FBA8: sll $a2, $a2, 0x10
                uint pgxpAt8004FBA8byK = c.A2;
                c.A2 = (c.A2 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 16, c.A2, pgxpAt8004FBA8byK);
                }
                // 0x8004FBAC: addu $t5, $a2, $t1
                uint pgxpAt8004FBACbyL = c.A2;
                uint pgxpT1P8004FBACbyM = c.T1;
                // T5 = new RT31 | new RT32 << 16.
                c.T5 = pgxpAt8004FBACbyL + pgxpT1P8004FBACbyM;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(13, 6, 9, c.T5, pgxpAt8004FBACbyL, pgxpT1P8004FBACbyM);
                }
                // 0x8004FBB0: andi $a1, $a1, 0xffff
                uint pgxpAt8004FBB0byN = c.A1;
                c.A1 = (c.A1 & 65535u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, pgxpAt8004FBB0byN);
                }
                // 0x8004FBB4: addu $t4, $t4, $a1
                uint pgxpT4P8004FBB4byO = c.T4;
                uint pgxpAt8004FBB4byP = c.A1;
                // T4 = new RT22 | RT23 << 16. T6 is not touched, so RT33 keeps its value. This
                // block computes RT·[[p, −q, 0], [q, p, 0], [0, 0, 1]], and its result is kept
                // only in T2–T6 and in the stores below.
                c.T4 = pgxpT4P8004FBB4byO + pgxpAt8004FBB4byP;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(12, 12, 5, c.T4, pgxpT4P8004FBB4byO, pgxpAt8004FBB4byP);
                }
            }
            // 0x8004FBB8: sw $t2, 0x20($t7)
            mem.WriteU32((c.T7 + 32u), c.T2);
            // The final packed matrix is stored through T7 at 0x20–0x30 in control-register order.
            // With all three bytes zero these words are 0x1000, 0, 0x1000, 0, 0x1000.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, (c.T7 + 32u), c.T2);
            }
            // 0x8004FBBC: sw $t3, 0x24($t7)
            mem.WriteU32((c.T7 + 36u), c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(11, (c.T7 + 36u), c.T3);
            }
            // 0x8004FBC0: sw $t4, 0x28($t7)
            mem.WriteU32((c.T7 + 40u), c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                // Offset 0x28 receives RT22 | RT23 << 16.
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(12, (c.T7 + 40u), c.T4);
            }
            // 0x8004FBC4: sw $t5, 0x2c($t7)
            mem.WriteU32((c.T7 + 44u), c.T5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(13, (c.T7 + 44u), c.T5);
            }
            // 0x8004FBC8: sw $t6, 0x30($t7)
            mem.WriteU32((c.T7 + 48u), c.T6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                // Offset 0x30 receives RT33 alone. Its upper half comes from a 16-bit mask or from
                // the identity constant, so it is zero.
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(14, (c.T7 + 48u), c.T6);
            }
        }
    }
}
