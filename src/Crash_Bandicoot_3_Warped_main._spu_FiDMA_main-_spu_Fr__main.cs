/*
 * Two routines work on a guest CPU context and memory, and mirror each register change to PgxpCpu
 * when Pgxp.CpuTracking is on, passing register numbers such as 2 for V0 and 29 for SP.
 * _spu_Fr__main stores its three arguments through pointers kept at 0x8000FEBC, 0x8000FEC0 and
 * 0x8000FEC4, sets bits 0x30 of a halfword, and sets the word at 0x8000FF0C to 1. _spu_FiDMA_main
 * reads that word to decide whether to call _spu_Fw1ts_main, clears bits 0x30, and waits a bounded
 * time for them to read as zero. It then calls func_80048BD8 or the routine whose address is held
 * at 0x8000FEF4.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Reads no argument registers: A0 is overwritten before use, and the routine works from
        /// fixed global addresses and its own stack frame, returning with RA and SP as they were on
        /// entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_FiDMA_main(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80010000 plus the wrapped -0xF4 is 0x8000FF0C, the word _spu_Fr__main sets to 1; a
            // nonzero value skips the _spu_Fw1ts_main call below.
            c.V0 = mem.ReadU32((uint)(c.V0) + unchecked((uint)(-0xF4)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) + unchecked((uint)(-0xF4)), c.V0);
            uint oldSp = c.SP;
            // Opens a 0x18-byte frame whose only used slot, offset 0x10, keeps RA across the calls
            // made later.
            c.SP = (uint)((int)c.SP - 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, oldSp);
            // RA is saved on both paths because the epilogue reloads it from the frame either way,
            // and later calls overwrite RA.
            if (c.V0 != 0)
            {
                mem.WriteU32(c.SP + 0x10, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            }
            else
            {
                mem.WriteU32(c.SP + 0x10, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
                // Before each call RA gets the fixed return address of that call site, as the
                // guest call would leave it.
                c.RA = 0x8004FE70;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _spu_Fw1ts_main(c, m);
            }
            c.A0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // Loads the structure pointer kept at 0x8000FEBC; A0 holds it through the wait below.
            c.A0 = mem.ReadU32((uint)(c.A0) + unchecked((uint)(-0x144)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0) + unchecked((uint)(-0x144)), c.A0);
            c.V0 = mem.ReadU16((uint)(c.A0) + 0x1AA);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A0) + 0x1AA, c.V0);
            uint oldVal_And = c.V0;
            // Masking with 0xFFCF clears bits 4 and 5 (0x30) and keeps the rest of the halfword;
            // for example 0x0035 becomes 0x0005.
            c.V0 = c.V0 & 0xFFCF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFFCF, c.V0, oldVal_And);
            mem.WriteU16((uint)(c.A0) + 0x1AA, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A0) + 0x1AA, c.V0);
            // The halfword is read back after the write and tested again; if bits 0x30 still show,
            // control enters the wait loop.
            c.V0 = mem.ReadU16((uint)(c.A0) + 0x1AA);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A0) + 0x1AA, c.V0);
            uint oldVal_And2 = c.V0;
            c.V0 = c.V0 & 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x30, c.V0, oldVal_And2);

            if (c.V0 == 0)
            {
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            }
            else
            {
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);

                // V1 counts passes: starting at 1, the loop reads the halfword for V1 = 1 through
                // 0xF00, so at most 3840 reads before the bound at 0xF01 ends the wait.
                uint oldV1_Inc = c.V1;
                c.V1 = (uint)((int)c.V1 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, oldV1_Inc);

                while (true)
                {
                    // Polling on each pass lets pending interrupt handling run while this loop
                    // spins.
                    Interrupts.Poll(c, m);
                    uint oldV1_Sltiu = c.V1;
                    c.V0 = c.V1 < 0xF01 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)0xF01, c.V0, oldV1_Sltiu);

                    if (c.V0 == 0)
                    {
                        break;
                    }

                    c.V0 = mem.ReadU16((uint)(c.A0) + 0x1AA);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A0) + 0x1AA, c.V0);
                    uint oldVal_And3 = c.V0;
                    c.V0 = c.V0 & 0x30;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x30, c.V0, oldVal_And3);

                    if (c.V0 == 0)
                    {
                        uint oldV1_Inc3 = c.V1;
                        c.V1 = (uint)((int)c.V1 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, oldV1_Inc3);
                        break;
                    }

                    uint oldV1_Inc2 = c.V1;
                    c.V1 = (uint)((int)c.V1 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, oldV1_Inc2);
                }
            }
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at 0x8000FEF4 holds a routine address; zero selects func_80048BD8 with A0 =
            // 0xF0000009 and A1 = 0x20, any other value is called through Dispatcher.Call with A0
            // = 0xF0000000.
            c.V0 = mem.ReadU32((uint)(c.V0) + unchecked((uint)(-0x10C)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) + unchecked((uint)(-0x10C)), c.V0);
            if (c.V0 == 0)
            {
                c.A0 = 0xF0000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint oldA0 = c.A0;
                // 0xF0000000 ORed with 0x9 gives 0xF0000009.
                c.A0 = c.A0 | 0x9;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x9, c.A0, oldA0);
                c.A1 = 0x20;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x8004FF00;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80048BD8(c, m);
            }
            else
            {
                c.A0 = 0xF0000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 0x80010000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32((uint)(c.V0) + unchecked((uint)(-0x10C)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) + unchecked((uint)(-0x10C)), c.V0);
                c.RA = 0x8004FEEC;
                // Dispatcher.Call transfers control to whatever guest address V0 holds, with RA
                // already set to this call site's return point.
                Dispatcher.Call(c, m, c.V0);
            }

            // Reloads the RA saved at entry, then releases the 0x18-byte frame.
            c.RA = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            uint oldSpEpilogue = c.SP;
            c.SP = (uint)((int)c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, oldSpEpilogue);
        }

        /// <summary>
        /// A0 is kept in S1 and later stored through the pointer at 0x8000FEC0, the low 16 bits of
        /// A1 go to offset 0x1A6 of the structure at 0x8000FEBC, and A2 is kept in S0 for a shifted
        /// store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_Fr__main(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32((uint)(c.V0) + unchecked((uint)(-0x144)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) + unchecked((uint)(-0x144)), c.V0);
            uint oldSp = c.SP;
            c.SP = (uint)((int)c.SP - 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x20), c.SP, oldSp);
            // S1 and S0 are saved in the 0x20-byte frame before being overwritten, since they
            // carry A0 and A2 across the three calls below; the epilogue restores them.
            mem.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            mem.WriteU32(c.SP + 0x18, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
            // Only the low 16 bits of A1 are stored; for example A1 = 0x12345 writes 0x2345.
            mem.WriteU16((uint)(c.V0) + 0x1A6, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (uint)(c.V0) + 0x1A6, c.A1);
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            c.RA = 0x8004FF38;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_Fw1ts_main(c, m);
            // The structure pointer is reread rather than taken from V0, which the call may have
            // changed.
            c.V1 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32((uint)(c.V1) + unchecked((uint)(-0x144)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1) + unchecked((uint)(-0x144)), c.V1);
            c.V0 = mem.ReadU16((uint)(c.V1) + 0x1AA);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.V1) + 0x1AA, c.V0);
            uint oldVal_Or = c.V0;
            // ORing in 0x30 sets the two bits that _spu_FiDMA_main clears and then waits on.
            c.V0 = c.V0 | 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x30, c.V0, oldVal_Or);
            mem.WriteU16((uint)(c.V1) + 0x1AA, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.V1) + 0x1AA, c.V0);
            uint oldS0_Sll = c.S0;
            // The shift drops any bits above 31: A2 = 0x40 gives 0x00400000, and with 0x10 ORed in
            // below the stored word is 0x00400010.
            c.S0 = c.S0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, oldS0_Sll);
            c.RA = 0x8004FF5C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _spu_Fw1ts_main(c, m);
            c.RA = 0x8004FF64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800504C4(c, m);
            // A0 becomes 0x01000200 here but is stored only at the very end.
            c.A0 = 0x01000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint oldA0_Ori = c.A0;
            c.A0 = c.A0 | 0x200;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x200, c.A0, oldA0_Ori);
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32((uint)(c.V0) + unchecked((uint)(-0x140)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) + unchecked((uint)(-0x140)), c.V0);
            // Stores the original A0, held in S1, through the pointer read from 0x8000FEC0.
            mem.WriteU32(c.V0, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0, c.S1);
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32((uint)(c.V0) + unchecked((uint)(-0x13C)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0) + unchecked((uint)(-0x13C)), c.V0);
            uint oldS0_Ori = c.S0;
            c.S0 = c.S0 | 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, (ushort)0x10, c.S0, oldS0_Ori);
            mem.WriteU32(c.V0, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0, c.S0);
            c.V1 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32((uint)(c.V1) + unchecked((uint)(-0x138)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1) + unchecked((uint)(-0x138)), c.V1);
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // At serves as the base for the store to 0x8000FF0C; writing 1 there makes the next
            // _spu_FiDMA_main skip its _spu_Fw1ts_main call.
            c.At = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32((uint)(c.At) + unchecked((uint)(-0xF4)), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At) + unchecked((uint)(-0xF4)), c.V0);
            // Writes 0x01000200 through the pointer read from 0x8000FEC8, after every other store
            // of this routine, the flag store included.
            mem.WriteU32(c.V1, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
            // Restores RA, S1 and S0 from the slots they were saved in, then releases the
            // 0x20-byte frame.
            c.RA = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            uint oldSpEpilogue = c.SP;
            c.SP = (uint)((int)c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x20, c.SP, oldSpEpilogue);
            return;
        }
    }
}
