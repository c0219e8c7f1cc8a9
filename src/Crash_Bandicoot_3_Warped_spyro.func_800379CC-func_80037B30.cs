/*
 * Translated MIPS routines that work on CpuContext registers and PSMemory. Each register and
 * memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers (4 =
 * A0, 29 = SP, 31 = RA). func_800379CC picks one of four tables by the byte at A1+2 and reads a
 * pair of signed halfwords from entry A2. It calls func_80016DBC once per halfword with stack
 * areas at SP+16 and SP+32, then passes both areas and the caller's A0 to func_80016D54 and calls
 * func_80016CC4 with 10. func_80037A98 and func_80037B30 both test bit 16 of the word at offset 24
 * of the structure in A0 and step a value up or down by similar band rules; the first adjusts A1
 * and packs a word at offset 76, the second updates the byte at offset 78 in place, and both
 * return the result in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Selects a table entry by the selector byte at A1+2 and index A2, and makes four calls with
    /// the entry's halves, the caller's A3 and fifth argument, and the caller's A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800379CC(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory makes it throw
        // InvalidCastException.
        var mem = (PSMemory)m;
        var tmp0 = c.SP;
        // Opens a 64-byte frame: saved registers sit at SP+48 to SP+60, and the two work areas at
        // SP+16 and SP+32 lie below them.
        c.SP = c.SP -64;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, tmp0);
        }
        // S0, S1 and S2 carry values across the calls below, so the caller's copies are stored
        // here and reloaded before the frame is released.
        mem.WriteU32(c.SP+56, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP+56, c.S2);
        }
        mem.WriteU32(c.SP+60, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP+60, c.RA);
        }
        mem.WriteU32(c.SP+52, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP+52, c.S1);
        }
        mem.WriteU32(c.SP+48, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP+48, c.S0);
        }
        // The selector byte picks the table base: 2 gives 2147942400−3960, 4 gives
        // 2147876864+27188, 6 gives 2147876864+27204, and any other value 2147876864+27228.
        c.V1 = mem.ReadU8(c.A1+2);
        if (Pgxp.CpuTracking) {
            // A byte load leaves no tracked value, so the PGXP state of register 3 is invalidated
            // instead of updated.
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 != c.V0) {
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 4, c.S2);
            }
            c.V0 = 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                c.V0 = 6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // The default table is loaded first and replaced only when the selector is 6, so a
                // selector other than 2, 4 or 6 keeps the +27228 table.
                c.A1 = 2147876864;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                var tmp5 = c.A1;
                c.A1 = c.A1 +27228;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, unchecked((short)27228), c.A1, tmp5);
                }
                if (c.V1 == c.V0) {
                    c.A1 = 2147876864;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    var tmp7 = c.A1;
                    c.A1 = c.A1 +27204;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 5, unchecked((short)27204), c.A1, tmp7);
                    }
                }
                var tmp6 = c.SP;
                c.A0 = c.SP+16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, tmp6);
                }
            } else {
                c.V0 = 6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.A1 = 2147876864;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                var tmp3 = c.A1;
                c.A1 = c.A1 +27188;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, unchecked((short)27188), c.A1, tmp3);
                }
                var tmp4 = c.SP;
                c.A0 = c.SP+16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, tmp4);
                }
            }
        } else {
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 4, c.S2);
            }
            c.A1 = 2147942400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            var tmp1 = c.A1;
            c.A1 = c.A1 -3960;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, unchecked((short)-3960), c.A1, tmp1);
            }
            var tmp2 = c.SP;
            c.A0 = c.SP+16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, tmp2);
            }
        }
        var tmp8 = c.A2;
        // Each entry is four bytes, holding two signed halfwords. For A2 = 3 the entry starts at
        // base+12, with its halves at base+12 and base+14.
        c.S0 = c.A2 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(16, 6, 2, c.S0, tmp8);
        }
        var v0 = c.S0;
        var v1 = c.A1;
        c.S0 = v0+v1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(16, 16, 5, c.S0, v0, v1);
        }
        // The halfword is sign-extended, so 0xFFFF becomes 0xFFFFFFFF (−1) before it is passed as
        // A2.
        c.A2 = (uint)(short)mem.ReadU16(c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, c.S0, c.A2);
        }
        c.A1 = c.A3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 7, c.A1);
        }
        // RA gets the call site's return address as a constant, so callees and PGXP tracking see
        // it, while control itself returns through the C# call.
        c.RA = 2147711564;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // First call: A0 is the area at SP+16, A1 the caller's A3, A2 the first halfword. S0 must
        // still hold the entry address afterwards for the second read.
        func_80016DBC(c, m);
        var tmp9 = c.SP;
        c.S1 = c.SP+32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(17, 29, unchecked((short)32), c.S1, tmp9);
        }
        c.A2 = (uint)(short)mem.ReadU16(c.S0+2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, c.S0+2, c.A2);
        }
        // SP+80 is the caller's SP+16, the fifth argument slot under the MIPS o32 convention,
        // reached past this 64-byte frame.
        c.A1 = mem.ReadU32(c.SP+80);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.SP+80, c.A1);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 17, c.A0);
        }
        c.RA = 2147711584;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // Second call mirrors the first, using the area at SP+32, the fifth argument and the
        // second halfword.
        func_80016DBC(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 18, c.A0);
        }
        var tmp10 = c.SP;
        c.A1 = c.SP+16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, tmp10);
        }
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(6, 17, c.A2);
        }
        c.RA = 2147711600;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // A0 is the caller's first argument, kept in S2 across the earlier calls, and A1 and A2
        // are the two stack areas used above.
        func_80016D54(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 18, c.A0);
        }
        c.A1 = 10;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        c.RA = 2147711612;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // The last call passes the same first argument with the constant 10.
        func_80016CC4(c, m);
        // SP is raised only after these loads, because they address the saved slots through the
        // current SP.
        c.RA = mem.ReadU32(c.SP+60);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP+60, c.RA);
        }
        c.S2 = mem.ReadU32(c.SP+56);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP+56, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP+52);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP+52, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP+48);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP+48, c.S0);
        }
        var tmp11 = c.SP;
        c.SP = c.SP+64;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, tmp11);
        }
        return;
    }

    /// <summary>
    /// Adjusts the signed value in A1, returns it in V0 and writes a packed word at A0+76. When A1
    /// is 0 and the word at A0+24 is also 0, nothing is written and 0 is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037A98(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(6, 5, c.A2);
        }
        // The word at A0+24 is loaded only when A2 is 0. The test below short-circuits on A2 != 0,
        // so it reads V0 only when that load has run.
        if (c.A2 != 0) {
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 4, c.A3);
            }
        } else {
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 4, c.A3);
            }
            c.V0 = mem.ReadU32(c.A3+24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A3+24, c.V0);
            }
        }
        if (c.A2 != 0 || c.V0 != 0) {
            c.V0 = mem.ReadU32(c.A3+24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A3+24, c.V0);
            }
            // Bit 16 of the word at A0+24 selects the rising rule.
            c.V1 = 65536;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            var v0 = c.V0;
            var v1 = c.V1;
            c.V0 = v0&v1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, v0, v1);
            }
            // raised marks the +16 step and skips the downward rules. With bit 16 clear, the
            // comparison with 80 is computed but nothing depends on it.
            var raised = false;
            if (c.V0 == 0) {
                var tmp0 = c.A2;
                c.V0 = ((int)(c.A2) < 80) ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 6, unchecked((short)80), c.V0, tmp0);
                }
            } else {
                var tmp1 = c.A2;
                c.V0 = ((int)(c.A2) < 80) ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 6, unchecked((short)80), c.V0, tmp1);
                }
                // With bit 16 set, values below 80 gain 16 (70 becomes 86). Values of 80 and above
                // fall through to the downward rules.
                if (c.V0 != 0) {
                    var tmp2 = c.A2;
                    c.A2 = c.A2 + 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 6, unchecked((short)16), c.A2, tmp2);
                    }
                    raised = true;
                }
            }
            var shifted = false;
            if (!raised) {
                var tmp6 = c.A2;
                // Downward rules: values of 33 and above lose 2 (40 becomes 38), 1 to 32 lose 1,
                // and 0 or below stay unchanged.
                c.V0 = ((int)(c.A2) < 33) ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 6, unchecked((short)33), c.V0, tmp6);
                }
                if (c.V0 == 0) {
                    var tmp8 = c.A2;
                    c.A2 = c.A2 -2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 6, unchecked((short)-2), c.A2, tmp8);
                    }
                } else if ((int)(c.A2) <= 0) {
                    var tmp9 = c.A2;
                    // A value of 0 or below is not changed, so this shift is final and shifted
                    // skips the recomputation.
                    c.A1 = (uint)((int)(c.A2) >> 2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(5, 6, 2, c.A1, tmp9);
                    }
                    shifted = true;
                } else {
                    var tmp10 = c.A2;
                    // This shift sees the value before the decrement and is replaced by the shift
                    // below, which sees the decremented value.
                    c.A1 = (uint)((int)(c.A2) >> 2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(5, 6, 2, c.A1, tmp10);
                    }
                    var tmp11 = c.A2;
                    c.A2 = c.A2 -1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 6, unchecked((short)-1), c.A2, tmp11);
                    }
                }
            }
            // On every path A1 ends as the final A2 shifted right arithmetically by 2.
            if (!shifted) {
                var tmp12 = c.A2;
                c.A1 = (uint)((int)(c.A2) >> 2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 6, 2, c.A1, tmp12);
                }
            }
            // Builds the packed word from (A1+24)<<12, (24−A1)<<6, 10485760 and (24−A1). Example:
            // bit 16 clear and A2 = 40 gives 38 and A1 = 9, so the word is 135168 + 960 + 10485760
            // + 15 = 10621903.
            var tmp13 = c.A1;
            c.V1 = c.A1+24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 5, unchecked((short)24), c.V1, tmp13);
            }
            var tmp14 = c.V1;
            c.V1 = c.V1 << 12;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 12, c.V1, tmp14);
            }
            c.V0 = 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            var v2 = c.V0;
            var v3 = c.A1;
            c.V0 = v2-v3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 5, c.V0, v2, v3);
            }
            var tmp19 = c.V0;
            c.V0 = c.V0 << 6;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 6, c.V0, tmp19);
            }
            c.A0 = 10485760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            var v4 = c.V0;
            var v5 = c.A0;
            c.V0 = v4+v5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 4, c.V0, v4, v5);
            }
            var v6 = c.V1;
            var v7 = c.V0;
            c.V1 = v6+v7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, v6, v7);
            }
            var tmp22 = c.V1;
            c.V1 = c.V1 + 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, unchecked((short)24), c.V1, tmp22);
            }
            var v8 = c.V1;
            var v9 = c.A1;
            c.V1 = v8-v9;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 5, c.V1, v8, v9);
            }
            // A3 holds the caller's A0, so the word lands at A0+76.
            mem.WriteU32(c.A3+76, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.A3+76, c.V1);
            }
        }
        // Returns the adjusted value; when the block was skipped, A2 is 0.
        c.V0 = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(2, 6, c.V0);
        }
        return;
    }

    /// <summary>
    /// Steps the byte at A0+78 according to bit 16 of the word at A0+24: up by 24 and capped at 96
    /// when the bit is set, down by 2 or 1 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037B30(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.A0+24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A0+24, c.V0);
        }
        c.V1 = 65536;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        var v0 = c.V0;
        var v1 = c.V1;
        c.V0 = v0&v1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, v0, v1);
        }
        if (c.V0 != 0) {
            // Adds 24. The write keeps only the low 8 bits, and the masked value is what gets
            // compared, so 200 becomes 224 and is then capped, while 240 becomes 8 and is kept.
            c.V0 = mem.ReadU8(c.A0+78);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            var tmp0 = c.V0;
            c.V0 = c.V0+24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)24), c.V0, tmp0);
            }
            mem.WriteU8(c.A0+78, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0+78, c.V0);
            }
            var tmp1 = c.V0;
            c.V0 = c.V0&255;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 255, c.V0, tmp1);
            }
            var tmp2 = c.V0;
            c.V0 = (c.V0 < 97) ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, unchecked((ushort)97), c.V0, tmp2);
            }
            // Results up to 96 stay as written (60 becomes 84), and 97 or more are clamped to 96.
            // On both paths V0 returns 96, not the stored byte.
            if (c.V0 != 0) {
                c.V0 = 96;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                return;
            }
            c.V0 = 96;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.A0+78, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A0+78, c.V0);
            }
            return;
        }
        // With the bit clear the byte goes down: by 2 from 33 upward (40 becomes 38), and by 1
        // from 1 to 32 (20 becomes 19).
        c.V1 = mem.ReadU8(c.A0+78);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        var tmp3 = c.V1;
        c.A1 = c.V1&255;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(5, 3, 255, c.A1, tmp3);
        }
        var tmp4 = c.A1;
        c.V0 = (c.A1 < 33) ? 1u : 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(2, 5, unchecked((ushort)33), c.V0, tmp4);
        }
        if (c.V0 == 0) {
            var tmp5 = c.V1;
            c.V0 = c.V1 -2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, unchecked((short)-2), c.V0, tmp5);
            }
        } else {
            var tmp6 = c.V1;
            c.V0 = c.V1 -2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, unchecked((short)-2), c.V0, tmp6);
            }
            // A zero byte is left unwritten, and V0 returns 0xFFFFFFFF, which is 0 − 1.
            if (c.A1 == 0) {
                var tmp7 = c.V1;
                c.V0 = c.V1 -1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, tmp7);
                }
                return;
            }
            var tmp8 = c.V1;
            c.V0 = c.V1 -1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, tmp8);
            }
        }
        // Only the low byte of V0 is stored, while the full V0 is returned.
        mem.WriteU8(c.A0+78, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0+78, c.V0);
        }
        return;
    }
}
