/*
 * Dispatches one record, chosen by the index in A0, to a small handler picked by the record's
 * first byte. The index selects a word in a pointer table. That word points at the record, whose
 * byte 0 is the kind; A2 is set to the record's address plus 4. Kinds 0 to 7 fetch a word from a
 * second table and switch on it. The handlers mostly test A1 against 1 or 2, read and write shared
 * words at fixed offsets from one base constant, and may call out through Dispatcher or
 * func_80016D88. All state lives in the CpuContext registers and the emulated memory. Most
 * register and memory steps also feed PgxpCpu when Pgxp.CpuTracking is on.
 */
namespace Recompiled;

using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro {


    /// <summary>
    /// Inputs are A0 (the table index), A1 (a selector compared against 1 and 2) and the emulated
    /// stack in SP. Nothing is returned in a register on purpose; the effects are memory writes and
    /// the calls some cases make. A 48-byte frame is pushed at entry and popped at the end for
    /// every path except the default case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SuppressMessage("CodeQuality", "IDE0060:Remove unused parameter")]
    [SuppressMessage("CodeQuality", "IDE0059:Value assigned is not used")]
    public static void func_80054170(CpuContext c, IMemory m) {
        // Memory access goes through the concrete PSMemory so the typed ReadU32, ReadU8, WriteU32
        // and WriteU8 calls are available. The original IMemory m is what gets passed on to
        // Dispatcher and func_80016D88.
        PSMemory e = (PSMemory)m;


        { uint _t = c.SP; c.SP = c.SP - 48U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,(short)-48, c.SP, _t); } }

        // This base constant is loaded again into V0, V1 or At before nearly every absolute access
        // below. Every fixed address in the method is this base plus or minus a small offset.
        c.V0 = 2147942400U;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }

        // V0 becomes the pointer table's start address. The index in A0 is then scaled by 4 so it
        // addresses 32-bit entries.
        c.V0 = e.ReadU32(c.V0 + 18464U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 18464U, c.V0); }

        { uint _t = c.A0; c.A0 = c.A0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4,4,2, c.A0, _t); } }

        // RA, S1 and S0 are saved at SP+40, SP+36 and SP+32. RA is overwritten before the calls in
        // two cases, and S0/S1 are used as scratch in one case, so all three are restored from
        // these slots before the frame is popped.
        e.WriteU32(c.SP + 40U, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,c.SP + 40U, c.RA); }

        e.WriteU32(c.SP + 36U, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,c.SP + 36U, c.S1); }

        e.WriteU32(c.SP + 32U, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,c.SP + 32U, c.S0); }

        { uint _a = c.A0; uint _b = c.V0; c.A0 = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(4,4,2, c.A0, _a, _b); } }

        // This loads the record pointer from the table entry, for example table start plus 12 when
        // A0 was 3.
        c.V0 = e.ReadU32(c.A0 + 0U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.A0 + 0U, c.V0); }

        // The kind byte is zero-extended into V1. PGXP tracking for that register is only
        // invalidated, not recorded as a value.
        c.V1 = e.ReadU8(c.V0 + 0U);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }

        { uint _t = c.V0; c.A2 = c.V0 + 4U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6,2,(short)4, c.A2, _t); } }

        // The unsigned test against 8 sends kinds 8 and above straight to the epilogue without any
        // table lookup or handler.
        c.V0 = c.V1 < 8 ? 1U : 0U;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,3,(ushort)8, c.V0, c.V1); }

        // For kind 8 or more, V0 receives the scaled kind, but control goes directly to the
        // register restore below.
        if (c.V0 == 0U) {
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,3,2, c.V0, c.V1); }
        } else {
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,3,2, c.V0, c.V1); }

            // The second table's word for this kind is at 2147549184 + 5136 + kind*4. For example,
            // kind 3 reads offset 5148 past that constant.
            c.At = 2147549184U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

            { uint _a = c.At; uint _b = c.V0; c.At = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(1,1,2, c.At, _a, _b); } }

            c.V0 = e.ReadU32(c.At + 5136U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.At + 5136U, c.V0); }

            // The loaded word picks the handler. Only the listed values get inline code; any other
            // value is treated as an address and handed to Dispatcher in the default case.
            switch (c.V0) {
                // This handler acts only for A1 == 1 or A1 == 2; every other A1 reaches the A1 !=
                // 2 test below and breaks.
                case 2147828164U:
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }

                    // When A1 is not 1, V0 is set to 2 so the shared test further down can check
                    // for A1 == 2.
                    if (c.A1 != c.V0) {
                        c.V0 = 2U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                    } else {
                        c.V0 = 2U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }

                        c.V0 = 2147942400U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }

                        // For A1 == 1, the code computes the signed difference word(base+19656) -
                        // word(base+19808) and compares it with 513.
                        c.V0 = e.ReadU32(c.V0 + 19656U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 19656U, c.V0); }

                        c.V1 = 2147942400U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }

                        c.V1 = e.ReadU32(c.V1 + 19808U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 19808U, c.V1); }

                        { uint _a = c.V0; uint _b = c.V1; c.V0 = _a - _b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,2,3, c.V0, _a, _b); } }

                        { uint _t = c.V0; c.V0 = (int)c.V0 < 513 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2,2,(short)513, c.V0, _t); } }

                        // If the difference is below 513, for example 200 or any negative value,
                        // V0 = 2 leads to the shared test. Because A1 is 1 there, that test breaks
                        // with no write.
                        if (c.V0 != 0U) {
                            c.V0 = 2U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                        } else {
                            c.V0 = 2U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }

                            c.At = 2147942400U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                            // If the difference is 513 or more, A1 (which is 1 here) is stored at
                            // base+20016 and the case ends.
                            e.WriteU32(c.At + 20016U, c.A1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5,c.At + 20016U, c.A1); }
                            break;
                        }
                    }

                    // Only A1 == 2 gets past this point.
                    if (c.A1 != c.V0) {
                        break;
                    }

                    // V1 is set to the address of the shared word at base+19692, which several
                    // cases rewrite with the same mask-and-set pattern.
                    c.V1 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }

                    { uint _a = c.V1; c.V1 = c.V1 + 19692U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,(short)19692, c.V1, _a); } }

                    c.V0 = e.ReadU32(c.V1 + 0U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V1 + 0U, c.V0); }

                    c.At = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                    // The record's data address (record+4) is kept at base+20316.
                    e.WriteU32(c.At + 20316U, c.A2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(6,c.At + 20316U, c.A2); }

                    { uint _t = c.V0; c.V0 = c.V0 & 1023U; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,(ushort)1023, c.V0, _t); } }

                    { uint _t = c.V0; c.V0 = c.V0 | 1024U; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,(ushort)1024, c.V0, _t); } }

                    // The written word keeps only the low 10 bits of its old value and adds 1024.
                    // For example, an old value of 5000 becomes 904 | 1024 = 1928, and any higher
                    // bits set before are cleared.
                    e.WriteU32(c.V1 + 0U, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.V1 + 0U, c.V0); }

                    c.V0 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }

                    // The current word at base+19808 is copied to base+20020. The record's word at
                    // +8 (A2+4) is copied to base-2244.
                    c.V0 = e.ReadU32(c.V0 + 19808U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 19808U, c.V0); }

                    c.V1 = e.ReadU32(c.A2 + 4U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.A2 + 4U, c.V1); }

                    c.At = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                    e.WriteU32(c.At + 20020U, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.At + 20020U, c.V0); }

                    c.At = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                    e.WriteU32(c.At - 2244U, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.At - 2244U, c.V1); }
                    break;

                // This case ignores A1. It records A2 at base+20024 and rewrites the base+19692
                // word to its low 10 bits plus 2048.
                case 2147828304U:
                    c.V1 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }

                    { uint _a = c.V1; c.V1 = c.V1 + 19692U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,(short)19692, c.V1, _a); } }

                    c.V0 = e.ReadU32(c.V1 + 0U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V1 + 0U, c.V0); }

                    c.At = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                    e.WriteU32(c.At + 20024U, c.A2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(6,c.At + 20024U, c.A2); }

                    { uint _t = c.V0; c.V0 = c.V0 & 1023U; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,(ushort)1023, c.V0, _t); } }

                    { uint _t = c.V0; c.V0 = c.V0 | 2048U; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,(ushort)2048, c.V0, _t); } }

                    e.WriteU32(c.V1 + 0U, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.V1 + 0U, c.V0); }
                    break;

                // The unsigned compare lets only A1 == 0 or A1 == 1 continue; any larger value,
                // including ones with the sign bit set, breaks.
                case 2147828336U:
                    c.V0 = c.A1 < 2 ? 1U : 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,5,(ushort)2, c.V0, c.A1); }

                    if (c.V0 == 0U) {
                        break;
                    }

                    c.V0 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }

                    // This is the same signed difference of base+19656 and base+19808 as in the
                    // first case, now tested against 401.
                    c.V0 = e.ReadU32(c.V0 + 19656U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 19656U, c.V0); }

                    c.V1 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }

                    c.V1 = e.ReadU32(c.V1 + 19808U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V1 + 19808U, c.V1); }

                    { uint _a = c.V0; uint _b = c.V1; c.V0 = _a - _b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,2,3, c.V0, _a, _b); } }

                    { uint _t = c.V0; c.V0 = (int)c.V0 < 401 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2,2,(short)401, c.V0, _t); } }

                    // A difference of 401 or more only sets V0 to 1 and leaves memory untouched.
                    if (c.V0 == 0U) {
                        c.V0 = 1U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                        break;
                    }

                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }

                    // A difference below 401 (including negatives) stores 1 in the record's first
                    // data word at record+4.
                    e.WriteU32(c.A2 + 0U, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.A2 + 0U, c.V0); }
                    break;

                // The base+19692 word keeps its low 10 bits and gains 8192. For example, 3000
                // becomes 952 | 8192 = 9144.
                case 2147828392U:
                    c.V1 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }

                    { uint _a = c.V1; c.V1 = c.V1 + 19692U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,(short)19692, c.V1, _a); } }

                    c.V0 = e.ReadU32(c.V1 + 0U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V1 + 0U, c.V0); }

                    { uint _t = c.V0; c.V0 = c.V0 & 1023U; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,(ushort)1023, c.V0, _t); } }

                    { uint _t = c.V0; c.V0 = c.V0 | 8192U; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,(ushort)8192, c.V0, _t); } }

                    e.WriteU32(c.V1 + 0U, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.V1 + 0U, c.V0); }
                    break;

                // A0 = 234 and A1 = 0 are set up as arguments for the indirect call at the end of
                // this case.
                case 2147828420U:
                    c.A0 = 234U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4,c.A0); }

                    c.V0 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }

                    { uint _a = c.V0; c.V0 = c.V0 + 19692U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,(short)19692, c.V0, _a); } }

                    c.A1 = 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5,0,c.A1); }

                    c.V1 = e.ReadU32(c.V0 + 0U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V0 + 0U, c.V1); }

                    c.A2 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(6,c.A2); }

                    // The call target is whatever word is stored at base-1820. It is read before
                    // the flag update so A2 holds it across the store.
                    c.A2 = e.ReadU32(c.A2 - 1820U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6,c.A2 - 1820U, c.A2); }

                    { uint _t = c.V1; c.V1 = c.V1 & 1023U; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,3,(ushort)1023, c.V1, _t); } }

                    { uint _t = c.V1; c.V1 = c.V1 | 32768U; if (Pgxp.CpuTracking) { PgxpCpu.Ori(3,3,(ushort)32768, c.V1, _t); } }

                    // The base+19692 word gets its low 10 bits plus 32768, just before the call.
                    e.WriteU32(c.V0 + 0U, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.V0 + 0U, c.V1); }
                    // RA is set to the address the called code returns to. After Dispatcher.Call
                    // the case breaks to the normal epilogue.
                    c.RA = 2147828464U;
                    Dispatcher.Call(c, m, c.A2);
                    break;

                // A1 points at base+20004. The rest of the case runs only if that word is
                // non-negative.
                case 2147828472U:
                    c.A1 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1); }

                    { uint _a = c.A1; c.A1 = c.A1 + 20004U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5,5,(short)20004, c.A1, _a); } }

                    c.V0 = e.ReadU32(c.A1 + 0U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.A1 + 0U, c.V0); }

                    if ((int)c.V0 < 0) {
                        break;
                    }

                    // The record's first data word is copied to base-1844 before it is
                    // range-checked.
                    c.V0 = e.ReadU32(c.A2 + 0U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.A2 + 0U, c.V0); }

                    c.At = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                    e.WriteU32(c.At - 1844U, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.At - 1844U, c.V0); }

                    { uint _t = c.V0; c.V0 = (int)c.V0 < 65 ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2,2,(short)65, c.V0, _t); } }

                    // Values up to 64 keep the copy and go on with V0 preloaded with the high half
                    // of a constant completed below.
                    if (c.V0 != 0U) {
                        c.V0 = 1717960704U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                    } else {
                        c.V0 = 1717960704U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }

                        c.V0 = 2147942400U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }

                        // Values of 65 or more have their copy at base-1844 replaced by the word
                        // at base-1676, and the case ends.
                        c.V0 = e.ReadU32(c.V0 - 1676U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 - 1676U, c.V0); }

                        c.At = 2147942400U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                        e.WriteU32(c.At - 1844U, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.At - 1844U, c.V0); }
                        break;
                    }

                    c.A0 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }

                    // A0 takes the word at base-1676, the value tested for divisibility by 10
                    // below.
                    c.A0 = e.ReadU32(c.A0 - 1676U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.A0 - 1676U, c.A0); }

                    { uint _t = c.V0; c.V0 = c.V0 | 26215U; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,(ushort)26215, c.V0, _t); } }

                    {
                        uint _a = c.A0;
                        uint _b = c.V0;
                        // V0 is now 1717986919. The high word of the signed product, shifted right
                        // by 2 and corrected by the sign bit, is A0 / 10 truncated toward zero.
                        // For example, A0 = 37 gives HI = 14, 14 >> 2 = 3; A0 = 40 gives HI = 16,
                        // quotient 4.
                        long _full = (long)(int)_a * (long)(int)_b;
                        c.LO = (uint)_full; c.HI = (uint)(_full >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(4,2,c.HI, c.LO, _a, _b, true); }
                    }

                    // A2 takes the record's word at +8, used both as a stored value and as an
                    // index into a table at base+18600.
                    c.A2 = e.ReadU32(c.A2 + 4U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6,c.A2 + 4U, c.A2); }

                    c.S1 = 1U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(17,c.S1); }

                    c.At = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                    // S1 = 1 is stored at base-2336 and kept in S1 for later stores on the
                    // negative branch.
                    e.WriteU32(c.At - 2336U, c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,c.At - 2336U, c.S1); }

                    { uint _t = c.A0; c.V0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,4,31, c.V0, _t); } }

                    c.At = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                    // The record's +8 word is stored at base-2176.
                    e.WriteU32(c.At - 2176U, c.A2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(6,c.At - 2176U, c.A2); }

                    // The quotient is rebuilt as q*10 through q*4 + q and a doubling in the lines
                    // below.
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(7,c.A3, c.HI); }

                    { uint _t = c.A3; c.V1 = (uint)((int)c.A3 >> 2); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3,7,2, c.V1, _t); } }

                    { uint _a = c.V1; uint _b = c.V0; c.V1 = _a - _b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3,3,2, c.V1, _a, _b); } }

                    { uint _t = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,3,2, c.V0, _t); } }

                    { uint _a = c.V0; uint _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3, c.V0, _a, _b); } }

                    { uint _t = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,2,1, c.V0, _t); } }

                    // A0 is stored at base-1852 only when it is not a multiple of 10. For example,
                    // 37 compares with 30 and is stored, while 40 equals 40 and is skipped.
                    if (c.A0 != c.V0) {
                        c.At = 2147942400U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                        e.WriteU32(c.At - 1852U, c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4,c.At - 1852U, c.A0); }
                    }

                    { uint _t = c.SP; c.A0 = c.SP + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,29,(short)16, c.A0, _t); } }

                    // S0 is the address of entry (record+8 word) in the 32-bit table at
                    // base+18600. It holds a pointer that is reread several times below.
                    c.V1 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }

                    { uint _a = c.V1; c.V1 = c.V1 + 18600U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,(short)18600, c.V1, _a); } }

                    { uint _t = c.A2; c.V0 = c.A2 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,6,2, c.V0, _t); } }

                    { uint _a = c.V0; uint _b = c.V1; c.S0 = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(16,2,3, c.S0, _a, _b); } }

                    c.A2 = e.ReadU32(c.S0 + 0U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6,c.S0 + 0U, c.A2); }

                    { uint _t = c.A1; c.A1 = c.A1 - 356U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5,5,(short)-356, c.A1, _t); } }

                    { uint _t = c.A2; c.A2 = c.A2 + 44U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6,6,(short)44, c.A2, _t); } }

                    // func_80016D88 is called with A0 = SP+16, A1 = base+19648 (base+20004 minus
                    // 356) and A2 = the table pointer plus 44. RA is set to the continuation
                    // address first.
                    c.RA = 2147828664U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
                    func_80016D88(c, m);

                    // The table pointer is reloaded from memory through S0 rather than kept in a
                    // register across the call.
                    c.A0 = e.ReadU32(c.S0 + 0U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.S0 + 0U, c.A0); }

                    c.V0 = e.ReadU32(c.SP + 16U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 16U, c.V0); }

                    c.V1 = e.ReadU32(c.A0 + 8U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.A0 + 8U, c.V1); }

                    { uint _a = 0U; uint _b = c.V0; c.V0 = _a - _b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,0,2, c.V0, _a, _b); } }

                    {
                        uint _a = c.V0;
                        uint _b = c.V1;
                        long _full = (long)(int)_a * (long)(int)_b;
                        c.LO = (uint)_full; c.HI = (uint)(_full >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(2,3,c.HI, c.LO, _a, _b, true); }
                    }

                    c.V1 = e.ReadU32(c.SP + 20U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 20U, c.V1); }

                    c.A2 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6,c.A2, c.LO); }

                    c.V0 = e.ReadU32(c.A0 + 12U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.A0 + 12U, c.V0); }

                    {
                        uint _a = c.V1;
                        uint _b = c.V0;
                        long _full = (long)(int)_a * (long)(int)_b;
                        // A1 becomes (SP+20 × ptr+12) and V1 becomes (SP+24 × ptr+16), again using
                        // only LO. Overflow past 32 bits is dropped.
                        c.LO = (uint)_full; c.HI = (uint)(_full >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,2,c.HI, c.LO, _a, _b, true); }
                    }

                    c.V1 = e.ReadU32(c.SP + 24U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 24U, c.V1); }

                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5,c.A1, c.LO); }

                    c.V0 = e.ReadU32(c.A0 + 16U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.A0 + 16U, c.V0); }

                    {
                        uint _a = c.V1;
                        uint _b = c.V0;
                        long _full = (long)(int)_a * (long)(int)_b;
                        c.LO = (uint)_full; c.HI = (uint)(_full >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,2,c.HI, c.LO, _a, _b, true); }
                    }

                    // The word at ptr+24 is both the branch test below and, when non-negative, the
                    // index into the 88-byte array.
                    c.A0 = e.ReadU32(c.A0 + 24U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.A0 + 24U, c.A0); }

                    { uint _a = c.A2; uint _b = c.A1; c.V0 = _a - _b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,6,5, c.V0, _a, _b); } }

                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3,c.V1, c.LO); }

                    if ((int)c.A0 >= 0) {
                        {
                            uint _a = c.V0;
                            uint _b = c.V1;
                            c.A2 = _a - _b;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6,2,3, c.A2, _a, _b); }
                        }
                    } else {
                        {
                            uint _a = c.V0;
                            uint _b = c.V1;
                            c.A2 = _a - _b;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6,2,3, c.A2, _a, _b); }
                        }

                        // When the ptr+24 word is negative, four fixed words are written: 0 at
                        // base-1924, 1 at base-2068, 1 at base-2368 and 0 at base-2372. The case
                        // then ends without touching the array.
                        c.At = 2147942400U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                        e.WriteU32(c.At - 1924U, 0U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At - 1924U, 0U); }

                        c.At = 2147942400U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                        e.WriteU32(c.At - 2068U, c.S1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,c.At - 2068U, c.S1); }

                        c.At = 2147942400U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                        e.WriteU32(c.At - 2368U, c.S1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,c.At - 2368U, c.S1); }

                        c.At = 2147942400U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
                        e.WriteU32(c.At - 2372U, 0U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.At - 2372U, 0U); }
                        break;
                    }

                    { uint _t = c.A0; c.V1 = c.A0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,4,1, c.V1, _t); } }

                    { uint _a = c.V1; uint _b = c.A0; c.V1 = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(3,3,4, c.V1, _a, _b); } }

                    { uint _t = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,3,2, c.V1, _t); } }

                    { uint _a = c.V1; uint _b = c.A0; c.V1 = _a - _b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3,3,4, c.V1, _a, _b); } }

                    { uint _t = c.V1; c.V1 = c.V1 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,3,3, c.V1, _t); } }

                    // V1 was set to A0*88 through shifts: 2A0 + A0 = 3A0, times 4 is 12A0, minus
                    // A0 is 11A0, times 8 is 88A0. For example, index 2 gives byte offset 176.
                    c.V0 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }

                    // The array start is read from base-1984 before each of the three element
                    // accesses rather than kept in a register.
                    c.V0 = e.ReadU32(c.V0 - 1984U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 - 1984U, c.V0); }

                    c.A1 = 1U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }

                    { uint _a = c.V1; uint _b = c.V0; c.V0 = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(2,3,2, c.V0, _a, _b); } }

                    // Byte 72 of the selected 88-byte element is set to 1, then byte 82 to 255.
                    e.WriteU8(c.V0 + 72U, (byte)c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 72U, c.A1); }

                    c.V0 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }

                    c.V0 = e.ReadU32(c.V0 - 1984U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 - 1984U, c.V0); }

                    c.A0 = 255U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4,c.A0); }

                    { uint _a = c.V1; uint _b = c.V0; c.V0 = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(2,3,2, c.V0, _a, _b); } }

                    e.WriteU8(c.V0 + 82U, (byte)c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 82U, c.A0); }

                    c.V0 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }

                    c.V0 = e.ReadU32(c.V0 - 1984U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 - 1984U, c.V0); }

                    { uint _a = c.V1; uint _b = c.V0; c.V1 = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(3,3,2, c.V1, _a, _b); } }

                    // V1 now addresses the element itself, and A0 takes the pointer stored in its
                    // first word, which receives the three halved values.
                    c.A0 = e.ReadU32(c.V1 + 0U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.V1 + 0U, c.A0); }

                    // The sign of the negated dot product picks the branch. Negative sets element
                    // byte 73 to 1 and writes each of p8, p12, p16 negated then halved; otherwise
                    // byte 73 is 0 and they are halved unchanged.
                    if ((int)c.A2 < 0) {
                        e.WriteU8(c.V1 + 73U, (byte)c.A1);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 73U, c.A1); }

                        c.V0 = e.ReadU32(c.S0 + 0U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.S0 + 0U, c.V0); }

                        c.V0 = e.ReadU32(c.V0 + 8U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 8U, c.V0); }

                        { uint _a = 0U; uint _b = c.V0; c.V0 = _a - _b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,0,2, c.V0, _a, _b); } }

                        { uint _t = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,2,1, c.V0, _t); } }

                        // The halving is an arithmetic shift that rounds toward minus infinity.
                        // With p8 = 5, the negative branch stores -3 and the other branch stores
                        // 2.
                        e.WriteU32(c.A0 + 4U, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.A0 + 4U, c.V0); }

                        c.V0 = e.ReadU32(c.S0 + 0U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.S0 + 0U, c.V0); }

                        c.V0 = e.ReadU32(c.V0 + 12U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 12U, c.V0); }

                        { uint _a = 0U; uint _b = c.V0; c.V0 = _a - _b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,0,2, c.V0, _a, _b); } }

                        { uint _t = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,2,1, c.V0, _t); } }

                        e.WriteU32(c.A0 + 8U, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.A0 + 8U, c.V0); }

                        c.V0 = e.ReadU32(c.S0 + 0U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.S0 + 0U, c.V0); }

                        c.V0 = e.ReadU32(c.V0 + 16U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 16U, c.V0); }

                        { uint _a = 0U; uint _b = c.V0; c.V0 = _a - _b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,0,2, c.V0, _a, _b); } }
                    } else {
                        e.WriteU8(c.V1 + 73U, (byte)0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 73U, 0U); }

                        c.V0 = e.ReadU32(c.S0 + 0U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.S0 + 0U, c.V0); }

                        c.V0 = e.ReadU32(c.V0 + 8U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 8U, c.V0); }

                        { uint _t = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,2,1, c.V0, _t); } }

                        e.WriteU32(c.A0 + 4U, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.A0 + 4U, c.V0); }

                        c.V0 = e.ReadU32(c.S0 + 0U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.S0 + 0U, c.V0); }

                        c.V0 = e.ReadU32(c.V0 + 12U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 12U, c.V0); }

                        { uint _t = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,2,1, c.V0, _t); } }

                        e.WriteU32(c.A0 + 8U, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.A0 + 8U, c.V0); }

                        c.V0 = e.ReadU32(c.S0 + 0U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.S0 + 0U, c.V0); }

                        c.V0 = e.ReadU32(c.V0 + 16U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0 + 16U, c.V0); }
                    }

                    { uint _t = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,2,1, c.V0, _t); } }

                    // The halved third value goes to offset 12 of the pointed-to block, after
                    // offsets 4 and 8.
                    e.WriteU32(c.A0 + 12U, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.A0 + 12U, c.V0); }
                    break;

                // This case acts only for A1 == 2.
                case 2147829032U:
                    c.V0 = 2U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }

                    if (c.A1 != c.V0) {
                        break;
                    }

                    c.V0 = e.ReadU32(c.A2 + 0U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.A2 + 0U, c.V0); }

                    { uint _t = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,2,2, c.V0, _t); } }

                    c.At = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }

                    { uint _a = c.At; uint _b = c.V0; c.At = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(1,1,2, c.At, _a, _b); } }

                    // The record's first data word, times 4, indexes a word table at base+14888. A
                    // zero entry ends the case with no write.
                    c.V0 = e.ReadU32(c.At + 14888U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.At + 14888U, c.V0); }

                    if (c.V0 == 0U) {
                        break;
                    }

                    c.V1 = 2147942400U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }

                    { uint _a = c.V1; c.V1 = c.V1 + 19692U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,(short)19692, c.V1, _a); } }

                    c.V0 = e.ReadU32(c.V1 + 0U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V1 + 0U, c.V0); }

                    { uint _t = c.V0; c.V0 = c.V0 & 1023U; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,(ushort)1023, c.V0, _t); } }

                    { uint _t = c.V0; c.V0 = c.V0 | 38U; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,(ushort)38, c.V0, _t); } }

                    // Unlike the other cases, 38 fits inside the kept low 10 bits, so the result
                    // is the old low 10 bits with bits 2, 4 and 8 set. For example, 900 becomes
                    // 934.
                    e.WriteU32(c.V1 + 0U, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.V1 + 0U, c.V0); }
                    break;

                // This table value has no handler and goes straight to the epilogue.
                case 2147829108U:
                    break;

                default:
                    // An unlisted table word is called as an address through Dispatcher. The
                    // method returns right after, without running the register restore and frame
                    // pop below.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }

        // RA, S1 and S0 are restored from the slots written at entry, and SP moves back by the
        // same 48 bytes it was lowered by.
        c.RA = e.ReadU32(c.SP + 40U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,c.SP + 40U, c.RA); }

        c.S1 = e.ReadU32(c.SP + 36U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,c.SP + 36U, c.S1); }

        c.S0 = e.ReadU32(c.SP + 32U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,c.SP + 32U, c.S0); }

        { uint _t = c.SP; c.SP = c.SP + 48U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,(short)48, c.SP, _t); } }
    }
}
