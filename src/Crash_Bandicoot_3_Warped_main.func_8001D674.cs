/*
 * Processes the structure whose address arrives in A0, with A1 as a flag, on an emulated CPU whose
 * registers live in c and whose data lives in ms; the result leaves in V0. It first stores the
 * pointer in the word at 0x80068EE8. A first test, built from the flag word at 0x80068F1C and the
 * structure's kind value, chooses between two paths. One path walks back through a word list at
 * obj[0xbc] and calls func_8001CA68 and func_8001E78C; the other calls func_8001B630. A second,
 * similar test may then call func_8001B7A0, after which the pointer word is zeroed and -255 is
 * returned. Results from func_80038E28 can end the method early with their own value.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        /// <summary>
        /// Takes every input from c's registers (A0, A1, SP) and from memory in ms, and hands its
        /// result back in c.V0, not as a C# return value. Each state change is mirrored to PgxpCpu
        /// when Pgxp.CpuTracking is on. The integer arguments of those calls are standard MIPS
        /// register numbers: 2=V0, 3=V1, 4-7=A0-A3, 16=S0, 17=S1, 29=SP, 31=RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001D674(CpuContext c, IMemory m) {
            // The method relies on m being a PSMemory; any other IMemory makes this cast throw
            // InvalidCastException before any state changes.
            PSMemory ms = (PSMemory)m;
            // V0 is loaded with the word at 0x80060A90 (0x80060000 + 0xa90) before the frame is
            // built, and is compared with A0 at the branch below.
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ms.ReadU32(c.V0 + 0xa90u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xa90u, c.V0);
            // Builds a 64-byte frame. SP+16 is a scratch area handed to several callees, SP+24..44
            // can hold six words copied from the structure, and SP+48, 52 and 56 keep S0, S1 and
            // RA until Epilogue reloads them.
            uint oldValue_121 = c.SP;
            c.SP = c.SP - 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, oldValue_121);
            ms.WriteU32(c.SP + 48u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
            // From here on S0 holds the structure pointer (called obj in these comments). Every
            // field offset such as 0xac, 0x100 or 0xbc is read relative to it, and S0 is passed as
            // A0 to every callee.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            ms.WriteU32(c.SP + 52u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52u, c.S1);
            // S1 starts as the caller's A1. It can be forced to 1 below, and it later decides
            // whether the list path runs and whether parts of the second test are skipped.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // RA is saved on both paths; only when obj equals the word read at 0x80060A90 does
            // func_80015798 run first.
            if (c.S0 != c.V0) {
                ms.WriteU32(c.SP + 56u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56u, c.RA);
            } else {
                ms.WriteU32(c.SP + 56u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56u, c.RA);
                // Each call sets RA to the address expected back. If the callee leaves RA
                // different, this method returns at once without reloading S0, S1 or RA and
                // without popping its frame.
                c.RA = 0x8001D6A0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80015798(c, ms);
                if (c.RA != 0x8001D6A0u) return;
            }
            // 0x80070000 - 29032 gives the base 0x80068E98. A2 reads 0x80068E98 + 0x84 =
            // 0x80068F1C, the same word later read as 0x80070000 - 28900. No call runs between
            // here and those later reads, so every first-stage mask tests a bit of this same A2
            // value.
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint oldValue_122 = c.V0;
            c.V0 = c.V0 - 29032u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-29032), c.V0, oldValue_122);
            c.A2 = ms.ReadU32(c.V0 + 0x84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0x84u, c.A2);
            uint oldValue_123 = c.A2;
            // A0 is A2 & 8. When that bit is clear, A0 stays 0 and the first test is skipped
            // entirely, which rules out the list path and leads to func_8001B630.
            c.A0 = c.A2 & 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 6, 8, c.A0, oldValue_123);
            if (c.A0 == 0u) {
                // Both paths write obj to 0x80068E98 + 0x50 = 0x80068EE8. ClearFlags zeroes that
                // word at the end, but the two early exits to Epilogue leave obj stored there.
                ms.WriteU32(c.V0 + 0x50u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 0x50u, c.S0);
            } else {
                ms.WriteU32(c.V0 + 0x50u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 0x50u, c.S0);
                c.A1 = ms.ReadU32(c.S0 + 0x100u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x100u, c.A1);
                c.V0 = 0x40000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint oldValue_124 = c.A1;
                uint oldValue_125 = c.V0;
                c.V0 = oldValue_124 & oldValue_125;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 2, c.V0, oldValue_124, oldValue_125);
                if (c.V0 != 0u) {
                    c.S1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                }
                // Bit 0x2000000 of obj[0xac] decides whether bit 0x8000 of obj[0x100] must also be
                // set. A0 becomes 1 only when A2 has bit 0x8000 and either of those obj bits is
                // set; every other case falls through to the kind lookup.
                c.V0 = ms.ReadU32(c.S0 + 0xacu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xacu, c.V0);
                c.V1 = 0x2000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint oldValue_126 = c.V0;
                uint oldValue_127 = c.V1;
                c.V0 = oldValue_126 & oldValue_127;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, oldValue_126, oldValue_127);
                if (c.V0 != 0u) {
                    uint oldValue_128 = c.A2;
                    c.V0 = c.A2 & 0x8000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 32768, c.V0, oldValue_128);
                } else {
                    uint oldValue_129 = c.A2;
                    c.V0 = c.A2 & 0x8000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 32768, c.V0, oldValue_129);
                    uint oldValue_130 = c.A1;
                    c.V0 = c.A1 & 0x8000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 32768, c.V0, oldValue_130);
                    if (c.V0 == 0u) {
                        uint oldValue_131 = c.A2;
                        c.V0 = c.A2 & 0x8000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 32768, c.V0, oldValue_131);
                        goto CheckKind;
                    }
                    uint oldValue_132 = c.A2;
                    c.V0 = c.A2 & 0x8000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 32768, c.V0, oldValue_132);
                }
                if (c.V0 != 0u) {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    goto AfterFirstMask;
                }
                // The kind value is reached through two pointer loads: obj[0xc], then that pointer
                // + 0x10, then + 4. It is compared as a signed int by a binary search over 0x400,
                // 0x200, 0x600 and so on.
                CheckKind: ;
                c.V0 = ms.ReadU32(c.S0 + 0xcu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xcu, c.V0);
                c.V0 = ms.ReadU32(c.V0 + 0x10u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x10u, c.V0);
                c.V1 = ms.ReadU32(c.V0 + 0x4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x4u, c.V1);
                c.V0 = 0x400u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    {
                        uint oldValue_133 = c.V1;
                        c.V0 = unchecked((int)c.V1 < 1025 ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)1025), c.V0, oldValue_133);
                    }
                } else {
                    {
                        uint oldValue_134 = c.V1;
                        c.V0 = unchecked((int)c.V1 < 1025 ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)1025), c.V0, oldValue_134);
                    }
                    // A zero V0 here means the kind is 1025 or more, so the search moves on to
                    // 0x600, 0x500 and 0x900. Otherwise it searches 0x200, 0x300 and 0x100.
                    if (c.V0 == 0u) {
                        c.V0 = 0x200u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 0x200u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            {
                                uint oldValue_135 = c.V1;
                                c.V0 = unchecked((int)c.V1 < 513 ? 1u : 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)513), c.V0, oldValue_135);
                            }
                            goto Kind512;
                        }
                        {
                            uint oldValue_136 = c.V1;
                            c.V0 = unchecked((int)c.V1 < 513 ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)513), c.V0, oldValue_136);
                        }
                        if (c.V0 == 0u) {
                            c.V0 = 0x100u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 0x100u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) {
                                // V0 is set back to 0x80070000 before each jump, because the
                                // labels below subtract 28900 from V0 to reach 0x80068F1C.
                                c.V0 = 0x80070000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                goto Kind256;
                            }
                            c.V0 = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            goto AfterFirstMask;
                        }
                        c.V0 = 0x300u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            c.V0 = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            goto Mask128;
                        }
                        c.V0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto AfterFirstMask;
                    }
                    c.V0 = 0x600u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        {
                            uint oldValue_137 = c.V1;
                            c.V0 = unchecked((int)c.V1 < 1537 ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)1537), c.V0, oldValue_137);
                        }
                        goto Kind1536;
                    }
                    {
                        uint oldValue_138 = c.V1;
                        c.V0 = unchecked((int)c.V1 < 1537 ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)1537), c.V0, oldValue_138);
                    }
                    if (c.V0 == 0u) {
                        c.V0 = 0x500u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 0x500u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            c.V0 = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            goto Mask128;
                        }
                        c.V0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto AfterFirstMask;
                    }
                    c.V0 = 0x900u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.V0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto Mask1024;
                    }
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto AfterFirstMask;
                    // Reached only for kind 0x100. A0 = flag word & 0x20.
                    Kind256: ;
                    c.V0 = ms.ReadU32(c.V0 - 28900u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28900u, c.V0);
                    uint oldValue_139 = c.V0;
                    c.A0 = c.V0 & 0x20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 32, c.A0, oldValue_139);
                    goto AfterFirstMask;
                    // The jump from kind 0x600 arrives with V0 holding a comparison result, so the
                    // base has to be reloaded before falling into Mask128.
                    Kind1536: ;
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Shared by kinds 0x300, 0x500 and 0x600. A0 = flag word & 0x80.
                    Mask128: ;
                    c.V0 = ms.ReadU32(c.V0 - 28900u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28900u, c.V0);
                    uint oldValue_140 = c.V0;
                    c.A0 = c.V0 & 0x80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 128, c.A0, oldValue_140);
                    goto AfterFirstMask;
                    // Reached only for kind 0x200. A0 = flag word & 0x100.
                    Kind512: ;
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ms.ReadU32(c.V0 - 28900u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28900u, c.V0);
                    uint oldValue_141 = c.V0;
                    c.A0 = c.V0 & 0x100u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 256, c.A0, oldValue_141);
                    goto AfterFirstMask;
                }
                // Kind 0x400 leaves the if/else above and arrives here; kind 0x900 jumps straight
                // to Mask1024 with V0 already set.
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A0 = flag word & 0x400.
                Mask1024: ;
                c.V0 = ms.ReadU32(c.V0 - 28900u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28900u, c.V0);
                uint oldValue_142 = c.V0;
                c.A0 = c.V0 & 0x400u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 1024, c.A0, oldValue_142);
            }
            AfterFirstMask: ;
            if (c.S1 != 0u) {
                if (c.A0 == 0u) {
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = ms.ReadU32(c.V0 - 28948u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 28948u, c.V1);
                    c.V0 = ms.ReadU32(c.S0 + 0xacu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xacu, c.V0);
                    uint oldValue_143 = c.V0;
                    c.V0 = c.V0 & 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, oldValue_143);
                    if (c.V0 == 0u) {
                        ms.WriteU32(c.S0 + 0xdcu, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0xdcu, c.V1);
                    } else {
                        ms.WriteU32(c.S0 + 0xdcu, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0xdcu, c.V1);
                        c.A3 = ms.ReadU32(c.S0 + 0x60u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 0x60u, c.A3);
                        c.T0 = ms.ReadU32(c.S0 + 0x64u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 0x64u, c.T0);
                        c.T1 = ms.ReadU32(c.S0 + 0x68u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 0x68u, c.T1);
                        ms.WriteU32(c.SP + 24u, c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 24u, c.A3);
                        ms.WriteU32(c.SP + 28u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 28u, c.T0);
                        ms.WriteU32(c.SP + 32u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 32u, c.T1);
                        c.A3 = ms.ReadU32(c.S0 + 0x6cu);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 0x6cu, c.A3);
                        c.T0 = ms.ReadU32(c.S0 + 0x70u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 0x70u, c.T0);
                        c.T1 = ms.ReadU32(c.S0 + 0x74u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 0x74u, c.T1);
                        ms.WriteU32(c.SP + 36u, c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 36u, c.A3);
                        ms.WriteU32(c.SP + 40u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 40u, c.T0);
                        ms.WriteU32(c.SP + 44u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 44u, c.T1);
                    }
                    // A nonzero obj[0xc8] causes three steps. func_8001D588(obj, 0, 0xffff) runs
                    // first, with no RA check after it. obj[0xc8] is then copied into obj[0xc0].
                    // Finally func_80038E28(obj, 3, 0) runs.
                    c.V0 = ms.ReadU32(c.S0 + 0xc8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xc8u, c.V0);
                    if (c.V0 == 0u) {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    } else {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        uint oldValue_144 = 0u;
                        c.A2 = 0xffffu;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, 65535, c.A2, oldValue_144);
                        c.RA = 0x8001D848u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8001D588(c, ms);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.V0 = ms.ReadU32(c.S0 + 0xc8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xc8u, c.V0);
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        ms.WriteU32(c.S0 + 0xc0u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xc0u, c.V0);
                        c.RA = 0x8001D860u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80038E28(c, ms);
                        if (c.RA != 0x8001D860u) return;
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                        {
                            uint oldValue_145 = c.V1;
                            // The signed compare against -254 decides whether to go on. A result
                            // of -254 or more ends the method at once with that result in V0,
                            // skipping ClearFlags. A result of -255 or less continues; for example
                            // 0xFFFFFF01 is -255, the same value this method returns on its normal
                            // path.
                            c.V0 = unchecked((int)c.V1 < -254 ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)-254), c.V0, oldValue_145);
                        }
                        if (c.V0 == 0u) {
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                            goto Epilogue;
                        }
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    }
                    // V1 = 0x00FFFFFF. The word just before obj[0xbc] is split into a top byte,
                    // the limit, and its low 24 bits, the stamp.
                    c.V1 = 0xff0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint oldValue_146 = c.V1;
                    c.V1 = c.V1 | 0xffffu;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, oldValue_146);
                    c.A1 = ms.ReadU32(c.S0 + 0xbcu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0xbcu, c.A1);
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = ms.ReadU32(c.A1 - 0x4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 - 0x4u, c.A0);
                    c.V0 = ms.ReadU32(c.V0 - 28948u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28948u, c.V0);
                    uint oldValue_147 = c.A0;
                    uint oldValue_148 = c.V1;
                    c.V1 = oldValue_147 & oldValue_148;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 3, c.V1, oldValue_147, oldValue_148);
                    uint oldValue_149 = c.V0;
                    uint oldValue_150 = c.V1;
                    // V0 = word at 0x80068EEC minus stamp, then compared unsigned with the limit.
                    // Example: entry 0x05000100 has limit 5 and stamp 0x100. A current word of
                    // 0x102 gives 2 < 5; 0x105 gives 5, which is not less; 0xFF wraps to
                    // 0xFFFFFFFF, which is not less.
                    c.V0 = oldValue_149 - oldValue_150;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, oldValue_149, oldValue_150);
                    uint oldValue_151 = c.A0;
                    c.A0 = c.A0 >> 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 24, c.A0, oldValue_151);
                    uint oldValue_152 = c.V0;
                    uint oldValue_153 = c.A0;
                    c.V0 = unchecked((uint)(oldValue_152 < oldValue_153 ? 1 : 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 4, c.V0, oldValue_152, oldValue_153);
                    if (c.V0 == 0u) {
                        uint oldValue_154 = c.A0;
                        c.V0 = unchecked(c.A0 < 2u ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 2, c.V0, oldValue_154);
                    } else {
                        uint oldValue_155 = c.A0;
                        c.V0 = unchecked(c.A0 < 2u ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 2, c.V0, oldValue_155);
                        if (c.V0 == 0u) {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            goto StartAction;
                        }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    }
                    uint oldValue_156 = c.A1;
                    // obj[0xbc] moves back by 4 bytes, so the next entry read will be the previous
                    // word in the list.
                    c.V0 = c.A1 - 0x4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)-4), c.V0, oldValue_156);
                    ms.WriteU32(c.S0 + 0xbcu, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xbcu, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.RA = 0x8001D8C0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80038E28(obj, 4, 0) follows the same rule as the earlier call: a result
                    // of -254 or more is returned at once, and a lower result continues to
                    // StartAction.
                    func_80038E28(c, ms);
                    if (c.RA != 0x8001D8C0u) return;
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    {
                        uint oldValue_157 = c.V1;
                        c.V0 = unchecked((int)c.V1 < -254 ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)-254), c.V0, oldValue_157);
                    }
                    if (c.V0 != 0u) {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    } else {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        goto Epilogue;
                    }
                    // A0 is obj on every path into StartAction, so only A1 has to be set before
                    // the call.
                    StartAction: ;
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 0x8001D8E0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_8001CA68 receives obj and the S1 flag, which is nonzero on this path.
                    func_8001CA68(c, ms);
                    if (c.RA != 0x8001D8E0u) return;
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    uint oldValue_158 = c.SP;
                    // func_8001E78C gets obj, SP+24 (the six-word copy when bit 16 of obj[0xac]
                    // was set) and the scratch area at SP+16. No RA check follows this call.
                    c.A1 = c.SP + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, oldValue_158);
                    uint oldValue_159 = c.SP;
                    c.A2 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)16), c.A2, oldValue_159);
                    c.RA = 0x8001D8F0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8001E78C(c, ms);
                    c.V0 = ms.ReadU32(c.S0 + 0xa8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xa8u, c.V0);
                    // 0xFFFFFFDF is ~0x20, so only bit 5 of obj[0xa8] is cleared and every other
                    // bit is kept.
                    c.V1 = 0xffffffdfu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    uint oldValue_160 = c.V0;
                    uint oldValue_161 = c.V1;
                    c.V0 = oldValue_160 & oldValue_161;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, oldValue_160, oldValue_161);
                    ms.WriteU32(c.S0 + 0xa8u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xa8u, c.V0);
                    goto AfterMove;
                }
            }
            // When the list path is not taken, func_8001B630 runs with obj and the same SP+16
            // scratch area. No RA check follows this call.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint oldValue_162 = c.SP;
            c.A1 = c.SP + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, oldValue_162);
            c.RA = 0x8001D910u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001B630(c, ms);
            // The second test runs only if obj[0xe8] is nonzero, the byte obj[0x120] is not 1, and
            // bit 256 of obj[0xac] is clear. If any of these fails, control goes straight to
            // ClearFlags.
            AfterMove: ;
            c.V0 = ms.ReadU32(c.S0 + 0xe8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xe8u, c.V0);
            if (c.V0 == 0u) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // This is a byte load, so V1 is 0..255. Its Pgxp state is invalidated instead of
                // being recorded as a tracked load.
                c.V1 = ms.ReadU8(c.S0 + 0x120u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                if (c.V1 == c.V0) {
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto ClearFlags;
                }
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = ms.ReadU32(c.S0 + 0xacu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0xacu, c.V1);
                uint oldValue_163 = c.V1;
                c.V0 = c.V1 & 256u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 256, c.V0, oldValue_163);
                if (c.V0 != 0u) {
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto ClearFlags;
                }
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The flag word at 0x80068F1C is read fresh into A1, so any change the callees
                // above made to it is visible here. If its bit 4 is clear, the second test ends
                // and control goes to ClearFlags.
                c.A1 = ms.ReadU32(c.V0 - 28900u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28900u, c.A1);
                uint oldValue_164 = c.A1;
                c.V0 = c.A1 & 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 4, c.V0, oldValue_164);
                if (c.V0 == 0u) {
                    c.V0 = 0x2000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    // This mirrors the first test with bit 0x4000 in place of 0x8000. A0 = 1 when
                    // the flag word has 0x4000 and either obj[0xac] has 0x2000000 or obj[0x100]
                    // has 0x8000.
                    c.V0 = 0x2000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint oldValue_165 = c.V1;
                    uint oldValue_166 = c.V0;
                    c.V0 = oldValue_165 & oldValue_166;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, oldValue_165, oldValue_166);
                    if (c.V0 != 0u) {
                        uint oldValue_167 = c.A1;
                        c.V0 = c.A1 & 0x4000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 16384, c.V0, oldValue_167);
                    } else {
                        uint oldValue_168 = c.A1;
                        c.V0 = c.A1 & 0x4000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 16384, c.V0, oldValue_168);
                        c.V0 = ms.ReadU32(c.S0 + 0x100u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x100u, c.V0);
                        uint oldValue_169 = c.V0;
                        c.V0 = c.V0 & 0x8000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32768, c.V0, oldValue_169);
                        if (c.V0 == 0u) {
                            uint oldValue_170 = c.A1;
                            c.V0 = c.A1 & 0x4000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 16384, c.V0, oldValue_170);
                            goto CheckKindSecond;
                        }
                        uint oldValue_171 = c.A1;
                        c.V0 = c.A1 & 0x4000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 16384, c.V0, oldValue_171);
                    }
                    if (c.V0 != 0u) {
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        goto AfterSecondMask;
                    }
                    // This 1 does not survive, because CheckKindSecond sets A0 to 0 on both of its
                    // first branches.
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // This is the same kind lookup as before, but A0 is preset to 0, so unmatched
                    // kinds give 0 here. Kinds 0x300/0x500/0x600 test bit 0x40 and 0x400/0x900
                    // test bit 0x800, while 0x100 and 0x200 get their own checks below.
                    CheckKindSecond: ;
                    c.V0 = ms.ReadU32(c.S0 + 0xcu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xcu, c.V0);
                    c.V0 = ms.ReadU32(c.V0 + 0x10u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x10u, c.V0);
                    c.V1 = ms.ReadU32(c.V0 + 0x4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x4u, c.V1);
                    c.V0 = 0x400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    } else {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        {
                            uint oldValue_172 = c.V1;
                            c.V0 = unchecked((int)c.V1 < 1025 ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)1025), c.V0, oldValue_172);
                        }
                        if (c.V0 == 0u) {
                            c.V0 = 0x200u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 0x200u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) {
                                {
                                    uint oldValue_173 = c.V1;
                                    c.V0 = unchecked((int)c.V1 < 513 ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)513), c.V0, oldValue_173);
                                }
                                goto Kind512Second;
                            }
                            {
                                uint oldValue_174 = c.V1;
                                c.V0 = unchecked((int)c.V1 < 513 ? 1u : 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)513), c.V0, oldValue_174);
                            }
                            if (c.V0 == 0u) {
                                c.V0 = 0x100u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 0x100u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.V1 == c.V0) {
                                    c.V0 = 0x80070000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    goto Kind256Second;
                                }
                                c.V0 = 0x80070000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                goto AfterSecondMask;
                            }
                            c.V0 = 0x300u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) {
                                c.V0 = 0x80070000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                goto Mask64;
                            }
                            c.V0 = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            goto AfterSecondMask;
                        }
                        c.V0 = 0x600u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            {
                                uint oldValue_175 = c.V1;
                                c.V0 = unchecked((int)c.V1 < 1537 ? 1u : 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)1537), c.V0, oldValue_175);
                            }
                            goto Kind1536Second;
                        }
                        {
                            uint oldValue_176 = c.V1;
                            c.V0 = unchecked((int)c.V1 < 1537 ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)1537), c.V0, oldValue_176);
                        }
                        if (c.V0 == 0u) {
                            c.V0 = 0x500u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 0x500u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) {
                                c.V0 = 0x80070000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                goto Mask64;
                            }
                            c.V0 = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            goto AfterSecondMask;
                        }
                        c.V0 = 0x900u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            c.V0 = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            goto Mask2048;
                        }
                        c.V0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto AfterSecondMask;
                        // For kind 0x100, if bit 16 of the 0x80068F1C word is clear, A0 stays 0.
                        // Otherwise A0 becomes 1 when any of these holds: bit 1 of the word at
                        // 0x80069034 is set, the word at 0x8006087C is nonzero, or obj[0x108] is
                        // not 4. When obj[0x108] is 4, A0 stays 0.
                        Kind256Second: ;
                        uint oldValue_177 = c.V0;
                        c.V1 = c.V0 - 29032u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-29032), c.V1, oldValue_177);
                        c.V0 = ms.ReadU32(c.V1 + 0x84u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x84u, c.V0);
                        uint oldValue_178 = c.V0;
                        c.V0 = c.V0 & 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, oldValue_178);
                        if (c.V0 == 0u) goto AfterSecondMask;
                        c.V0 = ms.ReadU32(c.V1 + 0x19cu);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x19cu, c.V0);
                        uint oldValue_179 = c.V0;
                        c.V0 = c.V0 & 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, oldValue_179);
                        if (c.V0 == 0u) {
                            c.V0 = 0x80060000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = ms.ReadU32(c.V0 + 0x87cu);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x87cu, c.V0);
                            if (c.V0 != 0u) {
                                c.V0 = 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V1 = ms.ReadU32(c.S0 + 0x108u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x108u, c.V1);
                                if (c.V1 == c.V0) goto AfterSecondMask;
                            }
                        }
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        goto AfterSecondMask;
                        Kind1536Second: ;
                        c.V0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        Mask64: ;
                        c.V0 = ms.ReadU32(c.V0 - 28900u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28900u, c.V0);
                        uint oldValue_180 = c.V0;
                        c.A0 = c.V0 & 0x40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 64, c.A0, oldValue_180);
                        goto AfterSecondMask;
                        // For kind 0x200, A0 = flag word & 0x200. A nonzero S1 jumps straight to
                        // TestSecondMask, which skips the override at AfterSecondMask.
                        Kind512Second: ;
                        c.V0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint oldValue_181 = c.V0;
                        c.A1 = c.V0 - 29032u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)-29032), c.A1, oldValue_181);
                        c.V0 = ms.ReadU32(c.A1 + 0x84u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x84u, c.V0);
                        if (c.S1 != 0u) {
                            uint oldValue_182 = c.V0;
                            c.A0 = c.V0 & 0x200u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 512, c.A0, oldValue_182);
                            goto TestSecondMask;
                        }
                        uint oldValue_183 = c.V0;
                        c.A0 = c.V0 & 0x200u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 512, c.A0, oldValue_183);
                        // With S1 at 0, A0 is forced to 0 only when obj[0x100] lacks bit 0x40000
                        // and the word at 0x80068F28 is nonzero.
                        c.V0 = ms.ReadU32(c.S0 + 0x100u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x100u, c.V0);
                        c.V1 = 0x40000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint oldValue_184 = c.V0;
                        uint oldValue_185 = c.V1;
                        c.V0 = oldValue_184 & oldValue_185;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, oldValue_184, oldValue_185);
                        if (c.V0 != 0u) goto AfterSecondMask;
                        c.V0 = ms.ReadU32(c.A1 + 0x90u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x90u, c.V0);
                        if (c.V0 == 0u) goto AfterSecondMask;
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        goto AfterSecondMask;
                    }
                    c.V0 = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Reached for kinds 0x400 and 0x900. A0 = flag word & 0x800.
                    Mask2048: ;
                    c.V0 = ms.ReadU32(c.V0 - 28900u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28900u, c.V0);
                    uint oldValue_186 = c.V0;
                    c.A0 = c.V0 & 0x800u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 2048, c.A0, oldValue_186);
                    // When S1 is 0, A0 is kept only if the flag word has bit 0x8000000 or
                    // obj[0x100] has bit 0x40000; otherwise A0 is reset to 0.
                    AfterSecondMask: ;
                    if (c.S1 != 0u) {
                        c.V0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ms.ReadU32(c.V0 - 28900u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28900u, c.V0);
                        c.V1 = 0x8000000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint oldValue_187 = c.V0;
                        uint oldValue_188 = c.V1;
                        c.V0 = oldValue_187 & oldValue_188;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, oldValue_187, oldValue_188);
                        if (c.V0 != 0u) {
                            c.V1 = 0x40000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        } else {
                            c.V1 = 0x40000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V0 = ms.ReadU32(c.S0 + 0x100u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x100u, c.V0);
                            uint oldValue_189 = c.V0;
                            uint oldValue_190 = c.V1;
                            c.V0 = oldValue_189 & oldValue_190;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, oldValue_189, oldValue_190);
                            if (c.V0 == 0u) {
                                c.A0 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            }
                        }
                    }
                    // A nonzero A0 triggers func_8001B7A0(obj, SP+16). If the callee changes RA,
                    // the method returns without its epilogue.
                    TestSecondMask: ;
                    if (c.A0 == 0u) {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    } else {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        uint oldValue_191 = c.SP;
                        c.A1 = c.SP + 0x10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, oldValue_191);
                        c.RA = 0x8001DB18u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8001B7A0(c, ms);
                        if (c.RA != 0x8001DB18u) return;
                    }
                }
            }
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            ClearFlags: ;
            ms.WriteU32(c.V0 - 28952u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 28952u, 0u);
            // 0xFFFFFF01 is -255 as a signed int, the result of every path through ClearFlags.
            c.V0 = 0xffffff01u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The two early exits arrive here with the func_80038E28 result already in V0.
            // Registers are reloaded from the slots written at entry, and SP is raised by the 64
            // bytes taken at the start.
            Epilogue: ;
            c.RA = ms.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56u, c.RA);
            c.S1 = ms.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
            c.S0 = ms.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
            uint oldValue_192 = c.SP;
            c.SP = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, oldValue_192);
        }
    }
}
