/*
 * Provides call stubs and three small routines over a three-entry table. Most stubs set T2 to 160
 * or 176 and T1 to a per-stub value, then pass T2 to Dispatcher.Call; two others put 1 or 2 in A0
 * and call Bios.Syscall. SetRCnt builds a flags halfword at offset 4 of a 16-byte entry found
 * through the pointer stored at 0x8005E1CC. GetRCnt reads that entry's first halfword. StartRCnt
 * ORs a mask from the word table at 0x8005E1D0 into the word at offset 4 behind the pointer at
 * 0x8005E1C8. Register and memory writes are mirrored to PgxpCpu, by MIPS register number,
 * whenever Pgxp.CpuTracking is on.
 */
namespace Recompiled
{
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Dispatch;

    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Loads T2 = 160 (10 &lt;&lt; 4) and T1 = 112 (7 &lt;&lt; 4), then hands T2 to
        /// Dispatcher.Call as the target; T1 is left in the context for the code reached there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048B98(CpuContext c, IMemory m)
        {
            // Casting through short and back to uint leaves a small positive constant unchanged,
            // so the shift yields 160; a constant of 0x8000 or more would be sign-extended before
            // the shift.
            c.T2  = (unchecked((uint)(short)10) << 4);

            // Register 10 is T2 in MIPS numbering; the tracker call is skipped entirely when
            // CpuTracking is off and does not change T2 either way.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = (unchecked((uint)(short)7) << 4);

            // Register 9 is T1; each stub reports its registers to the tracker in the same order
            // it writes them.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            // No register is written after the call returns, so whatever the callee leaves in the
            // context passes straight back to this stub's caller.
            Dispatcher.Call(c, m, c.T2);
        }
        
        /// <summary>
        /// Same target of 160 as func_80048B98, but T1 = 113 is loaded without a shift.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048BA8(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)10) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)113);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        /// <summary>
        /// T2 = 160 again with T1 = 114; only the T1 constant separates these three stubs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048BC0(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)10) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)114);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        /// <summary>
        /// The remaining Dispatcher stubs use T2 = 176 (11 &lt;&lt; 4); this one sets T1 = 7, and
        /// the next ones set 8, 9, 11, 12 and 13.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048BD8(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)7);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048BE8(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)8);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048BF8(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)9);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048C08(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)11);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048C18(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)12);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048C28(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)13);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        /// <summary>
        /// Sets A0 = 1 and calls Bios.Syscall; no other register is prepared, so the call sees
        /// whatever else the caller left in the context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnterCriticalSection_main(CpuContext c, IMemory m)
        {
            c.A0  = unchecked((uint)(short)1);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
            Bios.Syscall(c, m);
        }
        
        /// <summary>
        /// Same shape as EnterCriticalSection_main, with A0 = 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExitCriticalSection_main(CpuContext c, IMemory m)
        {
            c.A0  = unchecked((uint)(short)2);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
            Bios.Syscall(c, m);
        }
        
        /// <summary>
        /// T2 = 176 with T1 = 50; the stubs through func_80048CC8 follow with T1 = 52, 53, 54, 65,
        /// 66, 67 and 69.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048C58(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)50);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048C68(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)52);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048C78(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)53);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048C88(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)54);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048C98(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)65);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048CA8(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)66);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048CB8(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)67);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048CC8(CpuContext c, IMemory m)
        {
            c.T2  = (unchecked((uint)(short)11) << 4);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
            c.T1  = unchecked((uint)(short)69);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
            Dispatcher.Call(c, m, c.T2);
        }
        
