/*
 * Advances a three-state sequence kept in two global words, a pass counter at base minus 1720 that
 * every call increments and a state word at base minus 1716 that picks the path. State 0 waits
 * until the counter reaches 16. It then calls func_80015AFC and copies three header bytes from the
 * address it derives into several globals. It adds that address to each word of the following
 * table, sets up a group of globals and moves to state 1. State 1 derives positions and bytes from
 * the counter while it runs 180 to 371 and writes fixed values from 372 on; once the counter
 * passes 360 and a flag bit is set, it moves to state 2. Any other state calls func_80014930 once
 * the counter reaches 17, and each state change also zeroes the counter, so the next call runs
 * func_80053D34 first.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// One pass of the sequence, working on the MIPS register file in c and guest memory in m. It
    /// keeps the guest calling convention: it opens an 80-byte stack frame and saves RA and S0 to
    /// S3 there, because S0 to S3 carry addresses and intermediate values across the calls below.
    /// It restores them at the end, except on the early returns that follow a changed RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002CC14(CpuContext c, IMemory m)
    {
        // The PSMemory cast gives typed access for the reads and writes in this method, while the
        // calls still receive the original m.
        var am = (PSMemory)m;
        // 2147942400 is 0x80070000, the upper half of every global address used here. Each access
        // adds a signed 16-bit offset to it, so minus 1720 reaches 0x8006F948, the pass counter.
        c.V0 = 2147942400u;
        // Each guarded Pgxp call mirrors the step just done into the precision tracker when
        // tracking is on. It names registers by their MIPS numbers: 1 AT, 2 V0, 3 V1, 4 to 7 A0 to
        // A3, 8 T0, 9 T1, 16 to 19 S0 to S3, 29 SP, 31 RA. The tracker is told the old operand
        // values, which is why the code copies them into aNN locals first.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = am.ReadU32(c.V0 - 1720u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1720u, c.V0);
        // a55 keeps the pre-decrement SP so the tracker sees the original operand of the
        // subtraction.
        var a55 = c.SP;
        c.SP = c.SP - 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-80), c.SP, a55);
        // The save slots sit at SP+56 to SP+72, above the SP+16 slot used for an outgoing stack
        // argument further down. The epilogue reads these same offsets back, so the frame size and
        // slots must change together.
        am.WriteU32(c.SP + 72u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72u, c.RA);
        am.WriteU32(c.SP + 68u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
        am.WriteU32(c.SP + 64u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
        am.WriteU32(c.SP + 60u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
        // A zero counter means this is the first pass since the counter was last cleared, either
        // at start or by one of the two state changes below that write 0 to it. On such a pass
        // func_80053D34 runs once with A0 = 0 before the increment. The S0 save is written on both
        // branches so the frame is complete either way.
        if (c.V0 != 0u)
        {
            am.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
        }
        else
        {
            am.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // RA is loaded with the guest return address before each call. After some calls the
            // code compares RA with that value to see whether the callee ended this pass by
            // another route.
            c.RA = 2147667008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80053D34(c, m);
        }
        // The counter is loaded again rather than reused, so any value func_80053D34 left there is
        // what gets incremented. The write-back makes the counter one on the first pass after a
        // reset.
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = am.ReadU32(c.V0 - 1720u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1720u, c.V0);
        var a56 = c.V0;
        // Plain 32-bit wrapping add; the signed comparisons below treat the result as an int, so a
        // counter past 0x7FFFFFFF would read as negative.
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, a56);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        am.WriteU32(c.At - 1720u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1720u, c.V0);
        // func_80055ECC is called with A0 = 3 on every pass, before the state dispatch and
        // whatever the state is.
        c.A0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147667040u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80055ECC(c, m);
        // S2 gets the state word: 0 runs the block at the outer else, 1 runs the counter-driven
        // block, and any other value runs the short branch directly below. S2 is callee-saved, so
        // it still holds the state after the calls in state 0.
        c.S2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        c.S2 = am.ReadU32(c.S2 - 1716u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S2 - 1716u, c.S2);
        if (c.S2 != 0u)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // States other than 0 and 1, such as the 2 written when state 1 ends, come here.
            if (c.S2 != c.V0)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = am.ReadU32(c.V0 - 1720u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1720u, c.V0);
                var a157 = c.V0;
                // Signed compare: the work below runs only once the counter is 17 or more, so the
                // first 16 passes in this state do nothing beyond the common calls.
                c.V0 = ((int)c.V0 < 17) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)17), c.V0, a157);
                if (c.V0 == 0u)
                {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147668396u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // If func_80014930 returns with RA changed, this method returns at once. It
                    // skips its own register and SP restores, leaving that to whatever took over
                    // control.
                    func_80014930(c, m);
                    if (c.RA != 2147668396u) return;
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The word at base minus 1924 is tested as signed; only a negative value leads
                    // to func_8002B3C0.
                    c.V0 = am.ReadU32(c.V0 - 1924u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1924u, c.V0);
                    if ((int)c.V0 < 0)
                    {
                        c.RA = 2147668424u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8002B3C0(c, m);
                    }
                }
            }
            else
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = am.ReadU32(c.V0 - 1720u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1720u, c.V0);
                var a90 = c.V0;
                // S3 is the counter measured from 180. The single unsigned compare against 192
                // checks both bounds at once: counter 179 gives S3 = 0xFFFFFFFF, which fails, and
                // counter 372 gives 192, which also fails. Only counters 180 to 371 run the
                // derived-value block.
                c.S3 = c.V0 - 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, unchecked((short)-180), c.S3, a90);
                var a91 = c.S3;
                c.V0 = (c.S3 < 192u) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 19, (ushort)192, c.V0, a91);
                if (c.V0 == 0u)
                {
                    var a92 = c.S3;
                    c.S0 = c.S3 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 4, c.S0, a92);
                }
                else
                {
                    var a93 = c.S3;
                    // S1 = (16*S3 + 3584) & 4095 keeps an index in 0 to 4095 that wraps. S3 = 0
                    // gives 3584, and S3 = 32 gives 4096 & 4095 = 0. The same S1 is passed to both
                    // func_800162AC and func_80016254 and later feeds the byte at base+19662.
                    c.S0 = c.S3 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 4, c.S0, a93);
                    var a94 = c.S0;
                    c.S1 = c.S0 + 3584u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, (short)3584, c.S1, a94);
                    var a95 = c.S1;
                    c.S1 = c.S1 & 4095u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 17, (ushort)4095, c.S1, a95);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2147667740u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800162AC(c, m);
                    c.S2 = 715784192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                    var a96 = c.S2;
                    c.S2 = c.S2 | 43691u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)43691, c.S2, a96);
                    // These shifts and adds build S0 = 1086*S3 without a multiply: 16*S3 + S3 =
                    // 17*S3, shifted left 5 gives 544*S3, minus S3 gives 543*S3, shifted left 1
                    // gives 1086*S3.
                    var a97 = c.S0;
                    var a98 = c.S3;
                    c.S0 = a97 + a98;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 19, c.S0, a97, a98);
                    var a99 = c.S0;
                    c.S0 = c.S0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 5, c.S0, a99);
                    var a100 = c.S0;
                    var a101 = c.S3;
                    c.S0 = a100 - a101;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 19, c.S0, a100, a101);
                    var a102 = c.S0;
                    c.S0 = c.S0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 1, c.S0, a102);
                    var a103 = c.S0;
                    var a104 = c.S2;
                    var a105 = (long)(int)a103 * (long)(int)a104;
                    c.LO = (uint)a105;
                    c.HI = (uint)(a105 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 18, c.HI, c.LO, a103, a104, true);
                    var a106 = c.S0;
                    c.S0 = (uint)((int)c.S0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 31, c.S0, a106);
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    var a107 = c.T1;
                    c.V1 = (uint)((int)c.T1 >> 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 5, c.V1, a107);
                    var a108 = c.V1;
                    var a109 = c.S0;
                    c.V1 = a108 - a109;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, a108, a109);
                    // S0 = 2172 - 1086*S3/192 falls from 2172 at S3 = 0 through 1629 at S3 = 96 to
                    // 1092 at S3 = 191. It scales both function results that follow.
                    c.S0 = 2172u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    var a110 = c.S0;
                    var a111 = c.V1;
                    c.S0 = a110 - a111;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 3, c.S0, a110, a111);
                    // V0 is still func_800162AC's return value; the earlier register work did not
                    // touch it. The product with S0 is shifted right 12, dividing by 4096, then
                    // offset by 10752 and stored as the word at base+19648.
                    var a112 = c.V0;
                    var a113 = c.S0;
                    var a114 = (long)(int)a112 * (long)(int)a113;
                    c.LO = (uint)a114;
                    c.HI = (uint)(a114 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, a112, a113, true);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    var a115 = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 12, c.V0, a115);
                    var a116 = c.V0;
                    c.V0 = c.V0 + 10752u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)10752), c.V0, a116);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 19648u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19648u, c.V0);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2147667824u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016254(c, m);
                    var a117 = c.V0;
                    var a118 = c.S0;
                    var a119 = (long)(int)a117 * (long)(int)a118;
                    c.LO = (uint)a119;
                    c.HI = (uint)(a119 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, a117, a118, true);
                    // V1 = ((S3 << 1) + S3) << 1 = 6*S3, so the word stored at base+19656 is 2884
                    // - 6*S3. That is 2884 at S3 = 0 and 1738 at S3 = 191.
                    var a120 = c.S3;
                    c.V1 = c.S3 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 1, c.V1, a120);
                    var a121 = c.V1;
                    var a122 = c.S3;
                    c.V1 = a121 + a122;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, a121, a122);
                    c.A0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                    var a123 = c.V1;
                    c.V1 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, a123);
                    c.V0 = 2884u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    var a124 = c.S3;
                    var a125 = c.S2;
                    var a126 = (long)(int)a124 * (long)(int)a125;
                    c.LO = (uint)a126;
                    c.HI = (uint)(a126 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 18, c.HI, c.LO, a124, a125, true);
                    var a127 = c.V0;
                    var a128 = c.V1;
                    c.V0 = a127 - a128;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a127, a128);
                    // Byte at base+19662 = (S1 + 1024) >> 4, truncated to 8 bits. S1 = 3584 gives
                    // 4608 >> 4 = 288, stored as 32.
                    var a129 = c.S1;
                    c.S1 = c.S1 + 1024u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1024), c.S1, a129);
                    var a130 = c.S1;
                    c.S1 = (uint)((int)c.S1 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 4, c.S1, a130);
                    var a131 = c.S3;
                    c.V1 = (uint)((int)c.S3 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 19, 31, c.V1, a131);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 19656u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19656u, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 19662u, (byte)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19662u, c.S1);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 19661u, (byte)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19661u, 0u);
                    var a132 = c.A0;
                    // The second scaled product is shifted right 12 and offset by 3072 to give the
                    // word at base+19652.
                    c.V0 = (uint)((int)c.A0 >> 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 12, c.V0, a132);
                    c.A0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // The counter is loaded into A0 again because V0, which held the earlier copy,
                    // was reused for the arithmetic; A0 drives the 356 split below.
                    c.A0 = am.ReadU32(c.A0 - 1720u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1720u, c.A0);
                    var a133 = c.V0;
                    c.V0 = c.V0 + 3072u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3072), c.V0, a133);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 19652u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19652u, c.V0);
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    var a134 = c.T1;
                    c.V0 = (uint)((int)c.T1 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 1, c.V0, a134);
                    var a135 = c.V0;
                    var a136 = c.V1;
                    c.V0 = a135 - a136;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a135, a136);
                    var a137 = c.V0;
                    c.V0 = c.V0 - 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-32), c.V0, a137);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 19660u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19660u, c.V0);
                    var a138 = c.A0;
                    c.V0 = ((int)c.A0 < 356) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)356), c.V0, a138);
                    // Counters 356 and above take this branch, which sets more display-style
                    // bytes. Below 356 the else branch calls func_80039C8C(3) instead; both then
                    // call func_80046858 and func_80047084.
                    if (c.V0 == 0u)
                    {
                        var a139 = c.A0;
                        // V1 = ((d << 2) + d) << 1 = 10*d, where d = counter - 356; for counters
                        // 356 to 371 this runs 0 to 150.
                        c.V1 = c.A0 - 356u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)-356), c.V1, a139);
                        var a141 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, a141);
                        var a142 = c.V0;
                        var a143 = c.V1;
                        c.V0 = a142 + a143;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a142, a143);
                        var a144 = c.V0;
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, a144);
                        c.V0 = 14u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU8(c.At + 19673u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19673u, c.V0);
                        var a145 = c.A0;
                        // Byte base+19684 receives counter - 100 truncated to 8 bits, and byte
                        // base+19679 is cleared between the two stores. Counter 360 gives 260,
                        // stored as 4.
                        c.V0 = c.A0 - 100u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)-100), c.V0, a145);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU8(c.At + 19679u, (byte)0u);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19679u, 0u);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU8(c.At + 19684u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19684u, c.V0);
                        // This is signed division by 16 that rounds toward zero. A negative V1
                        // gets 15 added before the arithmetic shift, so -20 yields -1 rather than
                        // -2. The shift computed first in the negative branch is replaced by the
                        // second one.
                        if ((int)c.V1 >= 0)
                        {
                            var a146 = c.V1;
                            c.V0 = (uint)((int)c.V1 >> 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 4, c.V0, a146);
                        }
                        else
                        {
                            var a147 = c.V1;
                            c.V0 = (uint)((int)c.V1 >> 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 4, c.V0, a147);
                            var a148 = c.V1;
                            c.V1 = c.V1 + 15u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)15), c.V1, a148);
                            var a149 = c.V1;
                            c.V0 = (uint)((int)c.V1 >> 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 4, c.V0, a149);
                        }
                        // The quotient is negated into byte base+19661, and counter - 116 into
                        // byte base+19660. Counter 360 gives V1 = 40, quotient 2, byte 19661 = 254
                        // and byte 19660 = 244.
                        var a150 = 0u;
                        var a151 = c.V0;
                        c.V0 = a150 - a151;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, a150, a151);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU8(c.At + 19661u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19661u, c.V0);
                        var a152 = c.A0;
                        c.V0 = c.A0 - 116u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)-116), c.V0, a152);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU8(c.At + 19660u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19660u, c.V0);
                    }
                    else
                    {
                        var a140 = c.A0;
                        c.V1 = c.A0 - 356u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)-356), c.V1, a140);
                        c.A0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 2147667960u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80039C8C(c, m);
                    }
                    // Both sides of the 356 split end with func_80046858 then func_80047084,
                    // called with whatever argument registers the branch left.
                    c.RA = 2147668060u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80046858(c, m);
                    c.RA = 2147668068u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80047084(c, m);
                }
                // The counter is read once more so the next block sees it after the calls above.
                // At 372 and above it replaces the derived values with fixed ones on every pass.
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = am.ReadU32(c.V1 - 1720u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1720u, c.V1);
                var a153 = c.V1;
                c.V0 = ((int)c.V1 < 372) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)372), c.V0, a153);
                if (c.V0 != 0u)
                {
                    c.V0 = 372u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 372u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Only the pass whose counter equals exactly 372 also sets bytes 19672 and
                    // 19673 to 14, clears 19678 and 19684, and sets 19679 to 1.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 9976u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 9976u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 14u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU8(c.At + 19672u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19672u, c.V0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU8(c.At + 19673u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19673u, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU8(c.At + 19678u, (byte)0u);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19678u, 0u);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU8(c.At + 19679u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19679u, c.V0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU8(c.At + 19684u, (byte)0u);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19684u, 0u);
                        // V0 was reused for the byte values, so 9976 is loaded again before the
                        // shared store at base+19648.
                        c.V0 = 9976u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // These fixed values match what the formulas above give at S3 = 192 for two of
                    // the fields: 2884 - 6*192 = 1732 for base+19656, and ((192*16 + 3584) & 4095)
                    // + 1024 = 3584, shifted right 4 to give 224 for base+19662. Byte 19661 gets
                    // 246 and byte 19660 gets 0, even though V0 holds 224 at that store.
                    am.WriteU32(c.At + 19648u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19648u, c.V0);
                    c.V0 = 2304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 19652u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19652u, c.V0);
                    c.V0 = 1732u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 19656u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19656u, c.V0);
                    c.V0 = 246u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 19661u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19661u, c.V0);
                    c.V0 = 224u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 19660u, (byte)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19660u, 0u);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 19662u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19662u, c.V0);
                    // After the fixed writes the same three calls run as on the counted path:
                    // func_80039C8C(3), func_80046858, then func_80047084.
                    c.A0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147668224u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80039C8C(c, m);
                    c.RA = 2147668232u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80046858(c, m);
                    c.RA = 2147668240u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80047084(c, m);
                }
                // The word at base minus 1924 is compared as signed. Below 11, including the 2
                // that state 0 may write there, func_80014930(1) runs with the same early-return
                // check; at 11 or more, the state 2 test follows.
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = am.ReadU32(c.V0 - 1924u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1924u, c.V0);
                var a154 = c.V0;
                c.V0 = ((int)c.V0 < 11) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)11), c.V0, a154);
                if (c.V0 != 0u)
                {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147668272u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80014930(c, m);
                    if (c.RA != 2147668272u) return;
                }
                else
                {
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = am.ReadU32(c.V0 - 1720u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1720u, c.V0);
                    var a155 = c.V0;
                    // State 1 can end only once the counter is 361 or more and bit 0x800 of the
                    // word at base+13800 is set. Until both hold, the state stays 1 and the
                    // counter keeps climbing.
                    c.V0 = ((int)c.V0 < 361) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)361), c.V0, a155);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = am.ReadU32(c.V0 + 13800u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13800u, c.V0);
                        var a156 = c.V0;
                        c.V0 = c.V0 & 2048u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2048, c.V0, a156);
                        if (c.V0 != 0u)
                        {
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            c.RA = 2147668336u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // func_8003CFB0(0) runs first; then the state becomes 2 and the
                            // counter is zeroed, so the next call runs func_80053D34 and begins
                            // the other-state branch.
                            func_8003CFB0(c, m);
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            am.WriteU32(c.At - 1716u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1716u, c.V0);
                            c.At = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            am.WriteU32(c.At - 1720u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1720u, 0u);
                        }
                    }
                }
            }
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = am.ReadU32(c.V0 - 1720u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1720u, c.V0);
            var a57 = c.V0;
            // The counter here has already been incremented, so state 0 does nothing on passes 1
            // to 15 and acts from 16 on.
            c.V0 = ((int)c.V0 < 16) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)16), c.V0, a57);
            if (c.V0 != 0u)
            {
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // If the word at base minus 2068 equals 4, the setup below is skipped in favour of
                // func_8002B3C0 and func_800140C4 at the else. The state is not changed there, so
                // that pair runs on every pass while the word stays 4.
                c.V1 = am.ReadU32(c.V1 - 2068u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2068u, c.V1);
                if (c.V1 != c.V0)
                {
                    // 600 goes to SP+16, the first stack slot for arguments beyond A0 to A3. With
                    // the register arguments, func_80015AFC receives five values: A0 = word at
                    // base+11832, A1 = word at base+18512 minus word at base+26972, A2 = word at
                    // base+26972, A3 = word at base+26968, and 600.
                    c.V0 = 600u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.S0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    var a58 = c.S0;
                    // S0 and S1 hold the addresses of the two words whose difference forms A1.
                    // They are callee-saved, so the difference can be formed again after the call
                    // from the values held then.
                    c.S0 = c.S0 + 26972u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)26972), c.S0, a58);
                    c.A0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = am.ReadU32(c.A0 + 11832u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 11832u, c.A0);
                    c.A2 = am.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
                    c.S1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                    var a59 = c.S1;
                    c.S1 = c.S1 + 18512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)18512), c.S1, a59);
                    am.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    c.V0 = am.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.A1 = am.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                    c.A3 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    c.A3 = am.ReadU32(c.A3 + 26968u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 26968u, c.A3);
                    var a60 = c.V0;
                    var a61 = c.A1;
                    c.A1 = a60 - a61;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, a60, a61);
                    c.RA = 2147667184u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80015AFC(c, m);
                    // The difference is recomputed because A1 is an argument register and need not
                    // survive the call. The result is used as a guest address: its first three
                    // bytes are copied out, and it becomes the base added to each table entry.
                    c.V1 = am.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                    c.V0 = am.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    c.T0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                    var a62 = c.T0;
                    c.T0 = c.T0 + 19640u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)19640), c.T0, a62);
                    var a63 = c.V1;
                    var a64 = c.V0;
                    c.A1 = a63 - a64;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, a63, a64);
                    // Header byte 0 goes to base+19640, 12641 and 12773; byte 1 goes to 19641,
                    // 12642 and 12774; byte 2 goes to 19642, 12643 and 12775. Byte 3 is skipped
                    // when A1 moves on by 4.
                    c.A0 = am.ReadU8(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    am.WriteU8(c.T0, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0, c.A0);
                    c.V1 = am.ReadU8(c.A1 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // A3 keeps the start address; the fix-up loop adds it to each table word.
                    c.A3 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 19641u, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19641u, c.V1);
                    c.V0 = am.ReadU8(c.A1 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    var a65 = c.A1;
                    c.A1 = c.A1 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, a65);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 12641u, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12641u, c.A0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 12642u, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12642u, c.V1);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 12773u, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12773u, c.A0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 12774u, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12774u, c.V1);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 19642u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19642u, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 12643u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12643u, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 12775u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 12775u, c.V0);
                    // The word at offset 4 is the entry count, and the table begins at offset 8.
                    // Both the table address and the count are stored, at base+19628 and
                    // base+19624.
                    c.V0 = am.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    var a66 = c.A1;
                    c.A1 = c.A1 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, a66);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 19628u, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At + 19628u, c.A1);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 19624u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19624u, c.V0);
                    var a67 = c.S2;
                    var a68 = c.V0;
                    // S2 still holds the state value, 0 in this branch, so this tests 0 < count as
                    // signed. A count of zero or less skips the loop and leaves the table words
                    // unchanged.
                    c.V0 = ((int)a67 < (int)a68) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, a67, a68);
                    if (c.V0 == 0u)
                    {
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    }
                    else
                    {
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        var a69 = c.T0;
                        // V1 = base+19640 - 16 = base+19624, the count just stored; the loop bound
                        // is read from there on every iteration.
                        c.V1 = c.T0 - 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 8, unchecked((short)-16), c.V1, a69);
                        while (true)
                        {
                            // Interrupts are polled once per entry, so a long table still lets the
                            // runtime service pending interrupts.
                            Interrupts.Poll(c, m);
                            // Each table word is replaced by itself plus the start address. With
                            // count = 3, the words at start+8, +12 and +16 each get the start
                            // added, A2 runs 1, 2, 3, and the loop stops when A2 reaches 3. A
                            // non-positive count after the first entry still updates that entry
                            // once, since the test comes after the add.
                            c.V0 = am.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            var a70 = c.A2;
                            c.A2 = c.A2 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, a70);
                            var a71 = c.A3;
                            var a72 = c.V0;
                            c.V0 = a71 + a72;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, a71, a72);
                            am.WriteU32(c.A1, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                            c.V0 = am.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            var a73 = c.A2;
                            var a74 = c.V0;
                            c.V0 = ((int)a73 < (int)a74) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, a73, a74);
                            if (c.V0 == 0u) break;
                            var a75 = c.A1;
                            c.A1 = c.A1 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, a75);
                        }
                        var a76 = c.A1;
                        c.A1 = c.A1 + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, a76);
                    }
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // Two halfwords at base minus 3780 and minus 3778 are copied to base+12422 and
                    // +12424. Only 16 bits are written back, so the way ReadU16 extends them does
                    // not change the stored values.
                    c.V1 = am.ReadU16(c.V1 - 3780u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 3780u, c.V1);
                    c.A1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = am.ReadU16(c.A1 - 3778u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 - 3778u, c.A1);
                    // Fixed values are stored next: 10240 at base+12384, 128 at +12388, 2048 at
                    // +12392, and halfword 0 at +12420.
                    c.V0 = 10240u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 12384u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12384u, c.V0);
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 12388u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12388u, c.V0);
                    c.V0 = 2048u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU16(c.At + 12420u, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At + 12420u, 0u);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 12392u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12392u, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU16(c.At + 12422u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 12422u, c.V1);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU16(c.At + 12424u, (ushort)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.At + 12424u, c.A1);
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147667456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80047E1C is called with A0 = 1. If it returns with RA changed, the pass
                    // ends here without the state change below or the register restores.
                    func_80047E1C(c, m);
                    if (c.RA != 2147667456u)
                    {
                        return;
                    }
                    // Arguments for func_80015F10 are prepared here: A0 = base+15088, A1 = 0, A2 =
                    // 104. V1 takes the word at base minus 1684, which is copied to base minus
                    // 2052 before the call.
                    c.A0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    var a77 = c.A0;
                    c.A0 = c.A0 + 15088u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)15088), c.A0, a77);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = am.ReadU32(c.V1 - 1684u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1684u, c.V1);
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // Bytes 19672 and 19673 get 16 and 19679 gets 1. The words get 4 at base minus
                    // 1980, 3 at base+20004, and 0 at base minus 1792, minus 2336 and minus 1852.
                    am.WriteU8(c.At + 19672u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19672u, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 19673u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19673u, c.V0);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU8(c.At + 19679u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19679u, c.V0);
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At - 1980u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1980u, c.V0);
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At - 1792u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1792u, 0u);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At + 20004u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20004u, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At - 2336u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2336u, 0u);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At - 1852u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1852u, 0u);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At - 2052u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 2052u, c.V1);
                    c.A2 = 104u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 2147667572u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80015F10(c, m);
                    // 0x66660000 | 0x6667 = 0x66666667, the signed reciprocal of 10 scaled by
                    // 2^34. HI shifted right 2, minus the sign word, is the word at base minus
                    // 1676 over 10 truncated toward zero. That quotient times 10, formed as ((q <<
                    // 2) + q) << 1, is the value rounded toward zero to a multiple of 10.
                    c.V0 = 1717960704u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = am.ReadU32(c.A0 - 1676u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1676u, c.A0);
                    var a78 = c.V0;
                    c.V0 = c.V0 | 26215u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)26215, c.V0, a78);
                    var a79 = c.A0;
                    var a80 = c.V0;
                    var a81 = (long)(int)a79 * (long)(int)a80;
                    c.LO = (uint)a81;
                    c.HI = (uint)(a81 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, a79, a80, true);
                    var a82 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, a82);
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    var a83 = c.T1;
                    c.V1 = (uint)((int)c.T1 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 2, c.V1, a83);
                    var a84 = c.V1;
                    var a85 = c.V0;
                    c.V1 = a84 - a85;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, a84, a85);
                    var a86 = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, a86);
                    var a87 = c.V0;
                    var a88 = c.V1;
                    c.V0 = a87 + a88;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a87, a88);
                    var a89 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, a89);
                    // 37 gives q = 3 and V0 = 30, which differs from 37. In that case 30 is stored
                    // at base minus 1844, 2 at base minus 1924 and -1 at base minus 2176. A value
                    // already a multiple of 10, such as 40, instead stores 11 at base minus 1924.
                    if (c.A0 != c.V0)
                    {
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU32(c.At - 1844u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1844u, c.V0);
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU32(c.At - 1924u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1924u, c.V0);
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU32(c.At - 2176u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2176u, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 11u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.At = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        am.WriteU32(c.At - 1924u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1924u, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    // Both outcomes set the state to 1 and zero the counter, so state 0 runs this
                    // setup once per entry into it.
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At - 1716u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1716u, c.V0);
                    c.At = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    am.WriteU32(c.At - 1720u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1720u, 0u);
                }
                else
                {
                    c.V0 = 600u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.RA = 2147667112u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8002B3C0(c, m);
                    c.RA = 2147667120u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800140C4(c, m);
                }
            }
        }
        // The saved registers are restored from the same offsets used in the prologue, and SP
        // rises by 80 to close the frame. The early returns above skip these lines.
        c.RA = am.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
        c.S3 = am.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68u, c.S3);
        c.S2 = am.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        c.S1 = am.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        c.S0 = am.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        var a158 = c.SP;
        c.SP = c.SP + 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)80), c.SP, a158);
    }
}
