/*
 * Runs emulated MIPS code against the CpuContext register file and PSMemory to dismantle a record
 * whose address arrives in A0. Nothing beyond restoring registers happens unless the record's
 * first word equals 1. When it does, the method may call func_80013000 and
 * SpuIsTransferCompleted_main, depending on the word at GP+44 and on global words above
 * 2147876864. It then calls func_800351EC and func_80033238 and invokes each non-zero handler in a
 * 22-entry global table. Finally it calls func_80015468 once per counted item, frees three
 * pointers held in the record and zeroes its first word.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Dispatch.Dispatcher;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// A0 carries the record pointer, which is copied into S2 so it survives every nested call. S0,
    /// S1, S2 and RA are saved at SP+16 to SP+28 in a 32-byte frame and reloaded before SP is
    /// restored. Both exits leave V0 holding 4294967041. Because the first word is written to 0 at
    /// the end, a second call on the same record finds it unequal to 1 and returns at once without
    /// freeing anything again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015110(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory. Each statement below
        // mirrors one machine instruction, tagged with its address and instruction word. When
        // Pgxp.CpuTracking is on, the matching PgxpCpu call records the same register or memory
        // effect, so the tracker's shadow values stay in step with c.
        PSMemory mem = (PSMemory)m;
        /*80015110 27BDFFE0*/ { uint __pre = c.SP; c.SP = c.SP + 4294967264u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, __pre); } }
        /*80015114 AFB20018*/ mem.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2);  }
        /*80015118 00808825*/ c.S2 = c.A0;  if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        /*8001511C AFBF001C*/ mem.WriteU32(c.SP + 28u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA);  }
        /*80015120 AFB10014*/ mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1);  }
        /*80015124 AFB00010*/ mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0);  }
        /*80015128 8E430000*/ c.V1 = mem.ReadU32(c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2, c.V1); }
        /*8001512C 24020001*/ c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);  }
        /*80015130 14620003*/ if (c.V1 != c.V0) {
        /*80015134 2402FF81*/ c.V0 = 4294967041u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);  }
        } else {
        /*80015138 2402FF81*/ c.V0 = 4294967041u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);  }
        /*8001513C 8F82002C*/ c.V0 = mem.ReadU32(c.GP + 44u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 44u, c.V0); }
        /*80015140 10400003*/ if (c.V0 == 0u) {
        /*80015144 3C028000*/ c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);  }
        /*80015168 3C028000*/ c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);  }
        } else {
        /*80015148 3C028000*/ c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);  }
        /*8001514C 8C421A54*/ c.V0 = mem.ReadU32(c.V0 + 6748u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 6748u, c.V0); }
        /*80015150 10400005*/ if (c.V0 == 0u) {
        /*80015154 3C028000*/ c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);  }
        } else {
        /*80015158 3C028000*/ c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);  }
        /*8001515C 24040001*/ c.A0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0);  }
        /*80015160 3C1F8001*/ c.RA = 2147570016u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);  }
        /*80015164 0C036C00*/ func_80013000(c, m);
        /*80015168 3C028000*/ c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);  }
        }
        }
        /*8001516C 8C421A5C*/ c.V0 = mem.ReadU32(c.V0 + 6756u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 6756u, c.V0); }
        /*80015170 10400005*/ if (c.V0 != 0u) {
        /*80015174 24040001*/ c.A0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0);  }
        /*80015178 3C1F8001*/ c.RA = 2147570044u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);  }
        /*8001517C 0C044F30*/ SpuIsTransferCompleted_main(c, m);
        }
        /*80015180 00008025*/ c.S0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0);  }
        /*80015184 3C1F8001*/ c.RA = 2147570052u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);  }
        /*80015188 0C00D47B*/ func_800351EC(c, m);
        /*8001518C 3C1F8001*/ c.RA = 2147570060u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);  }
        /*80015190 0C00CC8E*/ func_80033238(c, m);
        /*80015194 3C028000*/ c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);  }
        /*80015198 26511A68*/ { uint __pre = c.V0; c.S1 = c.V0 + 4294950040u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, -17256, c.S1, __pre); } }
        /*8001519C 0220F809*/ while (true) {
        // Walks a table of 28-byte entries starting at 2147859608, which is 2147876864 minus
        // 17256. Entry k's handler word sits at that base plus 28k+24, so entry 0 is read at +24
        // and entry 21 at +612. A zero word is skipped; any other value is called through the Call
        // dispatcher with RA pointing past the call. S0 counts from 0, and the loop ends once it
        // reaches 22, after 22 passes. Polling at the top of each pass lets pending interrupts run
        // during the walk.
        Interrupts.Poll(c, m);
        /*800151A0 8E220018*/ c.V0 = mem.ReadU32(c.S1 + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 24u, c.V0); }
        /*800151A4 10400005*/ if (c.V0 != 0u) {
        /*800151A8 24020001*/ c.RA = 2147570092u;
        /*800151AC 0C001AE4*/ { uint t = c.V0; Call(c, m, t); };
        }
        /*800151B0 26100001*/ { uint __pre = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, __pre); } }
        /*800151B4 2A020016*/ { uint __pre = c.S0; c.V0 = (uint)((int)c.S0 < 22 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 22, c.V0, __pre); } }
        /*800151B8 1440FFF6*/ if (c.V0 == 0u) { break; }
        /*800151BC 263100FC*/ { uint __pre = c.S1; c.S1 = c.S1 + 28u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 28, c.S1, __pre); } }
        }
        /*800151C0 263100FC*/ { uint __pre = c.S1; c.S1 = c.S1 + 28u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 28, c.S1, __pre); } }
        /*800151C4 8E420028*/ c.V0 = mem.ReadU32(c.S2 + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 40u, c.V0); }
        /*800151C8 1840001F*/ if ((int)c.V0 <= 0) {
        /*800151CC 00008025*/ c.S0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0);  }
        } else {
        /*800151D0 00008025*/ c.S0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0);  }
        /*800151D4 02402025*/ c.A0 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0);  }
        /*800151D8 02002825*/ while (true) {
        // Calls func_80015468 with A0 set to the record and A1 set to the index, for each index
        // from 0 up to one below the signed count at record offset 40. The count is reread after
        // every call, so if func_80015468 changes it, the loop follows the new value. A count of 0
        // or below skips the loop entirely. Afterwards the words at offsets 44, 2620 and 24 are
        // each passed to free in that order, and then the first word is cleared.
        Interrupts.Poll(c, m);
        /*800151DC 02002825*/ c.A1 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1);  }
        /*800151E0 3C1F8001*/ c.RA = 2147570136u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);  }
        /*800151E4 0C005520*/ func_80015468(c, m);
        /*800151E8 8E420028*/ c.V0 = mem.ReadU32(c.S2 + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 40u, c.V0); }
        /*800151EC 26100001*/ { uint __pre = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, __pre); } }
        /*800151F0 0202102A*/ { uint a = c.S0; uint b = c.V0; c.V0 = (uint)((int)a < (int)b ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, a, b); } }
        /*800151F4 1440FFF7*/ if (c.V0 == 0u) { break; }
        /*800151F8 02402025*/ c.A0 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0);  }
        }
        /*800151FC 02402025*/ c.A0 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0);  }
        }
        /*80015200 8E44002C*/ c.A0 = mem.ReadU32(c.S2 + 44u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 44u, c.A0); }
        /*80015204 3C1F8001*/ c.RA = 2147570168u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);  }
        /*80015208 0C093A00*/ free(c, m);
        /*8001520C 8E440A30*/ c.A0 = mem.ReadU32(c.S2 + 2620u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 2620u, c.A0); }
        /*80015210 3C1F8001*/ c.RA = 2147570180u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);  }
        /*80015214 0C093A00*/ free(c, m);
        /*80015218 8E440018*/ c.A0 = mem.ReadU32(c.S2 + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 24u, c.A0); }
        /*8001521C 3C1F8001*/ c.RA = 2147570192u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);  }
        /*80015220 0C093A00*/ free(c, m);
        /*80015224 24020001*/ c.V0 = 4294967041u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0);  }
        /*80015228 AE420000*/ mem.WriteU32(c.S2, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2, 0u);  }
        }
        /*8001522C 8FBF001C*/ c.RA = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
        /*80015230 8FB20018*/ c.S2 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        /*80015234 8FB10014*/ c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        /*80015238 8FB00010*/ c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        /*8001523C 03E00008*/ { uint __pre = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, __pre); } }
        /*80015240 03E00008*/ return;
    }
}
