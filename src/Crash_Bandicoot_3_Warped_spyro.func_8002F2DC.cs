/*
 * Runs one step of a counter-driven state machine whose words sit at base+20328 (mode), base+20332
 * (counter), base+20336 (index) and base+20340 (outcome), where base+N means 2147942400 plus N.
 * Every call adds the word at base-2340 to the counter and makes two fixed calls. Mode 0 blends
 * three groups of values toward end values with a counter-derived weight and writes them into the
 * record at base+20444, an optional second record and output globals; at counter 64 it writes the
 * end values and switches to mode 1. Mode 1 steps and confirms the index from flag bits at
 * base+13792. Other modes stop after the prologue.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Takes its inputs from the fields of c and from globals, not from parameters. It keeps S0 to
    /// S3 and RA in a 64-byte frame and restores them at L3. Every path, including each early goto,
    /// must therefore end at L3. Stack bytes 16 to 37 form a scratch area: three words at SP+16,
    /// SP+20 and SP+24 are passed to the func_80016D54/CC4/D88 chain, and halfwords at SP+32, 34
    /// and 36 park blend targets.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F2DC(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException when m is some other IMemory implementation, so
        // callers must pass a PSMemory.
        var mem = (PSMemory)m;
        var sp = c.SP;
        // Reserves the 64-byte frame. The save slots at 40 to 56 and the scratch area at 16 to 36
        // all lie inside it, and L3 adds the same 64 back.
        c.SP -= 64;
        // Each Pgxp-guarded line passes the register numbers and the before and after values of
        // the operation just performed to the tracker, with 29 for SP, 17 for S1 and so on. The
        // calls get plain values rather than c or mem, so the emulated logic can be read by
        // skipping them.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, sp);
        // S1 is saved before it is reused as the pointer to the counter word. L3 reloads it, which
        // also undoes the later repointing in mode 0.
        mem.WriteU32(c.SP + 44, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
        // S1 becomes base+20332, the counter. The state words are read as S1-4, S1+4 and S1+8, and
        // S1+72 and S1+76 reach base+20404 and base+20408. These offsets only hold while S1 is
        // unchanged, which is true in mode 1 and the mode 0 completion path.
        c.S1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        var at = c.S1;
        c.S1 += 20332;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 20332, c.S1, at);
        // RA and the remaining callee-visible S fields are stored in the frame before the first
        // call overwrites RA.
        mem.WriteU32(c.SP + 56, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
        mem.WriteU32(c.SP + 52, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52, c.S3);
        mem.WriteU32(c.SP + 48, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
        mem.WriteU32(c.SP + 40, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
        // Counter update: the counter plus the word at base-2340. For example, counter 60 with a
        // step of 2 becomes 62. There is no clamping, so a large step can carry the counter past
        // 64 or 60 in a single call, and both thresholds are written as "at least" tests.
        c.V0 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 2340);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2340, c.V1);
        // A0 = 3 is the only argument set for func_80055ECC.
        c.A0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        var vd = c.V0;
        var ve = c.V1;
        c.V0 = vd + ve;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, vd, ve);
        // The new counter is stored before any mode test, so even modes other than 0 and 1 keep
        // counting.
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        // RA is loaded with a fixed value before each direct call. The value saved at entry is
        // reloaded at L3, so none of these per-call values reach the caller.
        c.RA = 2147676952;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80055ECC(c, m);
        // Copies the word at base+20444 (the record pointer used throughout mode 0) into
        // base-24612 and clears base-24608. func_8004F4CC then receives base-24612 in A0 and 0 in
        // A1.
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var vf = c.A0;
        c.A0 -= 24612;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -24612, c.A0, vf);
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 20444);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20444, c.V0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 24608, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 24608, 0);
        mem.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
        c.RA = 2147676988;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8004F4CC(c, m);
        // The mode word at base+20328 selects the path. A value of 0 falls through to the mode 0
        // block and 1 jumps to L1. Any other value jumps to L3, so only the counter step and the
        // two prologue calls take effect.
        c.S0 = mem.ReadU32(c.S1 - 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 - 4, c.S0);
        if (c.S0 == 0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S0 != c.V0) goto L3;
            goto L1;
        }
        c.A0 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        var on = c.A0;
        // Signed compare: a counter below 64 runs the blending branch, and a negative counter also
        // counts as below 64. A counter of 64 or more skips to the completion path after the if.
        c.V0 = (int)c.A0 < 64 ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 64, c.V0, on);
        if (c.V0 == 0)
        {
            var or = c.A0;
            c.A0 <<= 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, or);
        }
        else
        {
            // A0 = counter * 32 - 1024 maps counters 0 to 63 onto -1024 to 992. For example,
            // counter 40 gives 1280 - 1024 = 256. func_80016254 receives that value, and its
            // result plus 4096 becomes S3.
            var @add = c.A0;
            c.A0 <<= 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, add);
            var and = c.A0;
            c.A0 -= 1024;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1024, c.A0, and);
            c.RA = 2147677048;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016254(c, m);
            // Follows base+20444 to a record, takes that record's first word as a second pointer,
            // and reads the word at +4 of that second record as a table index.
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 20444);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20444, c.V1);
            c.V1 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 4, c.V1);
            var vg = c.V0;
            // S3 is the blend weight for this whole branch. Each blended value is start + ((end -
            // start) * S3 >> 13), so S3 = 4096 gives the midpoint and S3 = 8192 gives the end. It
            // is read again after every later call, so nothing between here and the end of the
            // branch may write S3.
            c.S3 = c.V0 + 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 4096, c.S3, vg);
            var vh = c.V1;
            // Multiplies the index by 88 without a multiply: x*2+x = 3x, then <<2 gives 12x, -x
            // gives 11x, and <<3 gives 88x. For example, index 3 becomes byte offset 264.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, vh);
            var vi = c.V0;
            var vj = c.V1;
            c.V0 = vi + vj;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, vi, vj);
            var vk = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, vk);
            var vl = c.V0;
            var vm = c.V1;
            c.V0 = vl - vm;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, vl, vm);
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 1984);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1984, c.V1);
            var vn = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, vn);
            var vo = c.V1;
            var vp = c.V0;
            // A0 now points at the selected 88-byte entry of the table whose start address is
            // stored at base-1984. The same entry selection is repeated in the mode 1 confirm
            // path.
            c.A0 = vo + vp;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, vo, vp);
            // Only an entry whose byte +72 equals 2 is advanced. Mode 1 sets that byte to 2 when
            // index 1 is confirmed.
            c.V1 = mem.ReadU8(c.A0 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 2340);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2340, c.V1);
                c.V0 = mem.ReadU8(c.A0 + 73);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var vq = c.V0;
                var vr = c.V1;
                // Byte +73 grows by the same step that advanced the counter, and the sum is stored
                // truncated to 8 bits.
                c.V0 = vq + vr;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, vq, vr);
                mem.WriteU8(c.A0 + 73, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 73, c.V0);
                var vs = c.V0;
                c.V0 = c.V0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, vs);
                var vt = c.V0;
                // Unsigned compare of the new byte against 48. For example, 46 plus a step of 3
                // gives 49, which is not below 48, so bytes +72 and +60 are cleared. The entry
                // then leaves state 2 and stops advancing. A sum that wraps past 255 lands low and
                // does not clear.
                c.V0 = c.V0 < 48 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 48, c.V0, vt);
                if (c.V0 == 0)
                {
                    mem.WriteU8(c.A0 + 72, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 72, 0);
                    mem.WriteU8(c.A0 + 60, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 60, 0);
                }
            }
            // S0 points at base+20384, the end value of the first group. Its start value sits 12
            // bytes earlier at base+20372. The three groups in this branch all follow this layout.
            c.S0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            var vu = c.S0;
            c.S0 += 20384;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20384, c.S0, vu);
            c.A0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            c.A1 = mem.ReadU32(c.S0 - 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 - 12, c.A1);
            var vv = c.A0;
            var vw = c.A1;
            // The difference end - start is wrapped to 12 bits. For example, a difference of -100
            // becomes 3996. Results from 0 to 2048 take the adding branch and 2049 to 4095 the
            // subtracting branch.
            c.V0 = vv - vw;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 5, c.V0, vv, vw);
            var vx = c.V0;
            c.V0 = c.V0 & 4095;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, vx);
            var vy = c.V0;
            c.V0 = (int)c.V0 < 2049 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2049, c.V0, vy);
            if (c.V0 != 0)
            {
                c.RA = 2147677220;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80016F24 is called with A0 = end and A1 = start, still loaded from the
                // compare above. Both branches make the same call and differ only in adding or
                // subtracting the scaled result.
                func_80016F24(c, m);
                var vz = c.V0;
                var wa = c.S3;
                // The 64-bit signed product is split into LO and HI. Only LO feeds the shift, so
                // bits beyond 32 are dropped before >> 13.
                var wb = (long)(int)vz * (long)(int)wa;
                c.LO = (uint)wb;
                c.HI = (uint)(wb >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, vz, wa, true);
                c.V1 = mem.ReadU32(c.S0 - 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 12, c.V1);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                var wc = c.T0;
                c.V0 = (uint)((int)c.T0 >> 13);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, wc);
                var wd = c.V1;
                var we = c.V0;
                // S0 = start + (result * S3 >> 13). For example, a result of 1000 with S3 = 4096
                // gives 4096000 >> 13 = 500 added to start.
                c.S0 = wd + we;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, wd, we);
            }
            else
            {
                c.RA = 2147677252;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016F24(c, m);
                var wf = c.V0;
                var wg = c.S3;
                var wh = (long)(int)wf * (long)(int)wg;
                c.LO = (uint)wh;
                c.HI = (uint)(wh >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, wf, wg, true);
                c.V1 = mem.ReadU32(c.S0 - 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 12, c.V1);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                var wi = c.T0;
                c.V0 = (uint)((int)c.T0 >> 13);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, wi);
                var wj = c.V1;
                var wk = c.V0;
                // Mirror of the adding branch: the same scaled result is subtracted from start
                // when the wrapped difference is above 2048.
                c.S0 = wj - wk;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, wj, wk);
            }
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 20388);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20388, c.V0);
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 20376);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20376, c.V1);
            var wl = c.V0;
            var wm = c.V1;
            // S2 blends the pair base+20376 (start) and base+20388 (end) with the same weight. For
            // example, start 1000, end 3000 and S3 = 4096 give 1000 + (2000 * 4096 >> 13) = 2000.
            c.V0 = wl - wm;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, wl, wm);
            var wn = c.V0;
            var wo = c.S3;
            var wp = (long)(int)wn * (long)(int)wo;
            c.LO = (uint)wp;
            c.HI = (uint)(wp >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, wn, wo, true);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            var wq = c.T0;
            c.V0 = (uint)((int)c.T0 >> 13);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, wq);
            var wr = c.V1;
            var ws = c.V0;
            c.S2 = wr + ws;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, wr, ws);
            c.RA = 2147677320;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800162AC receives the blended S0. Its result times S2, shifted right 12, is
            // added to the word at base+19648 and stored at +12 of the record at base+20444.
            func_800162AC(c, m);
            var wt = c.V0;
            var wu = c.S2;
            var wv = (long)(int)wt * (long)(int)wu;
            c.LO = (uint)wv;
            c.HI = (uint)(wv >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, wt, wu, true);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 19648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19648, c.V0);
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 20444);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20444, c.V1);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            var ww = c.T0;
            // The shift is 12 here but 13 in the blends. A result of 4096 times S2 therefore
            // yields S2 itself.
            c.A1 = (uint)((int)c.T0 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 8, 12, c.A1, ww);
            var wx = c.V0;
            var wy = c.A1;
            c.V0 = wx + wy;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, wx, wy);
            mem.WriteU32(c.V1 + 12, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12, c.V0);
            c.RA = 2147677364;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80016254 gets the same S0, copied into A0 before the previous call returned.
            // This is the companion of the func_800162AC call, filling +16 of the record from
            // base+19652.
            func_80016254(c, m);
            var wz = c.V0;
            var xa = c.S2;
            var xb = (long)(int)wz * (long)(int)xa;
            c.LO = (uint)xb;
            c.HI = (uint)(xb >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, wz, xa, true);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 19652);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19652, c.V0);
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 20444);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20444, c.V1);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            var xc = c.T0;
            c.A0 = (uint)((int)c.T0 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 12, c.A0, xc);
            var xd = c.V0;
            var xe = c.A0;
            c.V0 = xd + xe;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, xd, xe);
            mem.WriteU32(c.V1 + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 16, c.V0);
            // The third pair, base+20380 to base+20392, is blended with the same S3 and stored
            // directly at +20 of the record, with no function call in between.
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 20392);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20392, c.V0);
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 20380);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20380, c.V1);
            var xf = c.V0;
            var xg = c.V1;
            c.V0 = xf - xg;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, xf, xg);
            var xh = c.V0;
            var xi = c.S3;
            var xj = (long)(int)xh * (long)(int)xi;
            c.LO = (uint)xj;
            c.HI = (uint)(xj >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, xh, xi, true);
            // func_80035DA8 receives the record in A0 with A1 = 3, A2 = 0 and A3 = 0. It runs only
            // after +12, +16 and +20 have all been written.
            c.A1 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 + 20444);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20444, c.A0);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            var xk = c.T0;
            c.V0 = (uint)((int)c.T0 >> 13);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, xk);
            var xl = c.V1;
            var xm = c.V0;
            c.V1 = xl + xm;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, xl, xm);
            mem.WriteU32(c.A0 + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 20, c.V1);
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 + 20444);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20444, c.A0);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2147677476;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80035DA8(c, m);
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 + 20444);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20444, c.A0);
            // func_8004A7E4 gets the address of the record's +12 field and 4096 in A1.
            // func_800505DC then gets the record itself.
            c.A1 = 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            var xn = c.A0;
            c.A0 += 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, xn);
            c.RA = 2147677496;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004A7E4(c, m);
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 + 20444);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20444, c.A0);
            c.RA = 2147677512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800505DC(c, m);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A zero word at base-1872 skips the second record. When non-zero it is used as a
            // pointer whose +12 and +16 fields are filled like the first record's.
            c.V0 = mem.ReadU32(c.V0 - 1872);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1872, c.V0);
            if (c.V0 != 0)
            {
                // The second record's groups are base+20396 to base+20404 for the wrapped value
                // and base+20400 to base+20408 for the scale. They reuse the same S3 and the same
                // base+19648 and base+19652 offsets.
                c.A0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 + 20404);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20404, c.A0);
                c.A1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = mem.ReadU32(c.A1 + 20396);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 20396, c.A1);
                var xo = c.A0;
                var xp = c.A1;
                c.V0 = xo - xp;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 5, c.V0, xo, xp);
                var xq = c.V0;
                c.V0 = c.V0 & 4095;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, xq);
                var xr = c.V0;
                c.V0 = (int)c.V0 < 2049 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2049, c.V0, xr);
                if (c.V0 != 0)
                {
                    c.RA = 2147677580;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016F24(c, m);
                    var xs = c.V0;
                    var xt = c.S3;
                    var xu = (long)(int)xs * (long)(int)xt;
                    c.LO = (uint)xu;
                    c.HI = (uint)(xu >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, xs, xt, true);
                    c.V1 = 2147942400;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 20396);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20396, c.V1);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    var xv = c.T0;
                    c.V0 = (uint)((int)c.T0 >> 13);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, xv);
                    var xw = c.V1;
                    var xx = c.V0;
                    c.S0 = xw + xx;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, xw, xx);
                }
                else
                {
                    c.RA = 2147677616;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016F24(c, m);
                    var xy = c.V0;
                    var xz = c.S3;
                    var ya = (long)(int)xy * (long)(int)xz;
                    c.LO = (uint)ya;
                    c.HI = (uint)(ya >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, xy, xz, true);
                    c.V1 = 2147942400;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 20396);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20396, c.V1);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    var yb = c.T0;
                    c.V0 = (uint)((int)c.T0 >> 13);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, yb);
                    var yc = c.V1;
                    var yd = c.V0;
                    c.S0 = yc - yd;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, yc, yd);
                }
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 20408);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20408, c.V0);
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 20400);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20400, c.V1);
                var ye = c.V0;
                var yf = c.V1;
                c.V0 = ye - yf;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ye, yf);
                var yg = c.V0;
                var yh = c.S3;
                var yi = (long)(int)yg * (long)(int)yh;
                c.LO = (uint)yi;
                c.HI = (uint)(yi >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, yg, yh, true);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                var yj = c.T0;
                c.V0 = (uint)((int)c.T0 >> 13);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, yj);
                var yk = c.V1;
                var yl = c.V0;
                c.S2 = yk + yl;
                if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, yk, yl);
                c.RA = 2147677688;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800162AC(c, m);
                var ym = c.V0;
                var yn = c.S2;
                var yo = (long)(int)ym * (long)(int)yn;
                c.LO = (uint)yo;
                c.HI = (uint)(yo >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, ym, yn, true);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 19648);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19648, c.V0);
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The pointer at base-1872 is read again after each call rather than kept in a
                // saved field. The result is then written through it.
                c.V1 = mem.ReadU32(c.V1 - 1872);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1872, c.V1);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                var yp = c.T0;
                c.A1 = (uint)((int)c.T0 >> 12);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 8, 12, c.A1, yp);
                var yq = c.V0;
                var yr = c.A1;
                c.V0 = yq + yr;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, yq, yr);
                mem.WriteU32(c.V1 + 12, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12, c.V0);
                c.RA = 2147677732;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016254(c, m);
                var ys = c.V0;
                var yt = c.S2;
                var yu = (long)(int)ys * (long)(int)yt;
                c.LO = (uint)yu;
                c.HI = (uint)(yu >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, ys, yt, true);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 19652);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19652, c.V0);
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 1872);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1872, c.V1);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                var yv = c.T0;
                c.A0 = (uint)((int)c.T0 >> 12);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 12, c.A0, yv);
                var yw = c.V0;
                var yx = c.A0;
                c.V0 = yw + yx;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, yw, yx);
                mem.WriteU32(c.V1 + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 16, c.V0);
            }
            // The third group uses base+20412 and base+20424 with the same 12-bit wrap and
            // add/subtract choice. The result lands in S0 again, replacing the first group's
            // value, which is no longer needed.
            c.S0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            var yy = c.S0;
            c.S0 += 20424;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20424, c.S0, yy);
            c.A0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            c.A1 = mem.ReadU32(c.S0 - 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 - 12, c.A1);
            var yz = c.A0;
            var za = c.A1;
            c.V0 = yz - za;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 5, c.V0, yz, za);
            var zb = c.V0;
            c.V0 = c.V0 & 4095;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, zb);
            var zc = c.V0;
            c.V0 = (int)c.V0 < 2049 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2049, c.V0, zc);
            if (c.V0 != 0)
            {
                c.RA = 2147677816;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016F24(c, m);
                var zd = c.V0;
                var ze = c.S3;
                var zf = (long)(int)zd * (long)(int)ze;
                c.LO = (uint)zf;
                c.HI = (uint)(zf >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, zd, ze, true);
                c.V1 = mem.ReadU32(c.S0 - 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 12, c.V1);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                var zg = c.T0;
                c.V0 = (uint)((int)c.T0 >> 13);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, zg);
                var zh = c.V1;
                var zi = c.V0;
                c.S0 = zh + zi;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, zh, zi);
            }
            else
            {
                c.RA = 2147677848;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016F24(c, m);
                var zj = c.V0;
                var zk = c.S3;
                var zl = (long)(int)zj * (long)(int)zk;
                c.LO = (uint)zl;
                c.HI = (uint)(zl >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, zj, zk, true);
                c.V1 = mem.ReadU32(c.S0 - 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 12, c.V1);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                var zm = c.T0;
                c.V0 = (uint)((int)c.T0 >> 13);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 13, c.V0, zm);
                var zn = c.V1;
                var zo = c.V0;
                c.S0 = zn - zo;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, zn, zo);
            }
            // S2 now blends base+20416 toward base+20428, the scale for the output block written
            // below.
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 20428);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20428, c.V0);
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 20416);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20416, c.V1);
            var zp = c.V0;
            var zq = c.V1;
            c.V0 = zp - zq;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, zp, zq);
            var zr = c.V0;
            var zs = c.S3;
            var zt = (long)(int)zr * (long)(int)zs;
            c.LO = (uint)zt;
            c.HI = (uint)(zt >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, zr, zs, true);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            var zu = c.T1;
            c.V0 = (uint)((int)c.T1 >> 13);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 13, c.V0, zu);
            var zv = c.V1;
            var zw = c.V0;
            c.S2 = zv + zw;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, zv, zw);
            c.RA = 2147677916;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800162AC(c, m);
            var zx = c.V0;
            var zy = c.S2;
            var zz = (long)(int)zx * (long)(int)zy;
            c.LO = (uint)zz;
            c.HI = (uint)(zz >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, zx, zy, true);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // S1 and S0 are repointed here. S1 now addresses the three-word output block at
            // base+12384, 12388 and 12392, and S0 addresses base+19648. From here to the end of
            // this branch, S1 no longer reaches the counter.
            c.S1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            var caa = c.S1;
            c.S1 += 12384;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 12384, c.S1, caa);
            c.S0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            var cab = c.S0;
            c.S0 += 19648;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 19648, c.S0, cab);
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            var cac = c.V1;
            c.V1 = (uint)((int)c.V1 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, cac);
            var cad = c.V0;
            var cae = c.V1;
            c.V0 = cad + cae;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cad, cae);
            // The first output word is the word at base+19648 plus func_800162AC(blended value) *
            // S2 >> 12. This is the same recipe as the record's +12 field.
            mem.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            c.RA = 2147677964;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016254(c, m);
            var caf = c.V0;
            var cag = c.S2;
            var cah = (long)(int)caf * (long)(int)cag;
            c.LO = (uint)cah;
            c.HI = (uint)(cah >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, caf, cag, true);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 20432);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20432, c.V0);
            c.A3 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            c.A3 = mem.ReadU32(c.A3 + 20420);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 20420, c.A3);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            var cai = c.V0;
            var caj = c.A3;
            // The fourth pair, base+20420 to base+20432, is blended by S3 into A3 and stored as
            // the third output word.
            c.V0 = cai - caj;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, cai, caj);
            var cak = c.V0;
            var cal = c.S3;
            var cam = (long)(int)cak * (long)(int)cal;
            c.LO = (uint)cam;
            c.HI = (uint)(cam >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, cak, cal, true);
            // func_80016D54 receives the stack buffer at SP+16 in A0, base+19648 in A1, and +12 of
            // the record at base+20444 in A2.
            var can = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, can);
            c.A2 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A2 = mem.ReadU32(c.A2 + 20444);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 20444, c.A2);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 19652);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19652, c.V0);
            var cao = c.V1;
            c.V1 = (uint)((int)c.V1 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, cao);
            var cap = c.V0;
            var caq = c.V1;
            c.V0 = cap + caq;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cap, caq);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 12388, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12388, c.V0);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            var car = c.T1;
            c.V0 = (uint)((int)c.T1 >> 13);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 13, c.V0, car);
            var cas = c.A3;
            var cat = c.V0;
            c.A3 = cas + cat;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, cas, cat);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 12392, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.At + 12392, c.A3);
            var cau = c.A2;
            c.A2 += 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 12, c.A2, cau);
            c.RA = 2147678068;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016D54(c, m);
            var cav = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, cav);
            // Adds 576 to the buffer's third word at SP+24. func_80016CC4 then receives the buffer
            // with A1 = 1.
            c.V0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            var caw = c.V0;
            c.V0 += 576;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 576, c.V0, caw);
            mem.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            c.RA = 2147678092;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CC4(c, m);
            var cax = c.SP;
            // func_80016D88 receives the buffer as both A0 and A1, and the output block at
            // base+12384 as A2.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, cax);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 2147678108;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016D88(c, m);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The counter is reloaded from memory because S1 was repointed. At 32 or more, the
            // three halfwords at base+12420, 12422 and 12424 take their new values directly. Below
            // 32 each is moved part of the way toward its new value.
            c.V0 = mem.ReadU32(c.V0 + 20332);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20332, c.V0);
            var cay = c.V0;
            c.V0 = (int)c.V0 < 32 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 32, c.V0, cay);
            if (c.V0 == 0)
            {
                var caz = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, caz);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // In this branch the first halfword is simply set to 0.
                mem.WriteU16(c.At + 12420, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At + 12420, 0);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 2147678400;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800167F8 receives the buffer with A1 = 0. Its result, together with the
                // negated buffer word at SP+24, goes to func_800160B0 with A2 = 1, and that result
                // becomes halfword 12422.
                func_800167F8(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.A1 = mem.ReadU32(c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24, c.A1);
                c.A2 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                var cby = 0U;
                var cbz = c.A1;
                c.A1 = cby - cbz;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, cby, cbz);
                c.RA = 2147678420;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800160B0(c, m);
                // The second func_800160B0 call uses buffer words SP+16 and SP+20 with A2 = 1. Its
                // result stays in V0 and is stored to halfword 12424 after the branches join.
                c.A0 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
                c.A1 = mem.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20, c.A1);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU16(c.At + 12422, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12422, c.V0);
                c.A2 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 2147678444;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800160B0(c, m);
            }
            else
            {
                // Below 32 the same three targets are computed but parked in stack halfwords 32,
                // 34 and 36. The target in slot 32 is always 0.
                var cba = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, cba);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                mem.WriteU16(c.SP + 32, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 32, 0);
                c.RA = 2147678144;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800167F8(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.A1 = mem.ReadU32(c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24, c.A1);
                c.A2 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                var cbb = 0U;
                var cbc = c.A1;
                c.A1 = cbb - cbc;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, cbb, cbc);
                c.RA = 2147678164;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800160B0(c, m);
                c.A0 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
                c.A1 = mem.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20, c.A1);
                c.A2 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                c.RA = 2147678184;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800160B0(c, m);
                // func_80016F68 receives the sign-extended target in A0 and the sign-extended
                // current halfword in A1.
                c.A0 = (uint)(short)mem.ReadU16(c.SP + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 32, c.A0);
                c.A1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = (uint)(short)mem.ReadU16(c.A1 + 12420);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 + 12420, c.A1);
                mem.WriteU16(c.SP + 36, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36, c.V0);
                c.RA = 2147678204;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016F68(c, m);
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 20332);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20332, c.V1);
                var cbd = c.V0;
                var cbe = c.V1;
                var cbf = (long)(int)cbd * (long)(int)cbe;
                c.LO = (uint)cbf;
                c.HI = (uint)(cbf >> 32);
                // The result times the counter, shifted right 5, scales it by counter/32. For
                // example, result 320 at counter 8 gives 320 * 8 >> 5 = 80, which is added to the
                // current halfword.
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, cbd, cbe, true);
                c.A0 = (uint)(short)mem.ReadU16(c.SP + 34);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 34, c.A0);
                c.A1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = (uint)(short)mem.ReadU16(c.A1 + 12422);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 + 12422, c.A1);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The current halfword is reloaded zero-extended for the add. The & 4095 that
                // follows keeps only the low 12 bits, which are the same for either extension,
                // since the two readings differ by a multiple of 65536.
                c.V0 = (ushort)mem.ReadU16(c.V0 + 12420);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 12420, c.V0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                var cbg = c.T0;
                c.V1 = (uint)((int)c.T0 >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 5, c.V1, cbg);
                var cbh = c.V0;
                var cbi = c.V1;
                c.V0 = cbh + cbi;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cbh, cbi);
                var cbj = c.V0;
                // The sum wraps into 0 to 4095. For example, 4000 + 200 becomes 104.
                c.V0 = c.V0 & 4095;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, cbj);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU16(c.At + 12420, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12420, c.V0);
                c.RA = 2147678272;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016F68(c, m);
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 20332);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20332, c.V1);
                var cbk = c.V0;
                var cbl = c.V1;
                var cbm = (long)(int)cbk * (long)(int)cbl;
                c.LO = (uint)cbm;
                c.HI = (uint)(cbm >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, cbk, cbl, true);
                c.A0 = (uint)(short)mem.ReadU16(c.SP + 36);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 36, c.A0);
                c.A1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = (uint)(short)mem.ReadU16(c.A1 + 12424);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 + 12424, c.A1);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (ushort)mem.ReadU16(c.V0 + 12422);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 12422, c.V0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                var cbn = c.T0;
                c.V1 = (uint)((int)c.T0 >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 5, c.V1, cbn);
                var cbo = c.V0;
                var cbp = c.V1;
                c.V0 = cbo + cbp;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cbo, cbp);
                var cbq = c.V0;
                c.V0 = c.V0 & 4095;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, cbq);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU16(c.At + 12422, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12422, c.V0);
                c.RA = 2147678340;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016F68(c, m);
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 20332);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20332, c.V1);
                var cbr = c.V0;
                var cbs = c.V1;
                var cbt = (long)(int)cbr * (long)(int)cbs;
                c.LO = (uint)cbt;
                c.HI = (uint)(cbt >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, cbr, cbs, true);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (ushort)mem.ReadU16(c.V0 + 12424);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 12424, c.V0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                var cbu = c.T0;
                c.V1 = (uint)((int)c.T0 >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 5, c.V1, cbu);
                var cbv = c.V0;
                var cbw = c.V1;
                c.V0 = cbv + cbw;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cbv, cbw);
                var cbx = c.V0;
                c.V0 = c.V0 & 4095;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, cbx);
            }
            // Both branches leave the third halfword's value in V0, so this single store serves
            // either one.
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU16(c.At + 12424, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12424, c.V0);
            // The last group wraps base+20440 against base+20436 and moves base+20436 by
            // func_80016F24 * S3 >> 13. The result stays in V0 only.
            c.S0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            var cca = c.S0;
            c.S0 += 20440;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20440, c.S0, cca);
            c.A0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            c.A1 = mem.ReadU32(c.S0 - 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 - 4, c.A1);
            var ccb = c.A0;
            var ccc = c.A1;
            c.V0 = ccb - ccc;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 5, c.V0, ccb, ccc);
            var ccd = c.V0;
            c.V0 = c.V0 & 4095;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, ccd);
            var cce = c.V0;
            c.V0 = (int)c.V0 < 2049 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2049, c.V0, cce);
            if (c.V0 != 0)
            {
                c.RA = 2147678500;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016F24(c, m);
                var ccf = c.V0;
                var ccg = c.S3;
                var cch = (long)(int)ccf * (long)(int)ccg;
                c.LO = (uint)cch;
                c.HI = (uint)(cch >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, ccf, ccg, true);
                c.V0 = mem.ReadU32(c.S0 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4, c.V0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                var cci = c.T0;
                c.V1 = (uint)((int)c.T0 >> 13);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 13, c.V1, cci);
                var ccj = c.V0;
                var cck = c.V1;
                c.V0 = ccj + cck;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ccj, cck);
            }
            else
            {
                c.RA = 2147678532;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016F24(c, m);
                var ccl = c.V0;
                var ccm = c.S3;
                var ccn = (long)(int)ccl * (long)(int)ccm;
                c.LO = (uint)ccn;
                c.HI = (uint)(ccn >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, ccl, ccm, true);
                c.V0 = mem.ReadU32(c.S0 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4, c.V0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                var cco = c.T0;
                c.V1 = (uint)((int)c.T0 >> 13);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 13, c.V1, cco);
                var ccp = c.V0;
                var ccq = c.V1;
                c.V0 = ccp - ccq;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ccp, ccq);
            }
            var ccr = c.V0;
            // Arithmetic shift right 4, then the low byte goes to base+19662. For example, 2000
            // becomes 125.
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, ccr);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU8(c.At + 19662, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19662, c.V0);
            // func_80016328 receives base+19660, base+19700 (40 bytes further) and A2 = 0, after
            // byte 19662 inside that range has been written.
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var ccs = c.A0;
            c.A0 += 19660;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 19660, c.A0, ccs);
            var cct = c.A0;
            c.A1 = c.A0 + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, 40, c.A1, cct);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 2147678584;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016328(c, m);
            var ccu = c.S3;
            // Logical shift of the weight: S3 = 4096 stores 8 and S3 = 8192 stores 16 into byte
            // base+19665.
            c.V0 = c.S3 >> 9;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 19, 9, c.V0, ccu);
            c.At = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU8(c.At + 19665, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19665, c.V0);
            // A0 = 16 for func_80039C8C. Mode 1 calls the same three routines but passes the word
            // at base+19736 instead, which the completion path sets to 4.
            c.A0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147678604;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80039C8C(c, m);
            c.RA = 2147678612;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80046858(c, m);
            c.RA = 2147678620;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80047084(c, m);
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The step word at base-2340 goes to func_80045F08, and again as A0 to the routine
            // whose address is stored at base-2356. Dispatcher.Call reaches that routine from the
            // value in V0.
            c.A0 = mem.ReadU32(c.A0 - 2340);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2340, c.A0);
            c.RA = 2147678636;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80045F08(c, m);
            c.A0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 2340);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2340, c.A0);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 2356);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2356, c.V0);
            c.RA = 2147678664;
            Dispatcher.Call(c, m, c.V0);
            goto L3;
        }
        // Completion path for a counter of 64 or more. It writes the first record, the second
        // record and the output block from the end values alone, which is what the blends give at
        // S3 = 8192. It skips the func_80035DA8, func_8004A7E4 and func_800505DC calls and the
        // dispatch.
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 + 20384);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20384, c.A0);
        c.RA = 2147678688;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800162AC gets the end value at base+20384 and is scaled by the end value at
        // base+20388. The sum with base+19648 goes to the record's +12 field, as in the blending
        // branch.
        func_800162AC(c, m);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 20388);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20388, c.V1);
        var ccv = c.V0;
        var ccw = c.V1;
        var ccx = (long)(int)ccv * (long)(int)ccw;
        c.LO = (uint)ccx;
        c.HI = (uint)(ccx >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, ccv, ccw, true);
        c.S0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        var ccy = c.S0;
        // S0 is set to base+19648 here, while S1 still points at the counter.
        c.S0 += 19648;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 19648, c.S0, ccy);
        c.V0 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 20444);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20444, c.V1);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        var ccz = c.T0;
        c.A0 = (uint)((int)c.T0 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 12, c.A0, ccz);
        var cda = c.V0;
        var cdb = c.A0;
        c.V0 = cda + cdb;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, cda, cdb);
        mem.WriteU32(c.V1 + 12, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12, c.V0);
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 + 20384);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20384, c.A0);
        c.RA = 2147678756;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016254(c, m);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 20388);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20388, c.V1);
        var cdc = c.V0;
        var cdd = c.V1;
        var cde = (long)(int)cdc * (long)(int)cdd;
        c.LO = (uint)cde;
        c.HI = (uint)(cde >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, cdc, cdd, true);
        c.V0 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 20444);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20444, c.V1);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        var cdf = c.T0;
        c.A0 = (uint)((int)c.T0 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 12, c.A0, cdf);
        var cdg = c.V0;
        var cdh = c.A0;
        c.V0 = cdg + cdh;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, cdg, cdh);
        mem.WriteU32(c.V1 + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 16, c.V0);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 20444);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20444, c.V1);
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 20392);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20392, c.V0);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        // Record +20 receives the end value at base+20392 unchanged.
        mem.WriteU32(c.V1 + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 20, c.V0);
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 20444);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20444, c.V0);
        c.A3 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0, c.A3);
        c.V1 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4, c.V1);
        c.A0 = mem.ReadU32(c.V0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 12, c.A0);
        c.A1 = mem.ReadU32(c.V0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 16, c.A1);
        var cdi = c.A3;
        var cdj = c.A0;
        // A0 = word 19648 - record +12 and A1 = word 19652 - record +16. Since those fields were
        // just set to the same words plus scaled terms, these equal the negated terms.
        // func_800160B0 receives them with A2 = 0.
        c.A0 = cdi - cdj;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 7, 4, c.A0, cdi, cdj);
        var cdk = c.V1;
        var cdl = c.A1;
        c.A1 = cdk - cdl;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 5, c.A1, cdk, cdl);
        c.RA = 2147678860;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800160B0(c, m);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 20444);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20444, c.V1);
        // The low byte of that result is stored at +70 of the record at base+20444.
        mem.WriteU8(c.V1 + 70, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 70, c.V0);
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 1872);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1872, c.V0);
        if (c.V0 != 0)
        {
            // S1 still addresses the counter, so S1+72 and S1+76 are base+20404 and base+20408,
            // the second record's end values.
            c.A0 = mem.ReadU32(c.S1 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 72, c.A0);
            c.RA = 2147678908;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800162AC(c, m);
            c.V1 = mem.ReadU32(c.S1 + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 76, c.V1);
            var cdm = c.V0;
            var cdn = c.V1;
            var cdo = (long)(int)cdm * (long)(int)cdn;
            c.LO = (uint)cdo;
            c.HI = (uint)(cdo >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, cdm, cdn, true);
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 1872);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1872, c.V1);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            var cdp = c.T0;
            c.A0 = (uint)((int)c.T0 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 12, c.A0, cdp);
            var cdq = c.V0;
            var cdr = c.A0;
            c.V0 = cdq + cdr;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, cdq, cdr);
            mem.WriteU32(c.V1 + 12, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12, c.V0);
            c.A0 = mem.ReadU32(c.S1 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 72, c.A0);
            c.RA = 2147678960;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016254(c, m);
            c.V1 = mem.ReadU32(c.S1 + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 76, c.V1);
            var cds = c.V0;
            var cdt = c.V1;
            var cdu = (long)(int)cds * (long)(int)cdt;
            c.LO = (uint)cdu;
            c.HI = (uint)(cdu >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, cds, cdt, true);
            c.V0 = mem.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 1872);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1872, c.V1);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            var cdv = c.T0;
            c.A0 = (uint)((int)c.T0 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 12, c.A0, cdv);
            var cdw = c.V0;
            var cdx = c.A0;
            c.V0 = cdw + cdx;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, cdw, cdx);
            mem.WriteU32(c.V1 + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 16, c.V0);
        }
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // The output block at base+12384 gets its end values from base+20424 and base+20428, and
        // its third word from base+20432.
        c.A0 = mem.ReadU32(c.A0 + 20424);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20424, c.A0);
        c.RA = 2147679016;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800162AC(c, m);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 20428);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20428, c.V1);
        var cdy = c.V0;
        var cdz = c.V1;
        var cea = (long)(int)cdy * (long)(int)cdz;
        c.LO = (uint)cea;
        c.HI = (uint)(cea >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, cdy, cdz, true);
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 + 20424);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20424, c.A0);
        c.V0 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        var ceb = c.T0;
        c.V1 = (uint)((int)c.T0 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 12, c.V1, ceb);
        var cec = c.V0;
        var ced = c.V1;
        c.V0 = cec + ced;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cec, ced);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 12384, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12384, c.V0);
        c.RA = 2147679072;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016254(c, m);
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 + 20428);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20428, c.A0);
        // Final settings: byte base+19684 = 4, bytes 19673 and 19679 = 0, and word 19736 = 4. Mode
        // 1 passes word 19736 to func_80039C8C.
        c.V1 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8(c.At + 19684, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19684, c.V1);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 20440);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20440, c.V1);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8(c.At + 19673, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19673, 0);
        var cee = c.V0;
        var cef = c.A0;
        var ceg = (long)(int)cee * (long)(int)cef;
        c.LO = (uint)ceg;
        c.HI = (uint)(ceg >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, cee, cef, true);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8(c.At + 19679, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19679, 0);
        c.V0 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 19736, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 19736, c.V0);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 + 20432);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 20432, c.A0);
        var ceh = c.V1;
        // Byte 19662 gets the end value at base+20440 shifted right 4, matching the blended form.
        c.V1 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, ceh);
        // Switches the mode word to 1 and resets the counter to 0. The next call takes L1 with a
        // counter that restarts from the prologue step.
        mem.WriteU32(c.S1 - 4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 - 4, c.V0);
        mem.WriteU32(c.S1, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU8(c.At + 19662, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19662, c.V1);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 12392, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At + 12392, c.A0);
        c.V0 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        var cei = c.T0;
        c.V1 = (uint)((int)c.T0 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 12, c.V1, cei);
        var cej = c.V0;
        var cek = c.V1;
        c.V0 = cej + cek;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cej, cek);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 12388, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12388, c.V0);
        goto L3;
    L1:
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 + 19736);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19736, c.A0);
        c.RA = 2147679220;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80039C8C(c, m);
        c.RA = 2147679228;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80046858(c, m);
        c.RA = 2147679236;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80047084(c, m);
        c.A0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 - 2340);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2340, c.A0);
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The target address at base-2356 is loaded into V1 before the word at base-2240 is
        // incremented and stored. The dispatch then passes the step word at base-2340 in A0.
        c.V0 = mem.ReadU32(c.V0 - 2240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2240, c.V0);
        c.V1 = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 2356);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2356, c.V1);
        var cel = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, cel);
        c.At = 2147942400;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At - 2240, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2240, c.V0);
        c.RA = 2147679280;
        Dispatcher.Call(c, m, c.V1);
        // The outcome word at base+20340 selects what follows. A value of 0 runs the selection
        // below. A value equal to S0, last set to the mode word and so 1 on this path, goes on to
        // the countdown after this block. Any other value stops right after the dispatch.
        c.V0 = mem.ReadU32(c.S1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8, c.V0);
        if (c.V0 != 0)
        {
            if (c.V0 != c.S0) goto L3;
        }
        else
        {
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Bit 16384 of the word at base+13792 moves the index at base+20336 up and bit 4096
            // moves it down. When both are set, only the bit 16384 branch runs, because it jumps
            // straight to L2.
            c.V1 = mem.ReadU32(c.V1 + 13792);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 13792, c.V1);
            var cem = c.V1;
            c.V0 = c.V1 & 16384;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16384, c.V0, cem);
            if (c.V0 == 0)
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            else
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // func_80052C84 receives the byte at +45 of the record pointed to by base+9340,
                // with A1 = 0, A2 = 16 and A3 = 0. The index-changing branches use byte +45 and
                // the later branches use +46.
                c.V0 = mem.ReadU32(c.V0 + 9340);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9340, c.V0);
                c.A2 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A0 = mem.ReadU8(c.V0 + 45);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = 2147679360;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80052C84(c, m);
                c.V0 = mem.ReadU32(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0);
                // Each index change also clears the counter. The counter-below-8 test at L2
                // therefore blocks confirmation until the counter has been stepped back up to 8.
                mem.WriteU32(c.S1, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0);
                var cen = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, cen);
                mem.WriteU32(c.S1 + 4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
                var ceo = c.V0;
                // The index wraps upward: for example, 2 becomes 3, which is not below 3, so 0 is
                // stored instead.
                c.V0 = (int)c.V0 < 3 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 3, c.V0, ceo);
                if (c.V0 != 0) goto L2;
                mem.WriteU32(c.S1 + 4, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 4, 0);
                goto L2;
            }
            var cep = c.V1;
            c.V0 = c.V1 & 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 4096, c.V0, cep);
            if (c.V0 == 0)
            {
                c.A2 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            }
            else
            {
                c.A2 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 9340);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9340, c.V0);
                c.A0 = mem.ReadU8(c.V0 + 45);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = 2147679432;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80052C84(c, m);
                c.V0 = mem.ReadU32(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0);
                mem.WriteU32(c.S1, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0);
                var ceq = c.V0;
                // The index wraps downward: 0 becomes -1, which is stored and then overwritten
                // with 2. Indices 1 and 2 simply drop by one.
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, ceq);
                if ((int)c.V0 >= 0)
                {
                    mem.WriteU32(c.S1 + 4, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
                }
                else
                {
                    mem.WriteU32(c.S1 + 4, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.S1 + 4, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
                }
            }
        L2:
            c.S0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            var cer = c.S0;
            c.S0 += 20332;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20332, c.S0, cer);
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            var ces = c.V0;
            // While the counter is below 8 no confirmation is checked, and the call ends.
            c.V0 = (int)c.V0 < 8 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 8, c.V0, ces);
            if (c.V0 != 0) goto L3;
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 13792);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13792, c.V0);
            var cet = c.V0;
            // Bit 64 of base+13792 confirms the current index. Without it, A1 is cleared and the
            // call ends.
            c.V0 = c.V0 & 64;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 64, c.V0, cet);
            if (c.V0 == 0)
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                goto L3;
            }
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 9340);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9340, c.V0);
            c.A2 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A0 = mem.ReadU8(c.V0 + 46);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2147679536;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80052C84(c, m);
            c.V1 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The index is read again after the call. Index 0 resets the counter and writes
            // outcome 2 when the word at base+20348 is non-zero and 1 otherwise. Outcome 2 makes
            // later mode 1 calls stop after the dispatch, and outcome 1 sends them to the
            // countdown.
            c.V1 = mem.ReadU32(c.V1 + 20336);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20336, c.V1);
            if (c.V1 != 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 20348);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20348, c.V0);
                if (c.V0 == 0)
                {
                    mem.WriteU32(c.S0, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0);
                }
                else
                {
                    mem.WriteU32(c.S0, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0);
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.At = 2147942400;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At + 20340, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20340, c.V0);
                    goto L3;
                }
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 20340, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20340, c.V0);
                goto L3;
            }
            // Index 1 acts on a table entry chosen through base+20444, just as mode 0 chooses it.
            // Index 2, or any other non-zero value, only calls func_8002BA50 and func_80052C84
            // with byte +46.
            if (c.V1 == c.V0)
            {
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 20444);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20444, c.V0);
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                var ceu = c.V1;
                // Same 88-byte entry selection as in mode 0. For example, index 2 gives offset 176
                // from the table start at base-1984.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, ceu);
                var cev = c.V0;
                var cew = c.V1;
                c.V0 = cev + cew;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cev, cew);
                var cex = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, cex);
                var cey = c.V0;
                var cez = c.V1;
                c.V0 = cey - cez;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, cey, cez);
                c.V1 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 1984);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1984, c.V1);
                var cfa = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, cfa);
                var cfb = c.V1;
                var cfc = c.V0;
                c.S0 = cfb + cfc;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, cfb, cfc);
                // The entry's first word is a pointer. The action proceeds only when the
                // pointed-to record's +36 word is -1 and its +24 word is not -1; otherwise the
                // call ends.
                c.V1 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                c.A0 = mem.ReadU32(c.V1 + 36);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 36, c.A0);
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 != c.V0) goto L3;
                c.V0 = mem.ReadU32(c.V1 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 24, c.V0);
                if (c.V0 == c.A0) goto L3;
                c.RA = 2147679732;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8002BA50(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Sets entry byte +72 to 2, the state that mode 0 advances through byte +73. It
                // also clears word +8 and sets halfword +52 to 0xFFFF, then passes the entry to
                // func_8002B440.
                mem.WriteU8(c.A0 + 72, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 72, c.V0);
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.A0 + 8, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 8, 0);
                mem.WriteU16(c.A0 + 52, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 52, c.V0);
                c.RA = 2147679760;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8002B440(c, m);
                c.A0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 1684);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1684, c.A0);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var cfd = c.V0;
                c.V0 = c.V0 + 13632;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 13632, c.V0, cfd);
                var cfe = c.A0;
                // The word at base-1684 indexes 4-byte slots starting at base+13632. For example,
                // 5 addresses base+13652. That slot and the word at base-2204 are each decreased
                // by one.
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, cfe);
                var cff = c.A0;
                var cfg = c.V0;
                c.A0 = cff + cfg;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, cff, cfg);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 2204);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2204, c.V0);
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                var cfh = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, cfh);
                var cfi = c.V1;
                c.V1 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, cfi);
                c.At = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 2204, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2204, c.V0);
                mem.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                goto L3;
            }
            c.RA = 2147679828;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Index 2 or above: func_8002BA50 is called with no arguments set here, then
            // func_80052C84 with byte +46.
            func_8002BA50(c, m);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 9340);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9340, c.V0);
            c.A2 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A0 = mem.ReadU8(c.V0 + 46);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2147679856;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80052C84(c, m);
            goto L3;
        }
        // Outcome 1 countdown. Once the counter reaches 60 and bit 64 is set, it resets the
        // counter, sets the outcome to 0 and the index to 2. The next mode 1 call therefore
        // returns to the selection logic with index 2.
        c.V0 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        var cfj = c.V0;
        c.V0 = (int)c.V0 < 60 ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 60, c.V0, cfj);
        if (c.V0 == 0)
        {
            c.V0 = 2147942400;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 13792);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 13792, c.V0);
            var cfk = c.V0;
            c.V0 = c.V0 & 64;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 64, c.V0, cfk);
            if (c.V0 == 0)
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            else
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.V0 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 9340);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9340, c.V0);
                c.A2 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A0 = mem.ReadU8(c.V0 + 46);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = 2147679932;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80052C84(c, m);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S1, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0);
                mem.WriteU32(c.S1 + 8, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 8, 0);
                mem.WriteU32(c.S1 + 4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
            }
        }
    L3:
        c.RA = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
        c.S3 = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
        c.S2 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
        c.S1 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
        c.S0 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
        var cfl = c.SP;
        c.SP += 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, cfl);
    }
}
