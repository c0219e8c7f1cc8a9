using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using u32 = uint;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro // SetGraphReverse
    {
        /// <summary>
        /// Returns the previous reverse flag in V0 and stores the new one from A0. It may log the
        /// change, then sends a display command built from the table entry at offset 0x28. When the
        /// graph type is 2 it also sends a second command. The save and restore of the 32-byte
        /// frame must stay mirrored, because callees can clobber S0 to S2 and RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGraphReverse(CpuContext c, IMemory m) { PSMemory mem = (PSMemory)(object)(m); ;
            c.V0 = 2147942400u;                              /* lui $v0, 0x8007 */
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the debug level byte at 0x80070000 - 0x176E = 0x8006E892. GetGraphDebug_spyro
            // reads the same byte.
            c.V0 = mem.ReadU8(c.V0 - 5998u);                 /* lbu $v0, -0x176e($v0) */
            // A byte load carries no precise geometry, so tracking for V0 is dropped rather than
            // kept stale.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint oldSp = c.SP;
                c.SP = c.SP - 32u;                           /* addiu $sp, $sp, -0x20 */
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, oldSp);
            }
            mem.WriteU32(c.SP + 20u, c.S1);                  /* sw $s1, 0x14($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);                  /* sw $s0, 0x10($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = 2147942400u;                              /* lui $s0, 0x8007 */
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            {
                uint oldS0 = c.S0;
                // 0x80070000 - 0x176D = 0x8006E893 is the reverse flag byte. S0 keeps this address
                // across the calls below.
                c.S0 = c.S0 - 5997u;                         /* addiu $s0, $s0, -0x176d */
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-5997), c.S0, oldS0);
            }
            mem.WriteU32(c.SP + 28u, c.RA);                  /* sw $ra, 0x1c($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            mem.WriteU32(c.SP + 24u, c.S2);                  /* sw $s2, 0x18($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // The old reverse value goes into S2 before the store so that it can be returned after
            // every callback.
            c.S2 = mem.ReadU8(c.S0);                         /* lbu $s2, 0x0($s0) */
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
            {
                uint oldV0 = c.V0;
                // Only debug levels 0 and 1 skip the log; any level of 2 or more prints.
                c.V0 = (uint)((u32)(c.V0) < (u32)(2u) ? 1 : 0);/* sltiu $v0, $v0, 0x2 */
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, oldV0);
            }
            if (c.V0 != 0u) {
                // The new value moves to S1 on both paths, because A0 is reused for call arguments
                // and the value must survive the calls.
                c.S1 = c.A0;                                 /* addu $s1, $a0, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            } else {
                c.S1 = c.A0;                                 /* addu $s1, $a0, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                // A0 becomes the format address 0x80010000 + 0x16DC = 0x800116DC, and A1 carries
                // the new value.
                c.A0 = 2147549184u;                          /* lui $a0, 0x8001 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    uint oldA0 = c.A0;
                    c.A0 = c.A0 + 5852u;                     /* addiu $a0, $a0, 0x16dc */
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)5852), c.A0, oldA0);
                }
                c.V0 = 2147942400u;                          /* lui $v0, 0x8007 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The print hook is a function pointer stored at 0x8006E88C. Dispatcher.Call
                // resolves it at run time.
                c.V0 = mem.ReadU32(c.V0 - 6004u);            /* lw $v0, -0x1774($v0) */
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6004u, c.V0);
                c.A1 = c.S1;                                 /* addu $a1, $s1, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                // RA is set to the emulated return address so the callee and any stack walk see
                // the same value the console would.
                c.RA = 2147857944u;                          /* jalr $v0 */
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 2147942400u;                              /* lui $v0, 0x8007 */
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x8006E888 holds a pointer to a table of display callbacks, and each call below
            // indexes into it.
            c.V0 = mem.ReadU32(c.V0 - 6008u);                /* lw $v0, -0x1778($v0) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6008u, c.V0);
            // The new flag is stored before the command is built, so the callbacks and the later
            // reread see the new value.
            mem.WriteU8(c.S0, (byte)c.S1);                   /* sb $s1, 0x0($s0) */
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.S1);
            c.V0 = mem.ReadU32(c.V0 + 40u);                  /* lw $v0, 0x28($v0) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 40u, c.V0);
            // Entry 0x28 is called with 8, and its V0 result is combined with the mode bits below.
            c.A0 = 8u;                                       /* addiu $a0, $zero, 0x8 */
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147857972u;
            Dispatcher.Call(c, m, c.V0);                     /* jalr $v0 */
            c.V1 = mem.ReadU8(c.S0);                         /* lbu $v1, 0x0($s0) */
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // The flag is reread from memory, not taken from S1, so any nonzero stored byte
            // selects 0x08000080 and zero selects 0x08000000. For example, a result of 0x12
            // becomes 0x08000092 when reverse is set.
            if (c.V1 == 0u) {
                c.A0 = c.V0;                                 /* addu $a0, $v0, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.V0 = 134217728u;                           /* lui $v0, 0x800 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.A0 = c.V0;                                 /* addu $a0, $v0, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.V0 = 134217728u;                           /* lui $v0, 0x800 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    uint oldV0 = c.V0;
                    c.V0 = c.V0 | 128u;                      /* ori $v0, $v0, 0x80 */
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)128), c.V0, oldV0);
                }
            }

            {
                uint lhs = c.A0;
                uint rhs = c.V0;
                c.A0 = lhs | rhs;                            /* or $a0, $a0, $v0 */
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs);
            }
            c.V0 = 2147942400u;                              /* lui $v0, 0x8007 */
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 6008u);                /* lw $v0, -0x1778($v0) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6008u, c.V0);
            // Entry 0x10 receives the combined word in A0.
            c.V0 = mem.ReadU32(c.V0 + 16u);                  /* lw $v0, 0x10($v0) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            c.RA = 2147858036u;                              /* jalr $v0 */
            Dispatcher.Call(c, m, c.V0);
            c.V1 = 2147942400u;                              /* lui $v1, 0x8007 */
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // A second command is sent only when the graph type byte at 0x8006E890 equals 2.
            c.V1 = mem.ReadU8(c.V1 - 6000u);                 /* lbu $v1, -0x1770($v1) */
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2u;                                       /* addiu $v0, $zero, 0x2 */
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = c.S2;                                 /* addu $v0, $s2, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            } else {
                c.V0 = c.S2;                                 /* addu $v0, $s2, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                c.A0 = 536870912u;                           /* lui $a0, 0x2000 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 2147942400u;                          /* lui $v0, 0x8007 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU8(c.V0 - 5997u);             /* lbu $v0, -0x176d($v0) */
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = 2147942400u;                          /* lui $v1, 0x8007 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 6008u);            /* lw $v1, -0x1778($v1) */
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6008u, c.V1);
                // A reverse byte of zero sends 0x20000504, and a nonzero byte sends 0x20000501.
                if (c.V0 == 0u) {
                    {
                        uint oldA0 = c.A0;
                        c.A0 = c.A0 | 1284u;                 /* ori $a0, $a0, 0x504 */
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)1284), c.A0, oldA0);
                    }
                } else {
                    {
                        uint oldA0 = c.A0;
                        c.A0 = c.A0 | 1284u;                 /* ori $a0, $a0, 0x504 */
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)1284), c.A0, oldA0);
                    }
                    c.A0 = 536870912u;                       /* lui $a0, 0x2000 */
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    {
                        uint oldA0 = c.A0;
                        c.A0 = c.A0 | 1281u;                 /* ori $a0, $a0, 0x501 */
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)1281), c.A0, oldA0);
                    }
                }

                c.V0 = mem.ReadU32(c.V1 + 16u);              /* lw $v0, 0x10($v1) */
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 16u, c.V0);
                c.RA = 2147858108u;                          /* jalr $v0 */
                Dispatcher.Call(c, m, c.V0);
                // V0 is reloaded from S2 after the call, because the callback overwrites V0.
                c.V0 = c.S2;                                 /* addu $v0, $s2, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            }
            // Registers are restored from the same offsets they were saved to, and SP is restored
            // last.
            c.RA = mem.ReadU32(c.SP + 28u);                  /* lw $ra, 0x1c($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24u);                  /* lw $s2, 0x18($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);                  /* lw $s1, 0x14($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);                  /* lw $s0, 0x10($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {
                uint oldSp = c.SP;
                c.SP = c.SP + 32u;                           /* addiu $sp, $sp, 0x20 */
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, oldSp);
            }
        }
    }

    public static partial class Crash_Bandicoot_3_Warped_spyro // SetGraphDebug
    {
        /// <summary>
        /// Stores the low byte of A0 as the new debug level and returns the previous level in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGraphDebug_spyro(CpuContext c, IMemory m) { PSMemory mem = (PSMemory)(object)(m); ;
            {
                uint oldSp = c.SP;
                c.SP = c.SP - 24u;                           /* addiu $sp, $sp, -0x18 */
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, oldSp);
            }
            c.V0 = 2147942400u;                              /* lui $v0, 0x8007 */
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint oldV0 = c.V0;
                // 0x8006E892 is the debug level byte, and V0 holds its address until the store.
                c.V0 = c.V0 - 5998u;                         /* addiu $v0, $v0, -0x176e */
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-5998), c.V0, oldV0);
            }
            mem.WriteU32(c.SP + 20u, c.RA);                  /* sw $ra, 0x14($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);                  /* sw $s0, 0x10($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // The old level is kept in S0 so that it survives the print call.
            c.S0 = mem.ReadU8(c.V0);                         /* lbu $s0, 0x0($v0) */
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
            {
                uint oldA0 = c.A0;
                c.A1 = c.A0 & 255u;                          /* andi $a1, $a0, 0xff */
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 4, unchecked((ushort)255), c.A1, oldA0);
            }
            // Logging happens only when the new level is nonzero, and the check uses the low byte
            // only. For example, 0x100 stores 0 and prints nothing.
            if (c.A1 == 0u) {
                mem.WriteU8(c.V0, (byte)c.A0);               /* sb $a0, 0x0($v0) */
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A0);
            } else {
                // The store comes first, so the print reflects the updated state.
                mem.WriteU8(c.V0, (byte)c.A0);               /* sb $a0, 0x0($v0) */
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A0);
                c.V0 = 2147942400u;                          /* lui $v0, 0x8007 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Print arguments: A1 is the new level, A2 is the type byte at 0x8006E890, A3 is
                // the reverse byte at 0x8006E893, and the format is at 0x800116F4.
                c.V0 = mem.ReadU32(c.V0 - 6004u);            /* lw $v0, -0x1774($v0) */
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6004u, c.V0);
                c.A2 = 2147942400u;                          /* lui $a2, 0x8007 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A2 = mem.ReadU8(c.A2 - 6000u);             /* lbu $a2, -0x1770($a2) */
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                c.A3 = 2147942400u;                          /* lui $a3, 0x8007 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                c.A3 = mem.ReadU8(c.A3 - 5997u);             /* lbu $a3, -0x176d($a3) */
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.A0 = 2147549184u;                          /* lui $a0, 0x8001 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    uint oldA0 = c.A0;
                    c.A0 = c.A0 + 5876u;                     /* addiu $a0, $a0, 0x16f4 */
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)5876), c.A0, oldA0);
                }
                c.RA = 2147858216u;                          /* jalr $v0 */
                Dispatcher.Call(c, m, c.V0);
            }
            // V0 is set after the call, because the print hook may overwrite V0.
            c.V0 = c.S0;                                     /* addu $v0, $s0, $zero */
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = mem.ReadU32(c.SP + 20u);                  /* lw $ra, 0x14($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);                  /* lw $s0, 0x10($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {
                uint oldSp = c.SP;
                c.SP = c.SP + 24u;                           /* addiu $sp, $sp, 0x18 */
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, oldSp);
            }
        }
    }

    public static partial class Crash_Bandicoot_3_Warped_spyro // SetGraphQueue
    {
        /// <summary>
        /// Returns the previous queue byte in V0 and stores the new one from A0. The table entry at
        /// 0x34 and DMACallback_spyro run only when the value actually changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGraphQueue_spyro(CpuContext c, IMemory m) { PSMemory mem = (PSMemory)(object)(m); ;
            c.V0 = 2147942400u;                              /* lui $v0, 0x8007 */
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Debug level byte at 0x8006E892. Levels of 2 or more log the request.
            c.V0 = mem.ReadU8(c.V0 - 5998u);                 /* lbu $v0, -0x176e($v0) */
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint oldSp = c.SP;
                c.SP = c.SP - 32u;                           /* addiu $sp, $sp, -0x20 */
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, oldSp);
            }
            mem.WriteU32(c.SP + 16u, c.S0);                  /* sw $s0, 0x10($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1);                  /* sw $s1, 0x14($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = 2147942400u;                              /* lui $s1, 0x8007 */
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            {
                uint oldS1 = c.S1;
                // 0x80070000 - 0x176F = 0x8006E88F is the queue byte. S1 keeps this address across
                // the calls.
                c.S1 = c.S1 - 5999u;                         /* addiu $s1, $s1, -0x176f */
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)-5999), c.S1, oldS1);
            }
            mem.WriteU32(c.SP + 28u, c.RA);                  /* sw $ra, 0x1c($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            mem.WriteU32(c.SP + 24u, c.S2);                  /* sw $s2, 0x18($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // The old queue byte is saved in S2 to be returned.
            c.S2 = mem.ReadU8(c.S1);                         /* lbu $s2, 0x0($s1) */
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
            {
                uint oldV0 = c.V0;
                c.V0 = (uint)((u32)(c.V0) < (u32)(2u) ? 1 : 0);/* sltiu $v0, $v0, 0x2 */
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, oldV0);
            }
            if (c.V0 != 0u) {
                c.S0 = c.A0;                                 /* addu $s0, $a0, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            } else {
                c.S0 = c.A0;                                 /* addu $s0, $a0, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                c.A0 = 2147549184u;                          /* lui $a0, 0x8001 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    uint oldA0 = c.A0;
                    // The format string is at 0x80011720, and A1 is the requested value.
                    c.A0 = c.A0 + 5920u;                     /* addiu $a0, $a0, 0x1720 */
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)5920), c.A0, oldA0);
                }
                c.V0 = 2147942400u;                          /* lui $v0, 0x8007 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 6004u);            /* lw $v0, -0x1774($v0) */
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6004u, c.V0);
                c.A1 = c.S0;                                 /* addu $a1, $s0, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2147858320u;                          /* jalr $v0 */
                Dispatcher.Call(c, m, c.V0);
            }
            // The comparison uses the full 32-bit A0 against a zero-extended byte, so any request
            // above 255 always counts as a change.
            c.V0 = mem.ReadU8(c.S1);                         /* lbu $v0, 0x0($s1) */
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // When the value is unchanged, nothing is sent and memory is not written.
            if (c.S0 == c.V0) {
                c.V0 = c.S2;                                 /* addu $v0, $s2, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            } else {
                c.V0 = c.S2;                                 /* addu $v0, $s2, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                c.V0 = 2147942400u;                          /* lui $v0, 0x8007 */
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 6008u);            /* lw $v0, -0x1778($v0) */
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6008u, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 52u);              /* lw $v0, 0x34($v0) */
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 52u, c.V0);
                // Entry 0x34 of the callback table is called with 1 before the new value is
                // stored.
                c.A0 = 1u;                                   /* addiu $a0, $zero, 0x1 */
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147858364u;
                Dispatcher.Call(c, m, c.V0);                 /* jalr $v0 */
                // DMACallback_spyro receives A0 = 2 and A1 = 0. It is called after the store, so
                // it sees the new queue value.
                c.A0 = 2u;                                   /* addiu $a0, $zero, 0x2 */
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 0u;                                   /* addu $a1, $zero, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                mem.WriteU8(c.S1, (byte)c.S0);               /* sb $s0, 0x0($s1) */
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.S0);
                c.RA = 2147858380u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DMACallback_spyro(c, m);
                // V0 is set from S2 after the callback, because the callback may overwrite V0.
                c.V0 = c.S2;                                 /* addu $v0, $s2, $zero */
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 28u);                  /* lw $ra, 0x1c($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24u);                  /* lw $s2, 0x18($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);                  /* lw $s1, 0x14($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);                  /* lw $s0, 0x10($sp) */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {
                uint oldSp = c.SP;
                c.SP = c.SP + 32u;                           /* addiu $sp, $sp, 0x20 */
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, oldSp);
            }
        }
    }

    public static partial class Crash_Bandicoot_3_Warped_spyro // GetGraphType
    {
        /// <summary>
        /// Returns the graph type byte at 0x80070000 - 0x1770 = 0x8006E890 in V0. It uses no stack
        /// and makes no calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetGraphType(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)(object)(m);
            c.V0 = 2147942400u;                              /* lui $v0, 0x8007 */
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);

            c.V0 = mem.ReadU8(c.V0 - 6000u);                 /* lbu $v0, -0x1770($v0) */
            // Byte loads carry no precise geometry, so tracking for V0 is invalidated.
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);

            // Return
        }
    }
}

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro // GetGraphDebug
    {
        /// <summary>
        /// Returns the debug level byte at 0x8006E892 in V0. SetGraphDebug_spyro writes this same
        /// byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetGraphDebug_spyro(CpuContext c, IMemory m) { PSMemory mem = (PSMemory)(object)(m); ;
            c.V0 = 2147942400u;                              /* lui $v0, 0x8007 */
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU8(c.V0 - 5998u);                 /* lbu $v0, -0x176e($v0) */
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Return
        }
    }
}
