/*
 * Register-level routines that run against a shared CpuContext and PSMemory. Values pass through
 * the context registers: A0 and A1 in, V0 out, SP for the stack frame. Most routines first read
 * the byte at 0x8005E892. When it is 2 or more (or exactly 1 or 2 in func_8005B970), they call the
 * function pointer stored at 0x8005E88C, passing an address in A0 and the caller's argument in A1.
 * Then they do their own work. DrawSync_spyro and ClearImage_spyro just forward to LibGpu.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS0649
#pragma warning disable CS0414
// unused variables guard
#pragma warning disable CS0168


namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Installs A0 as the new word at 0x8005E89C and returns the word that was there before in
        /// V0. If the byte at 0x8005E892 is 2 or more, it first calls the pointer at 0x8005E88C
        /// with A0=0x8001D734 and A1=the new value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawSyncCallback_spyro(CpuContext c, IMemory m)
        {
            // The cast gives access to ReadU8/ReadU32/WriteU32. It only works when the memory
            // passed in is a PSMemory.
            var ps = (PSMemory)m;
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80060000 - 0x176E = 0x8005E892. A byte load is not tracked by Pgxp, so the next
            // line clears register 2's tracked state instead of recording it.
            c.V0 = ps.ReadU8((uint)c.V0 - 0x176e);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            { var ta = c.SP; c.SP = (uint)(c.SP - 0x00000018UL); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x00000018), c.SP, ta); };
            // The frame is 0x18 bytes: S0 goes at SP+0x10 and RA at SP+0x14. Both are restored in
            // reverse at the end, so S0 can carry the argument across the call.
            ps.WriteU32(c.SP + 0x00000010U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000010U, c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            { var ta = c.V0; c.V0 = (c.V0 < (uint)((short)0x00000002)) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)((short)0x00000002), c.V0, ta); };
            // V0 is 1 when the byte is 0 or 1. Only values of 2 or more take the calling branch.
            if (c.V0 != 0)
            {
            // RA is saved on both paths so the shared epilogue can always reload it from SP+0x14.
            ps.WriteU32(c.SP + 0x00000014U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000014U, c.RA);
            }
            else
            {
                ps.WriteU32(c.SP + 0x00000014U, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000014U, c.RA);
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Loads the function pointer from 0x8005E88C (0x80060000 - 0x1774).
                // Dispatcher.Call jumps to whatever address this word holds.
                c.V0 = ps.ReadU32((uint)c.V0 - 0x1774);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 - 6004), c.V0);
                c.A0 = 0x8001C000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                { var ta = c.A0; c.A0 = (uint)(c.A0 + 0x1734); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x1734, c.A0, ta); };
                c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                // RA is set to the return address before dispatch, and the callee may overwrite
                // it. That is why RA is reloaded from the stack later rather than trusted.
                c.RA = 0x8005B844;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The old word at 0x8005E89C is left in V0 as the return value. It is read after the
            // optional call, so the call's own V0 is discarded.
            c.V0 = ps.ReadU32((uint)c.V0 - 0x1764);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 - 5988), c.V0);
            c.At = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // S0 still holds the caller's A0 because S0 is saved and restored around the call.
            ps.WriteU32((uint)c.At - 0x1764, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((int)c.At - 5988), c.S0);
            c.RA = ps.ReadU32(c.SP + 0x00000014U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000014U, c.RA);
            c.S0 = ps.ReadU32(c.SP + 0x00000010U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010U, c.S0);
            { var ta = c.SP; c.SP = (uint)(c.SP + 0x00000018UL); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x00000018, c.SP, ta); };
        }

        /// <summary>
        /// Takes a flag in A0. It may call the pointer at 0x8005E88C (A0=0x8001D750). When the flag
        /// is zero, it calls func_8005E4AC. It ends by calling entry +16 of the table pointed to by
        /// 0x8005E888, passing 0x03000000 when the flag is nonzero and 0x03000001 when it is zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDispMask_spyro(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            { var ta = c.SP; c.SP = (uint)(c.SP - 0x00000020UL); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x00000020), c.SP, ta); };
            ps.WriteU32(c.SP + 0x00000014U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x00000014U, c.S1);
            // S1 keeps the base 0x8005E892 for the whole routine. It is used both for the byte
            // read and, offset by 0x6A, as an argument.
            c.S1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            { var ta = c.S1; c.S1 = (uint)(c.S1 - 0x0000176EUL); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-0x0000176E), c.S1, ta); };
            ps.WriteU32(c.SP + 0x00000018U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000018U, c.RA);
            ps.WriteU32(c.SP + 0x00000010U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000010U, c.S0);
            c.V0 = ps.ReadU8(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            { var ta = c.V0; c.V0 = (c.V0 < (uint)((short)0x00000002)) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)((short)0x00000002), c.V0, ta); };
            // Same threshold as DrawSyncCallback_spyro: the optional call is made only when the
            // byte is 2 or more.
            if (c.V0 != 0)
            {
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            }
            else
            {
                // S0 keeps the flag across the optional call, because A0 is about to be reused for
                // the address argument.
                c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                c.A0 = 0x8001C000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                { var ta = c.A0; c.A0 = (uint)(c.A0 + 0x1750); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x00001750, c.A0, ta); };
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32((uint)c.V0 - 0x1774);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 - 6004), c.V0);
                c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x8005B8B0;
                Dispatcher.Call(c, m, c.V0);
            }
            // Both paths set A0 = 0x8005E892 + 0x6A = 0x8005E8FC. Only a zero flag goes on to call
            // func_8005E4AC with that address, A1=0xFFFFFFFF and A2=0x14.
            if (c.S0 != 0)
            {
                c.A0 = (uint)(c.S1 + 0x0000006A); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)0x0000006A, c.A0, c.S1);
            }
            else
            {
                c.A0 = (uint)(c.S1 + 0x0000006A); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)0x0000006A, c.A0, c.S1);
                c.A1 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0x00000014u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 0x8005B8C4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005E4AC(c, m);
            }
            // Example: flag 0 gives 0x03000000|1 = 0x03000001. A nonzero flag ORs in 1 but then
            // reloads 0x03000000, so the low bit ends up clear.
            c.A0 = 0x03000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x8005E888 holds a pointer to a table of routines. Its word at +16 is the one called
            // below.
            c.V0 = ps.ReadU32((uint)c.V0 - 0x1778);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 - 6008), c.V0);
            if (c.S0 == 0)
            {
            { var ta = c.A0; c.A0 = (uint)(c.A0 | (uint)(ushort)0x00000001); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x0001, c.A0, ta); };
            }
            else
            {
                { var ta = c.A0; c.A0 = (uint)(c.A0 | (uint)(ushort)0x00000001); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x0001, c.A0, ta); };
                c.A0 = 0x03000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            c.V0 = ps.ReadU32((uint)(c.V0 + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 + 16), c.V0);
            c.RA = 0x8005B8EC;
            Dispatcher.Call(c, m, c.V0);
            // Restores RA, S1 and S0 from SP+0x18, +0x14 and +0x10, then pops the 0x20-byte frame.
            c.RA = ps.ReadU32(c.SP + 0x00000018U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000018U, c.RA);
            c.S1 = ps.ReadU32(c.SP + 0x00000014U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00000014U, c.S1);
            c.S0 = ps.ReadU32(c.SP + 0x00000010U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010U, c.S0);
            { var ta = c.SP; c.SP = (uint)(c.SP + 0x00000020UL); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x00000020, c.SP, ta); };
        }

        /// <summary>
        /// Forwards directly to LibGpu.DrawSync using the current registers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawSync_spyro(CpuContext c, IMemory m)
        {
            LibGpu.DrawSync(c, m);
        }

        /// <summary>
        /// A0 is an argument passed on to the reporting call, and A1 points to four signed 16-bit
        /// fields at offsets 0, 2, 4 and 6. Depending on the byte at 0x8005E892, it may call the
        /// pointer at 0x8005E88C twice. The second call passes all four fields, with the last one
        /// on the stack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005B970(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            { var ta = c.SP; c.SP = (uint)(c.SP - 0x00000020UL); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x00000020), c.SP, ta); };
            // T0 holds A0 only until the first reporting call, where it becomes A1. It is not
            // needed afterwards, so it is not saved.
            c.T0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            ps.WriteU32(c.SP + 0x00000018U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000018U, c.S0);
            c.S0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = ps.ReadU8(c.V1 - 0x176e);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x00000001; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool report;
            // Byte 1 reports only rectangles that fail the bounds test. Byte 2 always reports. Any
            // other value skips both calls.
            if (c.V1 == c.V0)
            {
                ps.WriteU32(c.SP + 0x0000001CU, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0000001CU, c.RA);
                // The field at +4 is compared with the signed 16-bit limit at 0x8005E894. The
                // +0/+4 pair is checked against that limit and the +2/+6 pair against the one at
                // 0x8005E896.
                c.A1 = (uint)(short)ps.ReadU16(c.S0 + 0x00000004U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 0x00000004U, c.A1);
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = (uint)(short)ps.ReadU16(c.V1 - 0x176c);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)((int)c.V1 - 5996), c.V1);
                // V0 is 1 when the limit is below field4. That already means the fields fail the
                // test, so inside stays false.
                c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, c.V1, c.A1);
                bool inside = false;
                if (c.V0 == 0)
                {
                    c.A3 = (uint)(short)ps.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0, c.A3);
                    // Example: limit 320, field0 300, field4 40 gives 340. Since 320 < 340, V0
                    // becomes 1 and the fields are reported.
                    c.V0 = (uint)unchecked(c.A1 + (uint)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 7, c.V0, c.A1, c.A3);
                    { var ta = c.V0; c.V0 = ((int)c.V1 < (int)ta) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, c.V1, ta); };
                    if (c.V0 == 0)
                    {
                        c.V1 = (uint)(short)ps.ReadU16(c.S0 + 2U); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2U, c.V1);
                        c.A0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A0 = (uint)(short)ps.ReadU16(c.A0 - 0x176a);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)((int)c.A0 - 5994), c.A0);
                        c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1);
                        if (c.V0 == 0)
                        {
                            c.A2 = (uint)(short)ps.ReadU16(c.S0 + 6U); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 6U, c.A2);
                            c.V0 = (uint)unchecked(c.V1 + (uint)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 6, c.V0, c.V1, c.A2);
                            { var ta = c.V0; c.V0 = ((int)c.A0 < (int)ta) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, c.A0, ta); };
                            // Inside requires field0+field4 <= the first limit and field2+field6
                            // <= the second. It also requires field4 > 0, field6 > 0, field0 >= 0
                            // and field2 >= 0. Failing any of these makes report true.
                            inside = c.V0 == 0 && (int)c.A1 > 0 && (int)c.A3 >= 0 && (int)c.V1 >= 0 && (int)c.A2 > 0;
                        }
                    }
                }
                report = !inside;
                if (report)
                {
                    // The address used by the first call differs by case: 0x8001D778 for a failed
                    // test and 0x8001D798 when the byte is 2.
                    c.A0 = 0x8001C000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    { var ta = c.A0; c.A0 = (uint)(c.A0 + 0x1778); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x1778, c.A0, ta); };
                }
            }
            else
            {
                ps.WriteU32(c.SP + 0x0000001CU, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0000001CU, c.RA);
                c.V0 = 0x00000002; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // For byte 2 no bounds test is made: report is set just by the byte's value.
                report = c.V1 == c.V0;
                if (report)
                {
                    c.A0 = 0x8001C000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    { var ta = c.A0; c.A0 = (uint)(c.A0 + 0x1798); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x1798, c.A0, ta); };
                }
            }
            if (report)
            {
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32((uint)c.V0 - 0x1774);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.V0 - 6004), c.V0);
                // The caller's original A0, kept in T0, is passed as the second argument.
                c.A1 = c.T0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 8, c.A1);
                c.RA = 0x8005BA5C;
                Dispatcher.Call(c, m, c.V0);
                // The fields are reread through S0 after the call. S0 is saved across calls, while
                // A1–A3 and V0 are not.
                c.A1 = (uint)(short)ps.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
                c.A2 = (uint)(short)ps.ReadU16(c.S0 + 0x00000002U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 0x00000002U, c.A2);
                c.A3 = (uint)(short)ps.ReadU16(c.S0 + 0x00000004U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 0x00000004U, c.A3);
                c.V0 = (uint)(short)ps.ReadU16(c.S0 + 0x00000006U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x00000006U, c.V0);
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The pointer at 0x8005E88C is reloaded, because V1 may have been changed by the
                // first call.
                c.V1 = ps.ReadU32((uint)c.V1 - 0x1774);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)c.V1 - 6004), c.V1);
                c.A0 = 0x8001C000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                { var ta = c.A0; c.A0 = (uint)(c.A0 + 0x1784); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x1784, c.A0, ta); };
                // Field6 is the fifth value, so it goes in the stack slot at SP+0x10 after A0–A3,
                // per the MIPS o32 calling convention.
                ps.WriteU32(c.SP + 0x00000010U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x00000010U, c.V0);
                c.RA = 0x8005BA84;
                Dispatcher.Call(c, m, c.V1);
            }
            // Reached on every path. RA was stored at SP+0x1C on both branches, so this reload
            // always finds a saved value.
            c.RA = ps.ReadU32(c.SP + 0x0000001CU);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0000001CU, c.RA);
            c.S0 = ps.ReadU32(c.SP + 0x00000018U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000018U, c.S0);
            { var ta = c.SP; c.SP = (uint)(c.SP + 0x00000020UL); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x00000020, c.SP, ta); };
        }

        /// <summary>
        /// Forwards directly to LibGpu.ClearImage using the current registers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ClearImage_spyro(CpuContext c, IMemory m)
        {
            LibGpu.ClearImage(c, m);
        }
    }
}
