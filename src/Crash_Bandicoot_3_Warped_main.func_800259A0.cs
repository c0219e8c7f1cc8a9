/*
 * Computes two coordinates for the object that A0 points at and stores them through the pointers
 * passed in A1 and A2. A word is chosen as the key in one of two ways: from a table reached
 * through the object's first word, indexed by results of two func_80032DF8 calls, or from fields
 * of the global block at 0x80065C90. The key goes to func_80032710, and if that call returns zero
 * it is retried once with a neighbouring table entry or a different global word. The returned
 * record's signed halfwords are scaled by 256; when flag mask 0x240D matches, a weight in 1/1024
 * units moves the first pair toward the second. S0–S6 and RA are saved in an 80-byte frame for the
 * length of the call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800259A0(CpuContext c, IMemory m)
        {
            // The cast needs m to be a PSMemory; any other IMemory implementation makes it throw
            // InvalidCastException before any state changes.
            PSMemory memory = (PSMemory)m;

            {
                // This reserves 80 bytes. Offsets 16–32 carry stack arguments for callees, offset
                // 40 is a local buffer whose address is passed to func_80032710, and offsets 48–76
                // hold the saved S0–S6 and RA.
                uint old = c.SP;
                c.SP = c.SP - 80;
                if (Pgxp.CpuTracking)
                {
                    // Each Pgxp block repeats the operation just done for the precision tracker.
                    // It uses MIPS register numbers: 2–7 are V0–A3, 16–22 are S0–S6, 29 is SP and
                    // 31 is RA. If a block is left out, the tracker's copy of that register goes
                    // stale.
                    PgxpCpu.Addi(29, 29, -80, c.SP, old);
                }
            }

            // S1 is saved before it is reused. The epilogue reloads it from the same slot, so the
            // caller's value survives.
            memory.WriteU32(c.SP + 52, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 52, c.S1);
            }
            // The object pointer is kept in S1 because A0 is overwritten by each call below.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }

            memory.WriteU32(c.SP + 68, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, c.SP + 68, c.S5);
            }
            // S5 keeps the first output address across the calls. The final store writes the A2
            // result through it.
            c.S5 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(21, 5, c.S5);
            }

            // S2 becomes 0x80060000 + 0x5C90 = 0x80065C90, the base of the global block. Its
            // fields at 0xD4, 0xD8, 0xDC, 0xF0 and 0xFC are read below.
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            memory.WriteU32(c.SP + 56, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 56, c.S2);
            }
            {
                uint old = c.V0;
                // 0x5C90 is 23696, so the short cast stays positive and no sign borrow from the
                // upper half occurs.
                c.S2 = c.V0 + 0x5C90;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 2, unchecked((short)0x5C90), c.S2, old);
                }
            }

            // RA must be saved because each call below sets it to that call's return address.
            memory.WriteU32(c.SP + 76, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 76, c.RA);
            }
            memory.WriteU32(c.SP + 72, c.S6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(22, c.SP + 72, c.S6);
            }
            memory.WriteU32(c.SP + 64, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 64, c.S4);
            }
            memory.WriteU32(c.SP + 60, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 60, c.S3);
            }
            memory.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 48, c.S0);
            }

            // Word 4 of the object is compared with global field 0xD4. If they differ, the index
            // and func_80032DF8 path is taken; if they are equal, the key and flags come straight
            // from global fields.
            c.V1 = memory.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S1 + 4, c.V1);
            }
            c.V0 = memory.ReadU32(c.S2 + 0xD4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S2 + 0xD4, c.V0);
            }

            if (c.V1 != c.V0)
            {
                // Both branches copy A2 into S6 first, because A2 is then reused as an argument.
                c.S6 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(22, 6, c.S6);
                }

                // This is the first func_80032DF8 call. A0 is object word 4, A1 is 41, A2 and A3
                // are 0, and the stack arguments at SP+16/20/24 are 0, 2 and 0.
                c.A1 = 41;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                c.A2 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                // S0 = 2 supplies the middle stack argument for both calls. It is overwritten
                // afterwards by the second call's result.
                c.S0 = 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(16, c.S0);
                }
                memory.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 16, 0);
                }
                memory.WriteU32(c.SP + 20, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 20, c.S0);
                }
                memory.WriteU32(c.SP + 24, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 24, 0);
                }
                c.A0 = memory.ReadU32(c.S1 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S1 + 4, c.A0);
                }
                c.A3 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 6, c.A3);
                }
                // RA holds the address just after this call site, so the callee sees a MIPS-style
                // return address. Only its V0 result is used here.
                c.RA = 0x80025A1C;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80032DF8(c, m);
                // S3 keeps the first result as a flag word. It is tested against masks 0x2401 and
                // 0x240D further down.
                c.S3 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(19, 2, c.S3);
                }
                // The second call passes 371. A0 and the stack arguments are written again because
                // the first call may have changed them.
                c.A1 = 371;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                c.A2 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                memory.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 16, 0);
                }
                memory.WriteU32(c.SP + 20, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 20, c.S0);
                }
                memory.WriteU32(c.SP + 24, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 24, 0);
                }
                c.A0 = memory.ReadU32(c.S1 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S1 + 4, c.A0);
                }
                c.A3 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 6, c.A3);
                }
                c.RA = 0x80025A40;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80032DF8(c, m);
                // The second result in S0 is a row number. Rows are three words wide, as the
                // times-3 step below shows.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 2, c.S0);
                }
                {
                    uint old = c.S0;
                    // V0 = S0 << 1, and the add that follows gives 3 * S0 without a multiply.
                    c.V0 = c.S0 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 16, 1, c.V0, old);
                    }
                }
                // V1 is the object's first word, which is the base of the table indexed below.
                c.V1 = memory.ReadU32(c.S1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S1, c.V1);
                }
                {
                    uint old0 = c.V0;
                    uint old1 = c.S0;
                    c.V0 = old0 + old1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 16, c.V0, old0, old1);
                    }
                }
                c.A0 = memory.ReadU32(c.V1 + 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.V1 + 16, c.A0);
                }
                // A1 is global field 0xFC. A0 then goes through two loads: the word at table base
                // + 16, then the word at +0x184 in what it points to.
                c.A1 = memory.ReadU32(c.S2 + 0xFC);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S2 + 0xFC, c.A1);
                }
                c.A0 = memory.ReadU32(c.A0 + 0x184);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.A0 + 0x184, c.A0);
                }
                {
                    uint old0 = c.V0;
                    uint old1 = c.A1;
                    // The index is 3*S0 + global[0xFC] + inner. For example, S0 = 2, global = 1
                    // and inner = 0 give 7; shifted left by 2 that is byte offset 28 from the
                    // table base.
                    c.V0 = old0 + old1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 5, c.V0, old0, old1);
                    }
                }
                {
                    uint old0 = c.V0;
                    uint old1 = c.A0;
                    c.V0 = old0 + old1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 4, c.V0, old0, old1);
                    }
                }
                {
                    uint old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    }
                }
                {
                    uint old0 = c.V1;
                    uint old1 = c.V0;
                    c.V1 = old0 + old1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 2, c.V1, old0, old1);
                    }
                }
                // The key is the word at table base + 16 + 4*index. In the example above that is
                // base + 44. It becomes the first argument to func_80032710.
                c.A0 = memory.ReadU32(c.V1 + 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.V1 + 16, c.A0);
                }
            }
            else
            {
                // Equal path: the flag word comes from global field 0xF0 instead of a call, and
                // the key comes from global field 0xDC.
                c.S6 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(22, 6, c.S6);
                }

                c.S3 = memory.ReadU32(c.S2 + 0xF0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(19, c.S2 + 0xF0, c.S3);
                }
                c.A0 = memory.ReadU32(c.S2 + 0xDC);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S2 + 0xDC, c.A0);
                }
            }

            // Object word 8 is loaded into S2 and passed as the third argument to both
            // func_80032710 calls.
            c.S2 = memory.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.S1 + 8, c.S2);
            }
            {
                uint old = c.S3;
                // If the flags match 0x2401, S4 becomes 0x80060000 - 0x392C = 0x8005C6D4.
                // Otherwise it becomes 0x80060000 - 0x3944 = 0x8005C6BC, which is 0x18 bytes
                // lower. The word at S4 + 12 is the blend weight read later.
                c.V0 = c.S3 & 0x2401;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 19, 0x2401, c.V0, old);
                }
            }
            if (c.V0 != 0)
            {
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                {
                    uint old = c.V0;
                    c.S4 = c.V0 - 0x392C;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(20, 2, -0x392C, c.S4, old);
                    }
                }
            }
            else
            {
                // V0 is loaded twice with the same value. Only the second load feeds the S4
                // computation.
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                {
                    uint old = c.V0;
                    c.S4 = c.V0 - 0x3944;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(20, 2, -0x3944, c.S4, old);
                    }
                }
            }

            // The call receives the key in A0, 322 in A1, object word 8 in A2 and 0 in A3. The
            // stack arguments at SP+16..32 are 0, 3, the address SP+40, 0 and 0, so the callee
            // gets a pointer into this frame's buffer.
            c.A1 = 322;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 18, c.A2);
            }
            c.A3 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 0, c.A3);
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 20, c.V0);
            }
            {
                uint old = c.SP;
                c.V0 = c.SP + 40;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 29, 40, c.V0, old);
                }
            }
            memory.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 16, 0);
            }
            memory.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 24, c.V0);
            }
            memory.WriteU32(c.SP + 28, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 28, 0);
            }
            memory.WriteU32(c.SP + 32, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 32, 0);
            }
            // If func_80032710 returns with RA changed, this method returns at once. It skips the
            // output stores, the register restores and the SP adjustment.
            c.RA = 0x80025ABC;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_80032710(c, m);
            if (c.RA != 0x80025ABC)
            {
                return;
            }
            // V1 is the returned record pointer. Zero triggers the single retry below; nonzero
            // goes straight to the mask test.
            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 2, c.V1);
            }
            if (c.V1 != 0)
            {
                {
                    uint old = c.S3;
                    // V0 = flags & 0x240D decides whether the weighted blend runs. It is computed
                    // on every path, and on the retry path it is computed again after the second
                    // call because V0 is reused.
                    c.V0 = c.S3 & 0x240D;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 19, 0x240D, c.V0, old);
                    }
                }
            }
            else
            {
                {
                    uint old = c.S3;
                    c.V0 = c.S3 & 0x240D;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 19, 0x240D, c.V0, old);
                    }
                }
                // The retry reads object word 4 and global field 0xD4 again instead of reusing the
                // earlier comparison, so memory changed by the call affects which key is used.
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                {
                    uint old = c.V0;
                    c.A0 = c.V0 + 0x5C90;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 2, unchecked((short)0x5C90), c.A0, old);
                    }
                }
                c.V1 = memory.ReadU32(c.S1 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S1 + 4, c.V1);
                }
                c.V0 = memory.ReadU32(c.A0 + 0xD4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A0 + 0xD4, c.V0);
                }
                if (c.V1 != c.V0)
                {
                    {
                        // The retry index is 3*S0 + inner + 1, so global field 0xFC is not added.
                        // For example, S0 = 2 and inner = 0 give 7, and the key is read from table
                        // base + 16 + 28.
                        uint old = c.S0;
                        c.V0 = c.S0 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 16, 1, c.V0, old);
                        }
                    }
                    c.A0 = memory.ReadU32(c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S1, c.A0);
                    }
                    c.V1 = memory.ReadU32(c.A0 + 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A0 + 16, c.V1);
                    }
                    c.V1 = memory.ReadU32(c.V1 + 0x184);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V1 + 0x184, c.V1);
                    }
                    {
                        uint old0 = c.V0;
                        uint old1 = c.S0;
                        c.V0 = old0 + old1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 16, c.V0, old0, old1);
                        }
                    }
                    {
                        uint old = c.V1;
                        c.V1 = c.V1 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, 1, c.V1, old);
                        }
                    }
                    {
                        uint old0 = c.V0;
                        uint old1 = c.V1;
                        c.V0 = old0 + old1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 3, c.V0, old0, old1);
                        }
                    }
                    {
                        uint old = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, old);
                        }
                    }
                    {
                        uint old0 = c.A0;
                        uint old1 = c.V0;
                        c.A0 = old0 + old1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 4, 2, c.A0, old0, old1);
                        }
                    }
                    c.A0 = memory.ReadU32(c.A0 + 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.A0 + 16, c.A0);
                    }
                    c.A1 = 322;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                }
                else
                {
                    {
                        uint old = c.S0;
                        c.V0 = c.S0 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 16, 1, c.V0, old);
                        }
                    }
                    // On the equal path the retry key is global field 0xD8 instead of 0xDC. The
                    // doubled S0 computed just above is not used.
                    c.A0 = memory.ReadU32(c.A0 + 0xD8);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.A0 + 0xD8, c.A0);
                    }
                    c.A1 = 322;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                }

                // The arguments match the first func_80032710 call except for A0, the new key.
                c.A2 = c.S2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 18, c.A2);
                }
                c.A3 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
                c.V0 = 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                memory.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 20, c.V0);
                }
                {
                    uint old = c.SP;
                    c.V0 = c.SP + 40;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 29, 40, c.V0, old);
                    }
                }
                memory.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 16, 0);
                }
                memory.WriteU32(c.SP + 24, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 24, c.V0);
                }
                memory.WriteU32(c.SP + 28, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 28, 0);
                }
                memory.WriteU32(c.SP + 32, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 32, 0);
                }
                c.RA = 0x80025B48;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80032710(c, m);
                // The same early return applies if the retried call leaves RA changed.
                if (c.RA != 0x80025B48)
                {
                    return;
                }
                c.V1 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 2, c.V1);
                }
                {
                    uint old = c.S3;
                    c.V0 = c.S3 & 0x240D;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 19, 0x240D, c.V0, old);
                    }
                }
            }

            if (c.V0 != 0)
            {
                // The first halfword is sign-extended and then multiplied by 256. For example, -3
                // becomes 0xFFFFFD00, which is -768.
                c.V0 = (uint)(short)memory.ReadU16(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V1, c.V0);
                }
                {
                    uint old = c.V0;
                    c.A2 = c.V0 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(6, 2, 8, c.A2, old);
                    }
                }
                c.V0 = (uint)(short)memory.ReadU16(c.V1 + 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V1 + 2, c.V0);
                }
                // The weight at S4 + 12 is in 1/1024 units. 0 keeps the first pair, 1024 takes the
                // second pair, and values in between blend the two.
                c.A0 = memory.ReadU32(c.S4 + 12);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S4 + 12, c.A0);
                }
                // A weight of zero keeps the first pair (halfwords 0 and 1, each times 256), and
                // the second pair is never read.
                if (c.A0 == 0)
                {
                    {
                        uint old = c.V0;
                        c.A1 = c.V0 << 8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(5, 2, 8, c.A1, old);
                        }
                    }
                }
                else
                {
                    {
                        uint old = c.V0;
                        c.A1 = c.V0 << 8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(5, 2, 8, c.A1, old);
                        }
                    }
                    // The second pair is the signed halfwords at record offsets 4 and 6.
                    c.V0 = (uint)(short)memory.ReadU16(c.V1 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V1 + 4, c.V0);
                    }
                    c.V1 = (uint)(short)memory.ReadU16(c.V1 + 6);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.V1 + 6, c.V1);
                    }
                    {
                        uint old = c.V0;
                        c.A3 = c.V0 << 8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(7, 2, 8, c.A3, old);
                        }
                    }
                    c.V0 = 1024;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // For weights other than 1024, each coordinate becomes first + ((second -
                    // first) * w >> 10). Example: halfwords 10 and 20 with w = 512 give 2560 +
                    // ((5120 - 2560) * 512 >> 10) = 2560 + 1280 = 3840, which is 15 times 256.
                    if (c.A0 != c.V0)
                    {
                        {
                            uint old = c.V1;
                            c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 3, 8, c.V1, old);
                            }
                        }
                        {
                            uint old0 = c.A3;
                            uint old1 = c.A2;
                            c.V0 = old0 - old1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 7, 6, c.V0, old0, old1);
                            }
                        }
                        {
                            uint old0 = c.V0;
                            uint old1 = c.A0;
                            // The multiply is signed 64-bit. Only the low 32 bits, kept in LO,
                            // feed the result, so a product that does not fit in 32 bits wraps. HI
                            // is set but not read here.
                            long product = (long)(int)old0 * (long)(int)old1;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Mult(2, 4, c.HI, c.LO, old0, old1, true);
                            }
                        }
                        // The first product is copied out of LO before the second multiply
                        // replaces it.
                        c.T1 = c.LO;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mflo(9, c.T1, c.LO);
                        }
                        {
                            uint old0 = c.V1;
                            uint old1 = c.A1;
                            c.V0 = old0 - old1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 3, 5, c.V0, old0, old1);
                            }
                        }
                        {
                            uint old0 = c.V0;
                            uint old1 = c.A0;
                            long product = (long)(int)old0 * (long)(int)old1;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Mult(2, 4, c.HI, c.LO, old0, old1, true);
                            }
                        }
                        {
                            uint old = c.T1;
                            // The arithmetic shift keeps the sign, so a negative difference moves
                            // the value toward the second point and rounds toward negative
                            // infinity.
                            c.V0 = (uint)((int)c.T1 >> 10);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 9, 10, c.V0, old);
                            }
                        }
                        {
                            uint old0 = c.A2;
                            uint old1 = c.V0;
                            c.A2 = old0 + old1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(6, 6, 2, c.A2, old0, old1);
                            }
                        }
                        // LO now holds the second coordinate's product, (h3*256 - h1*256) * w.
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mflo(3, c.V1, c.LO);
                        }
                        {
                            uint old = c.V1;
                            c.V0 = (uint)((int)c.V1 >> 10);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 3, 10, c.V0, old);
                            }
                        }
                        {
                            uint old0 = c.A1;
                            uint old1 = c.V0;
                            c.A1 = old0 + old1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(5, 5, 2, c.A1, old0, old1);
                            }
                        }
                    }
                    else
                    {
                        {
                            uint old = c.V1;
                            c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 3, 8, c.V1, old);
                            }
                        }
                        // A weight of exactly 1024 takes the second pair directly and skips the
                        // multiplies. The result is the same as the formula with w/1024 = 1.
                        c.A2 = c.A3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(6, 7, c.A2);
                        }
                        c.A1 = c.V1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 3, c.A1);
                        }
                    }
                }
            }
            else
            {
                // When no 0x240D bit is set, the first pair is used scaled by 256 and the weight
                // is never read.
                c.V0 = (uint)(short)memory.ReadU16(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V1, c.V0);
                }
                c.V1 = (uint)(short)memory.ReadU16(c.V1 + 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.V1 + 2, c.V1);
                }
                {
                    uint old = c.V0;
                    c.A2 = c.V0 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(6, 2, 8, c.A2, old);
                    }
                }
                {
                    uint old = c.V1;
                    c.A1 = c.V1 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(5, 3, 8, c.A1, old);
                    }
                }
            }

            // The first coordinate (A2) is written through the caller's A1 pointer, and the second
            // (A1) through the caller's A2 pointer.
            memory.WriteU32(c.S5, c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(6, c.S5, c.A2);
            }
            memory.WriteU32(c.S6, c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.S6, c.A1);
            }
            // The saved registers are reloaded from the slots used in the prologue, so the caller
            // gets back its RA and S0–S6.
            c.RA = memory.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 76, c.RA);
            }
            c.S6 = memory.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.SP + 72, c.S6);
            }
            c.S5 = memory.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 68, c.S5);
            }
            c.S4 = memory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 64, c.S4);
            }
            c.S3 = memory.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 60, c.S3);
            }
            c.S2 = memory.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 56, c.S2);
            }
            c.S1 = memory.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 52, c.S1);
            }
            c.S0 = memory.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 48, c.S0);
            }
            {
                uint old = c.SP;
                // Releasing the 80 bytes returns SP to its value on entry, which the caller
                // depends on for its own frame.
                c.SP = c.SP + 80;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, 80, c.SP, old);
                }
            }
        }
    }
}
