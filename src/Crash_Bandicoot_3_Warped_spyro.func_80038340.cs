/*
 * Walks a list of 16-bit record indices and, for each record that passes a series of distance and
 * callee checks against the record passed in A0, ORs the flag bits from A2 into a word of that
 * record. A1 picks the list from a table of list pointers, but only when A1 is below a limit read
 * from a global word. Each listed record is 88 bytes in an array whose base is another global. A
 * record is tested only if the high bit of its byte at +72 is clear. It must then be within
 * thresholds of the A0 record on its words at +12, +16 and +20, and must pass three callee results
 * compared against A3 and two stack arguments. The list ends with the first entry whose halfword
 * has bit 15 set, and that entry is still processed before the loop stops.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Inputs by register: A0 is the reference record, A1 the list index, A2 the flag bits to OR
    /// in, and A3 the threshold for func_80016F8C. The words at entry SP+16, +20 and +24 hold the
    /// thresholds for the +20 field, for the +12/+16 fields and for func_80016F04. All threshold
    /// tests use signed compares, so a zero or negative threshold rejects every record at that
    /// stage.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80038340(CpuContext c, IMemory m)
    {
        // All guest memory access in this method goes through the concrete PSMemory reader and
        // writer.
        PSMemory memory = (PSMemory)m;
        // 0x80070000 is the shared base for the three global words read here, at offsets -2104,
        // -2032 and -1984.
        c.V0 = 2147942400u;
        // Every Pgxp.CpuTracking block repeats the operation just performed for the tracker, using
        // MIPS register numbers (2 is V0, 29 is SP, 31 is RA). These blocks never change c or
        // memory.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        // V0 now holds the limit that A1 is checked against before any list is read.
        c.V0 = memory.ReadU32(c.V0 - 2104u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 2104u, c.V0);
        }

        uint previousSp = c.SP;
        // Opens a 56-byte frame. S0 through S7 and RA are saved at SP+16 through SP+48, and the
        // same slots are restored at the end.
        c.SP -= 56u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -56, c.SP, previousSp);
        }

        memory.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        }

        // After the 56-byte drop, SP+72 is the caller's SP+16, the first stack-passed argument. It
        // becomes the threshold for the +20 field distance.
        c.S4 = memory.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 72u, c.S4);
        }

        memory.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }

        // The caller's SP+20 becomes the distance threshold used for both the +12 and +16 fields.
        c.S3 = memory.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 76u, c.S3);
        }

        memory.WriteU32(c.SP + 44u, c.S7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(23, c.SP + 44u, c.S7);
        }

        // The caller's SP+24 becomes the bound that func_80016F04's result must stay under.
        c.S7 = memory.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(23, c.SP + 80u, c.S7);
        }

        memory.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }

        // The reference record pointer moves into S1 so it survives the three calls below.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 4, c.S1);
        }

        memory.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        }

        // S5 keeps the flag bits that are ORed into each accepted record at +24.
        c.S5 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(21, 6, c.S5);
        }

        memory.WriteU32(c.SP + 40u, c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 40u, c.S6);
        }

        // S6 keeps the bound for func_80016F8C's result.
        c.S6 = c.A3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(22, 7, c.S6);
        }

        // RA is saved because the calls below overwrite it with their own return values.
        memory.WriteU32(c.SP + 48u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 48u, c.RA);
        }

        memory.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }

        uint lhs = c.A1;
        uint rhs = c.V0;
        // Signed compare, so any negative A1 also counts as below the limit.
        c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
        }

        uint src;
        // When A1 is not below the limit, the method only saves and restores registers and leaves
        // memory untouched.
        if (c.V0 == 0)
        {
            memory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
        }
        else
        {
            memory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }

            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            // V1 is the base of a table of 32-bit pointers, one per list.
            c.V1 = memory.ReadU32(c.V1 - 2032u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 - 2032u, c.V1);
            }

            src = c.A1;
            // Each table slot is 4 bytes wide. For example, A1 = 3 selects the pointer at table +
            // 12.
            c.V0 = c.A1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 5, 2, c.V0, src);
            }

            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            }

            // S2 walks the selected list one halfword at a time.
            c.S2 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.V0, c.S2);
            }

            // Runs one pass per list entry. The exit test comes after the entry is processed, so
            // the terminating entry is handled too.
            while (true)
            {
                // Gives pending interrupts a chance to run on every pass, including long lists.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V1 = memory.ReadU16(c.S2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S2, c.V1);
                }

                src = c.V1;
                // Clearing bit 15 leaves the record index, so the end marker still names a valid
                // record.
                c.V1 = c.V1 & 0x7FFFu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 3, 32767, c.V1, src);
                }

                src = c.V1;
                // These four steps compute index * 88 without a multiply: i*2+i = 3i, then 12i,
                // then 11i, then 88i. For example, index 5 gives 15, 60, 55 and 440, so the record
                // sits 440 bytes into the array.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 1, c.V0, src);
                }

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }

                src = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, src);
                }

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }

                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }

                // V1 is the base of the 88-byte record array.
                c.V1 = memory.ReadU32(c.V1 - 1984u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V1 - 1984u, c.V1);
                }

                src = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 3, c.V0, src);
                }

                lhs = c.V1;
                rhs = c.V0;
                // S0 points to the current record for the rest of the pass.
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(16, 3, 2, c.S0, lhs, rhs);
                }

                c.V0 = memory.ReadU8(c.S0 + 72u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }

                src = c.V0;
                // Only records whose byte at +72 is below 128 (high bit clear) are tested. The
                // others skip straight to the end-of-list check.
                c.V0 = ((c.V0 < 128u) ? 1u : 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, 128, c.V0, src);
                }

                if (c.V0 != 0)
                {
                    c.A0 = memory.ReadU32(c.S1 + 12u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S1 + 12u, c.A0);
                    }

                    c.V1 = memory.ReadU32(c.S0 + 12u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
                    }

                    lhs = c.A0;
                    rhs = c.V1;
                    // The difference of the +12 words is taken modulo 2^32 and then read as
                    // signed.
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                    }

                    // Together with the else branch, this makes V0 mean that the absolute +12
                    // distance is below S3. For example, 100 against 130 gives -30, so 130 - 100 =
                    // 30 is compared with S3.
                    if ((int)c.V0 <= 0)
                    {
                        lhs = c.V0;
                        rhs = c.S3;
                        c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 2, 19, c.V0, lhs, rhs);
                        }

                        lhs = c.V1;
                        rhs = c.A0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                        }

                        lhs = c.V0;
                        rhs = c.S3;
                        c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 2, 19, c.V0, lhs, rhs);
                        }
                    }
                    else
                    {
                        // A positive difference is already the distance, so it is compared
                        // directly.
                        lhs = c.V0;
                        rhs = c.S3;
                        c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 2, 19, c.V0, lhs, rhs);
                        }
                    }

                    // The +16 check runs only for records within range on +12.
                    if (c.V0 != 0)
                    {
                        c.A0 = memory.ReadU32(c.S1 + 16u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.S1 + 16u, c.A0);
                        }

                        c.V1 = memory.ReadU32(c.S0 + 16u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
                        }

                        lhs = c.A0;
                        rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                        }

                        // Same absolute-distance test against S3, this time on the +16 words.
                        if ((int)c.V0 <= 0)
                        {
                            lhs = c.V0;
                            rhs = c.S3;
                            c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slt(2, 2, 19, c.V0, lhs, rhs);
                            }

                            lhs = c.V1;
                            rhs = c.A0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                            }

                            lhs = c.V0;
                            rhs = c.S3;
                            c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slt(2, 2, 19, c.V0, lhs, rhs);
                            }
                        }
                        else
                        {
                            lhs = c.V0;
                            rhs = c.S3;
                            c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slt(2, 2, 19, c.V0, lhs, rhs);
                            }
                        }

                        src = c.S1;
                        // A0 is set to the address of the reference record's +12 field whether or
                        // not the test passed. It is used only by the call below.
                        c.A0 = c.S1 + 12u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 17, 12, c.A0, src);
                        }

                        if (c.V0 != 0)
                        {
                            src = c.S0;
                            c.A1 = c.S0 + 12u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 16, 12, c.A1, src);
                            }

                            // RA holds the guest return address the callee would see.
                            c.RA = 2147714144u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }

                            // func_80016F8C receives the addresses of the +12 fields of both
                            // records. Its V0 must be below S6, as a signed value, for the record
                            // to go on.
                            func_80016F8C(c, m);
                            lhs = c.V0;
                            rhs = c.S6;
                            c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slt(2, 2, 22, c.V0, lhs, rhs);
                            }

                            if (c.V0 != 0)
                            {
                                // Here the difference is taken record minus reference, and the
                                // absolute distance is compared against S4.
                                c.A0 = memory.ReadU32(c.S0 + 20u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(4, c.S0 + 20u, c.A0);
                                }

                                c.V1 = memory.ReadU32(c.S1 + 20u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(3, c.S1 + 20u, c.V1);
                                }

                                lhs = c.A0;
                                rhs = c.V1;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                                }

                                if ((int)c.V0 <= 0)
                                {
                                    lhs = c.V0;
                                    rhs = c.S4;
                                    c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slt(2, 2, 20, c.V0, lhs, rhs);
                                    }

                                    lhs = c.V1;
                                    rhs = c.A0;
                                    c.V0 = lhs - rhs;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                                    }

                                    lhs = c.V0;
                                    rhs = c.S4;
                                    c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slt(2, 2, 20, c.V0, lhs, rhs);
                                    }
                                }
                                else
                                {
                                    lhs = c.V0;
                                    rhs = c.S4;
                                    c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slt(2, 2, 20, c.V0, lhs, rhs);
                                    }
                                }

                                // A2 is cleared before the branch and is passed as zero to
                                // func_800160B0.
                                c.A2 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(6, 0, c.A2);
                                }

                                if (c.V0 != 0)
                                {
                                    c.V1 = memory.ReadU32(c.S0 + 12u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
                                    }

                                    c.A0 = memory.ReadU32(c.S1 + 12u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(4, c.S1 + 12u, c.A0);
                                    }

                                    c.V0 = memory.ReadU32(c.S0 + 16u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
                                    }

                                    c.A1 = memory.ReadU32(c.S1 + 16u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(5, c.S1 + 16u, c.A1);
                                    }

                                    lhs = c.V1;
                                    rhs = c.A0;
                                    // A0 and A1 become the record's +12 and +16 words minus the
                                    // reference's, as signed 32-bit differences.
                                    c.A0 = lhs - rhs;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(4, 3, 4, c.A0, lhs, rhs);
                                    }

                                    lhs = c.V0;
                                    rhs = c.A1;
                                    c.A1 = lhs - rhs;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(5, 2, 5, c.A1, lhs, rhs);
                                    }

                                    c.RA = 2147714240u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }

                                    // The V0 returned here is moved to A1 for the next call,
                                    // paired with the reference record's byte at +70 in A0.
                                    func_800160B0(c, m);
                                    c.A0 = memory.ReadU8(c.S1 + 70u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(4);
                                    }

                                    c.A1 = c.V0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 2, c.A1);
                                    }

                                    c.RA = 2147714252u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }

                                    // func_80016F04's V0 must be below S7, as a signed value,
                                    // before the record is flagged.
                                    func_80016F04(c, m);
                                    lhs = c.V0;
                                    rhs = c.S7;
                                    c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slt(2, 2, 23, c.V0, lhs, rhs);
                                    }

                                    if (c.V0 != 0)
                                    {
                                        c.V0 = memory.ReadU32(c.S0 + 24u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
                                        }

                                        lhs = c.V0;
                                        rhs = c.S5;
                                        // ORs the A2 bits into the record's word at +24. Bits
                                        // already set stay set, so a record accepted twice is
                                        // unchanged the second time.
                                        c.V0 = lhs | rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Bitwise(2, 2, 21, c.V0, lhs, rhs);
                                        }

                                        memory.WriteU32(c.S0 + 24u, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The halfword at S2 is read again, sign-extended, after the calls, because the
                // exit test needs it in V0. Bit 15 set makes it negative and ends the loop.
                c.V0 = (uint)(short)memory.ReadU16(c.S2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S2, c.V0);
                }

                if ((int)c.V0 < 0)
                {
                    break;
                }

                src = c.S2;
                // Moves to the next 2-byte entry only after an entry without the end marker.
                c.S2 += 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, 2, c.S2, src);
                }
            }

            src = c.S2;
            c.S2 += 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18, 18, 2, c.S2, src);
            }
        }

        // Both paths meet here and restore every saved register from the same frame slots they
        // were stored in.
        c.RA = memory.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        }

        c.S7 = memory.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(23, c.SP + 44u, c.S7);
        }

        c.S6 = memory.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 40u, c.S6);
        }

        c.S5 = memory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        }

        c.S4 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        }

        c.S3 = memory.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }

        c.S2 = memory.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }

        c.S1 = memory.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }

        c.S0 = memory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }

        previousSp = c.SP;
        // Pops the 56-byte frame, so SP is the same as it was on entry.
        c.SP += 56u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 56, c.SP, previousSp);
        }
    }
}