        /// <summary>
        /// Takes an index in A0, a value in A1 and flag bits in A2. For indexes 0 to 2 it zeroes
        /// offset 4 of that index's 16-byte entry, stores A1 at offset 8, derives a halfword in A3
        /// from A2, writes it to offset 4 and returns 1 in V0. Any larger index returns 0 without
        /// touching memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRCnt(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Only the low 16 bits of A0 count, so 0x10001 selects entry 1 and the index can never
            // be negative.
            c.T0  = (uint)(c.A0 & unchecked((uint)(int)(65535)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(8, 4, unchecked((ushort)(short)(65535)), c.T0, (uint)c.A0); }
            uint v6 = c.T0;
            // A signed compare on a value of at most 65535 acts like an unsigned one, so V0 is 1
            // exactly for indexes 0, 1 and 2.
            c.V0  = (uint)((int)c.T0 < 3 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 8, unchecked((short)(short)(3)), c.V0, v6); }
            if (c.V0 != 0)
            {
                c.A3 = unchecked((uint)(int)(72));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3); }
            }
            else
            {
                // Out-of-range index: A3 still receives 72, but V0 = 0 is returned and no entry is
                // written.
                c.A3 = unchecked((uint)(int)(72));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3); }
                c.V0  = (uint)(unchecked((uint)(int)(0)) << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0); }
                return;
            }
            // 0x80060000 - 7732 is 0x8005E1CC, and the word loaded from there serves as the
            // table's base address.
            c.V0  = (uint)(unchecked((uint)(int)(32774)) << 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 7732u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 7732u, c.V0); }
            uint v10 = c.T0;
            // Entries are 16 bytes apart, so index 2 lands at base + 32.
            c.V1 = c.T0 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 8, 4, c.V1, v10); }
            uint v13 = c.V1;
            uint v14 = c.V0;
            c.V1 = v13 + v14;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, v13, v14); }
            uint v17 = c.T0;
            // This unsigned test separates index 2 from 0 and 1 and decides which A2 bits shape
            // A3.
            c.V0  = (uint)(c.T0 < 2u ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 8, unchecked((ushort)(short)(2)), c.V0, v17); }
            // Offset 4 is cleared here and only receives its final value at the end of the method,
            // after offset 8 has been set.
            mem.WriteU16(c.V1 + 4u, unchecked((ushort)(0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.V1 + 4u, unchecked((uint)(int)(0))); }
            // Only the low 16 bits of A1 are stored.
            mem.WriteU16(c.V1 + 8u, unchecked((ushort)(c.A1)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(5, c.V1 + 8u, unchecked((uint)(c.A1))); }
            // Index 2 path: the starting 72 becomes 584 when bit 0 of A2 is clear, and bit 12 then
            // decides whether 16 is ORed in at the end.
            if (c.V0 == 0)
            {
                uint v21 = c.A2;
                c.V0  = (uint)(c.A2 & unchecked((uint)(int)(16)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, unchecked((ushort)(short)(16)), c.V0, v21); }
                c.V0 = unchecked((uint)(int)(1) << 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                if (c.T0 != c.V0)
                {
                    uint v35 = c.A2;
                    c.V0  = (uint)(c.A2 & unchecked((uint)(int)(4096)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, unchecked((ushort)(short)(4096)), c.V0, v35); }
                }
                else
                {
                    uint v38 = c.A2;
                    c.V0  = (uint)(c.A2 & unchecked((uint)(int)(4096)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, unchecked((ushort)(short)(4096)), c.V0, v38); }
                    uint v39 = c.A2;
                    // Bit 0 of A2 is tested here; the A2 & 4096 loaded in both arms below is what
                    // the test after the branches reads.
                    c.V0  = (uint)(c.A2 & unchecked((uint)(int)(1)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, unchecked((ushort)(short)(1)), c.V0, v39); }
                    if (c.V0 != 0)
                    {
                        uint v40 = c.A2;
                        c.V0  = (uint)(c.A2 & unchecked((uint)(int)(4096)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, unchecked((ushort)(short)(4096)), c.V0, v40); }
                    }
                    else
                    {
                        uint v41 = c.A2;
                        c.V0  = (uint)(c.A2 & unchecked((uint)(int)(4096)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, unchecked((ushort)(short)(4096)), c.V0, v41); }
                        // With bit 0 clear, index 2 uses 584 in place of 72.
                        c.A3 = unchecked((uint)(int)(584));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3); }
                    }
                }
            }
            else
            {
                // Index 0 or 1 path: bit 4 of A2 (value 16) raises A3 from 72 to 73.
                uint v24 = c.A2;
                c.V0  = (uint)(c.A2 & unchecked((uint)(int)(16)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, unchecked((ushort)(short)(16)), c.V0, v24); }
                if (c.V0 == 0)
                {
                    uint v25 = c.A2;
                    c.V0  = (uint)(c.A2 & unchecked((uint)(int)(1)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, unchecked((ushort)(short)(1)), c.V0, v25); }
                }
                else
                {
                    uint v28 = c.A2;
                    c.V0  = (uint)(c.A2 & unchecked((uint)(int)(1)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, unchecked((ushort)(short)(1)), c.V0, v28); }
                    c.A3 = unchecked((uint)(int)(73));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3); }
                }
                // V0 now holds A2 & 1; when bit 0 is clear, 256 is ORed into A3.
                if (c.V0 != 0)
                {
                    uint v30 = c.A2;
                    c.V0  = (uint)(c.A2 & unchecked((uint)(int)(4096)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, unchecked((ushort)(short)(4096)), c.V0, v30); }
                }
                else
                {
                    uint v31 = c.A2;
                    c.V0  = (uint)(c.A2 & unchecked((uint)(int)(4096)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, unchecked((ushort)(short)(4096)), c.V0, v31); }
                    uint v32 = c.A3;
                    c.A3  = (uint)(c.A3 | unchecked((uint)(int)(256)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(7, 7, unchecked((ushort)(short)(256)), c.A3, v32); }
                }
            }
            // Every path above leaves A2 & 4096 in V0; a set bit 12 adds 16 to A3, and V0 becomes
            // the return value 1 in both arms.
            if (c.V0 == 0)
            {
                c.V0 = unchecked((uint)(int)(1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = unchecked((uint)(int)(1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                uint v42 = c.A3;
                // Example for index 0 with A2 = 0x1011: 72, then 73 for bit 4, no 256 because bit
                // 0 is set, then 73 | 16 = 89 is written. With A2 = 0 the result is 72 | 256 =
                // 328.
                c.A3  = (uint)(c.A3 | unchecked((uint)(int)(16)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(7, 7, unchecked((ushort)(short)(16)), c.A3, v42); }
            }
            // The base word at 0x8005E1CC is loaded again and the entry address rebuilt, because
            // V1 and V0 were reused for the flag tests.
            c.A0  = (uint)(unchecked((uint)(int)(32774)) << 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
            c.A0 = mem.ReadU32(c.A0 - 7732u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 - 7732u, c.A0); }
            uint v44 = c.T0;
            c.V1 = c.T0 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 8, 4, c.V1, v44); }
            uint v47 = c.V1;
            uint v48 = c.A0;
            c.V1 = v47 + v48;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, v47, v48); }
            // Only the low 16 bits of A3 land at offset 4, replacing the zero stored earlier.
            mem.WriteU16(c.V1 + 4u, unchecked((ushort)(c.A3)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, c.V1 + 4u, unchecked((uint)(c.A3))); }
        }
        
        /// <summary>
        /// Returns in V0 the sign-extended halfword at offset 0 of entry A0 for indexes 0 to 2, and
        /// 0 for any other index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetRCnt(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The index is masked to 16 bits, as in SetRCnt, so the signed test below sees only 0
            // to 65535.
            c.V1  = (uint)(c.A0 & unchecked((uint)(int)(65535)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 4, unchecked((ushort)(short)(65535)), c.V1, (uint)c.A0); }
            uint v6 = c.V1;
            c.V0  = (uint)((int)c.V1 < 3 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(short)(3)), c.V0, v6); }
            if (c.V0 == 0)
            {
                uint v10 = c.V1;
                c.V1 = c.V1 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 4, c.V1, v10); }
            }
            else
            {
                uint v13 = c.V1;
                c.V1 = c.V1 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 4, c.V1, v13); }
                // The base word comes from 0x8005E1CC, the same one SetRCnt uses, so entry 1 is
                // read at base + 16.
                c.V0  = (uint)(unchecked((uint)(int)(32774)) << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 - 7732u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 7732u, c.V0); }
                uint v17 = c.V1;
                uint v18 = c.V0;
                c.V1 = v17 + v18;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, v17, v18); }
                // The half-word is sign-extended, so counts from 0x8000 up come back as negative values.
                c.V0 = unchecked((uint)(int)(short)mem.ReadU16(c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1, c.V0); }
                return;
            }
            // 0 shifted is still 0, so out-of-range indexes return 0 and no memory is read.
            c.V0 = unchecked((uint)(int)(0)) << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0); }
        }
        
        /// <summary>
        /// ORs mask word number A0 from the table at 0x8005E1D0 into the word at offset 4 behind
        /// the pointer stored at 0x8005E1C8. It returns 1 in V0 for indexes 0 to 2, else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StartRCnt(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0  = (uint)(c.A0 & unchecked((uint)(int)(65535)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, unchecked((ushort)(short)(65535)), c.V0, (uint)c.A0); }
            uint v6 = c.V0;
            // Mask words are 4 bytes apart, so index 2 reads from 0x8005E1D8.
            c.A0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 2, 2, c.A0, v6); }
            // 0x80060000 - 7736 is 0x8005E1C8, four bytes below the word that SetRCnt and GetRCnt
            // load their base from.
            c.A1  = (uint)(unchecked((uint)(int)(32774)) << 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
            c.A1 = mem.ReadU32(c.A1 - 7736u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1 - 7736u, c.A1); }
            // At is built as 0x80060000 plus the byte offset, and the -7728 displacement is
            // applied at the load, so index 0 reads from 0x8005E1D0.
            c.At  = (uint)(unchecked((uint)(int)(32774)) << 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At); }
            uint v14 = c.At;
            uint v13 = c.A0;
            c.At = v14 + v13;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 4, c.At, v14, v13); }
            c.A0 = mem.ReadU32(c.At - 7728u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.At - 7728u, c.A0); }
            // The current word is loaded before the range test so the OR below can merge into it.
            c.V1 = mem.ReadU32(c.A1 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1 + 4u, c.V1); }
            uint v22 = c.V0;
            // The range test only sets the return value; the load, OR and store here run for any
            // index.
            c.V0  = (uint)((int)c.V0 < 3 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)(short)(3)), c.V0, v22); }
            uint v26 = c.V1;
            uint v27 = c.A0;
            // OR keeps bits that earlier calls set; this method only adds bits and never clears
            // them. Example: a current word of 0x10 and a mask of 0x20 store 0x30.
            c.V1 = v26 | v27;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 4, c.V1, v26, v27); }
            mem.WriteU32(c.A1 + 4u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1 + 4u, c.V1); }
        }
    }
}
