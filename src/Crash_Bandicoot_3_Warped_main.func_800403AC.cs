/*
 * Takes three vertex slots in a work area addressed by V1 (words at V1+120, +148 and +176, each
 * with a word 8 bytes later whose sign is tested) and passes them to the handler whose address is
 * stored at V1+308. When all three sign words have the same sign, that handler is called once with
 * the entry registers and the method returns. Otherwise the vertex whose sign differs selects path
 * 0, 1 or 2. Each of these calls func_800407B8, makes two dispatched calls, projects the slots at
 * +212/+216 and +196/+200 with GTE RTPT, and calls the +308 handler three times with different
 * vertex combinations in T5–T7 and GTE screen registers 12–14/17–19. RA stays parked at V1+100
 * throughout, and every address depends on V1 being unchanged by each call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Inputs and outputs pass only through registers, the GTE and memory. V1 must address the work
    /// area for the whole run. S1 is compared with the word at V1+88. This method reads the entry
    /// values of T5–T7 only on the single-call path. Results are left in registers, GTE registers
    /// and the work area.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800403AC(CpuContext c, IMemory m)
    {
        // This is a direct cast, so an IMemory that is not a PSMemory throws InvalidCastException
        // before anything is written.
        PSMemory mem = (PSMemory)m;
        // RA is parked at V1+100 because every later call overwrites c.RA with its own return
        // address. Both exit points reload RA from this slot.
        mem.WriteU32((uint)((c.V1 + 100) & 0xFFFFFFFF), c.RA);
        // Each PgxpCpu mirror call gets the MIPS register number (31 is ra here), the effective
        // address and the value moved, so the tracker follows the same transfer. It runs only
        // while CPU tracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((c.V1 + 100) & 0xFFFFFFFF), c.RA);
        // The words at +184, +156 and +128 lie 8 bytes after the slots at +176, +148 and +120.
        // Their signs choose the path below.
        c.T8 = mem.ReadU32((uint)((c.V1 + 184) & 0xFFFFFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, (uint)((c.V1 + 184) & 0xFFFFFFFF), c.T8);
        c.T9 = mem.ReadU32((uint)((c.V1 + 156) & 0xFFFFFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)((c.V1 + 156) & 0xFFFFFFFF), c.T9);
        c.A0 = mem.ReadU32((uint)((c.V1 + 128) & 0xFFFFFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)((c.V1 + 128) & 0xFFFFFFFF), c.A0);
        // path names the vertex whose sign differs from the other two: 0 for the +128 word, 1 for
        // +156, 2 for +184. It is 4 when all three agree; 3 is never assigned.
        int path;
        // The (int) cast turns each test into a sign-bit check, so 0x7FFFFFFF counts as
        // non-negative and 0x80000000 as negative. Example: +184 non-negative, +156 non-negative
        // and +128 negative falls to path 0, with A1 set to the word at +248 and At to the word at
        // +244.
        if ((int)(c.T8) >= 0)
        {
            {
                // Both halves of the sign test set T8 = V1+196 and T9 = V1+112 in the same way.
                // The loaded values matter only for the branches already chosen. PgxpCpu.Addi gets
                // source register 3 (V1) and its old value in d.
                uint d = (uint)((c.V1) & 0xFFFFFFFF);
                c.T8 = (uint)unchecked(c.V1 + 196);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 3, unchecked((short)196), c.T8, d);
            }
            if ((int)(c.T9) >= 0)
            {
                {
                    uint d = (uint)((c.V1) & 0xFFFFFFFF);
                    c.T9 = (uint)unchecked(c.V1 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 3, unchecked((short)112), c.T9, d);
                }
                if ((int)(c.A0) >= 0)
                {
                    // All three signs are non-negative, so this is path 4. Across every branch, A1
                    // ends with the +248 word when most of the three signs are non-negative and
                    // with the +244 word otherwise. At, wherever it is set, takes the other word.
                    c.A1 = mem.ReadU32((uint)((c.V1 + 248) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((c.V1 + 248) & 0xFFFFFFFF), c.A1);
                    path = 4;
                }
                else
                {
                    // Signs +,+,−: the +128 word is the odd one, so this is path 0. Most signs are
                    // non-negative, so A1 gets +248 and At gets +244.
                    c.A1 = mem.ReadU32((uint)((c.V1 + 248) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((c.V1 + 248) & 0xFFFFFFFF), c.A1);
                    c.At = mem.ReadU32((uint)((c.V1 + 244) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, (uint)((c.V1 + 244) & 0xFFFFFFFF), c.At);
                    path = 0;
                }
            }
            else
            {
                {
                    uint d = (uint)((c.V1) & 0xFFFFFFFF);
                    c.T9 = (uint)unchecked(c.V1 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 3, unchecked((short)112), c.T9, d);
                }
                if ((int)(c.A0) >= 0)
                {
                    // Signs +,−,+: the +156 word is the odd one, so this is path 1. A1 ends with
                    // the +248 word and At holds the +244 word.
                    c.A1 = mem.ReadU32((uint)((c.V1 + 244) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((c.V1 + 244) & 0xFFFFFFFF), c.A1);
                    c.A1 = mem.ReadU32((uint)((c.V1 + 248) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((c.V1 + 248) & 0xFFFFFFFF), c.A1);
                    c.At = mem.ReadU32((uint)((c.V1 + 244) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, (uint)((c.V1 + 244) & 0xFFFFFFFF), c.At);
                    path = 1;
                }
                else
                {
                    // Signs +,−,−: the +184 word is the odd one, so this is path 2. Most signs are
                    // negative, so A1 gets +244 and At gets +248.
                    c.A1 = mem.ReadU32((uint)((c.V1 + 244) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((c.V1 + 244) & 0xFFFFFFFF), c.A1);
                    c.At = mem.ReadU32((uint)((c.V1 + 248) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, (uint)((c.V1 + 248) & 0xFFFFFFFF), c.At);
                    path = 2;
                }
            }
        }
        else
        {
            {
                // The negative-T8 half repeats the branches above with every sign flipped. It
                // yields the same path numbers, with A1 and At taking the opposite words.
                uint d = (uint)((c.V1) & 0xFFFFFFFF);
                c.T8 = (uint)unchecked(c.V1 + 196);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 3, unchecked((short)196), c.T8, d);
            }
            if ((int)(c.T9) >= 0)
            {
                {
                    uint d = (uint)((c.V1) & 0xFFFFFFFF);
                    c.T9 = (uint)unchecked(c.V1 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 3, unchecked((short)112), c.T9, d);
                }
                if ((int)(c.A0) >= 0)
                {
                    // Signs −,+,+: path 2, with A1 ending as the +248 word and At as +244, the
                    // reverse of the +,−,− case.
                    c.A1 = mem.ReadU32((uint)((c.V1 + 244) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((c.V1 + 244) & 0xFFFFFFFF), c.A1);
                    c.A1 = mem.ReadU32((uint)((c.V1 + 248) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((c.V1 + 248) & 0xFFFFFFFF), c.A1);
                    c.At = mem.ReadU32((uint)((c.V1 + 244) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, (uint)((c.V1 + 244) & 0xFFFFFFFF), c.At);
                    path = 2;
                }
                else
                {
                    // Signs −,+,−: path 1 with most signs negative, so A1 gets +244 and At gets
                    // +248.
                    c.A1 = mem.ReadU32((uint)((c.V1 + 244) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((c.V1 + 244) & 0xFFFFFFFF), c.A1);
                    c.At = mem.ReadU32((uint)((c.V1 + 248) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, (uint)((c.V1 + 248) & 0xFFFFFFFF), c.At);
                    path = 1;
                }
            }
            else
            {
                {
                    uint d = (uint)((c.V1) & 0xFFFFFFFF);
                    c.T9 = (uint)unchecked(c.V1 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 3, unchecked((short)112), c.T9, d);
                }
                // This test is written as A0 < 0. Its first branch is therefore the all-negative
                // case (path 4, A1 from +244), and its else branch is signs −,−,+ (path 0).
                if ((int)(c.A0) < 0)
                {
                    c.A1 = mem.ReadU32((uint)((c.V1 + 244) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((c.V1 + 244) & 0xFFFFFFFF), c.A1);
                    path = 4;
                }
                else
                {
                    c.A1 = mem.ReadU32((uint)((c.V1 + 244) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((c.V1 + 244) & 0xFFFFFFFF), c.A1);
                    c.At = mem.ReadU32((uint)((c.V1 + 248) & 0xFFFFFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, (uint)((c.V1 + 248) & 0xFFFFFFFF), c.At);
                    path = 0;
                }
            }
        }
        // Path 4 makes one handler call and returns before the shared tail. It therefore leaves
        // the GTE screen registers and A2 as they were.
        if (path == 4)
        {
            // V0 receives the handler address stored at +308. Dispatcher.Call transfers to
            // whatever address V0 holds.
            c.V0 = mem.ReadU32((uint)((c.V1 + 308) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 308) & 0xFFFFFFFF), c.V0);
            // Only this path writes T5–T7 into the slots at +120, +148 and +176; the other paths
            // read those slots without writing them here. The saved values are what get reloaded
            // after the call.
            mem.WriteU32((uint)((c.V1 + 120) & 0xFFFFFFFF), c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, (uint)((c.V1 + 120) & 0xFFFFFFFF), c.T5);
            mem.WriteU32((uint)((c.V1 + 148) & 0xFFFFFFFF), c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, (uint)((c.V1 + 148) & 0xFFFFFFFF), c.T6);
            mem.WriteU32((uint)((c.V1 + 176) & 0xFFFFFFFF), c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(15, (uint)((c.V1 + 176) & 0xFFFFFFFF), c.T7);
            mem.WriteU32((uint)((c.V1 + 240) & 0xFFFFFFFF), c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)((c.V1 + 240) & 0xFFFFFFFF), c.A1);
            // T9 carries the +128 word into the handler. T8 still holds V1+196, A0 holds the same
            // +128 word loaded at entry, and A1 holds the selected +244/+248 word, which is also
            // stored at +240.
            c.T9 = mem.ReadU32((uint)((c.V1 + 128) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)((c.V1 + 128) & 0xFFFFFFFF), c.T9);
            // RA is set to a constant guest return address, as a jal would leave it. Execution
            // here resumes on the next line once Dispatcher.Call returns.
            c.RA = 2147747748u;
            Dispatcher.Call(c, m, c.V0);
            // RA and T5–T7 are reloaded from their slots, so the caller gets back the values
            // stored before the call, as long as those slots were not rewritten.
            c.RA = mem.ReadU32((uint)((c.V1 + 100) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((c.V1 + 100) & 0xFFFFFFFF), c.RA);
            c.T5 = mem.ReadU32((uint)((c.V1 + 120) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 120) & 0xFFFFFFFF), c.T5);
            c.T6 = mem.ReadU32((uint)((c.V1 + 148) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)((c.V1 + 148) & 0xFFFFFFFF), c.T6);
            c.T7 = mem.ReadU32((uint)((c.V1 + 176) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 176) & 0xFFFFFFFF), c.T7);
            return;
        }
        // Path 0: the vertex in slot +120 (sign word +128) is the odd one. It appears only in the
        // third handler call, after At replaces A1 at +240. The first two calls combine the other
        // original slots with the slots at +204 and +220.
        if (path == 0)
        {
            // The first two handler calls see A1 at +240; it is overwritten with At before the
            // third call.
            mem.WriteU32((uint)((c.V1 + 240) & 0xFFFFFFFF), c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)((c.V1 + 240) & 0xFFFFFFFF), c.A1);
            // func_800407B8 is called directly rather than through Dispatcher. RA is first given
            // the guest return address, and PGXP records that value as a constant.
            c.RA = 2147746864u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800407B8(c, m);
            {
                uint d = (uint)((c.V1) & 0xFFFFFFFF);
                // A0 = V1+140 for the call through V0, while T8 and T9 still hold V1+196 and
                // V1+112 from the classification step. V0 holds whatever func_800407B8 or earlier
                // code left in it.
                c.A0 = (uint)unchecked(c.V1 + 140);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)140), c.A0, d);
            }
            c.RA = 2147746872u;
            Dispatcher.Call(c, m, c.V0);
            // The next dispatched call goes to the address stored at +304, with T8 = V1+212 and T9
            // = V1+168. A0 still holds V1+140.
            c.V0 = mem.ReadU32((uint)((c.V1 + 304) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 304) & 0xFFFFFFFF), c.V0);
            {
                uint d = (uint)((c.V1) & 0xFFFFFFFF);
                c.T8 = (uint)unchecked(c.V1 + 212);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 3, unchecked((short)212), c.T8, d);
            }
            {
                uint d = (uint)((c.V1) & 0xFFFFFFFF);
                c.T9 = (uint)unchecked(c.V1 + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 3, unchecked((short)168), c.T9, d);
            }
            c.RA = 2147746888u;
            Dispatcher.Call(c, m, c.V0);
            {
                // After those calls, the pairs at +212/+216 and +196/+200 are loaded into GTE data
                // registers 2–5. These are the XY and Z inputs of the second and third RTPT
                // vertices.
                uint d = mem.ReadU32((uint)((c.V1 + 212) & 0xFFFFFFFF));
                Gte.Write(2, d);
                // PgxpCpu.Lwc2 and Swc2 run on every GTE transfer, not only while CpuTracking is
                // set.
                PgxpCpu.Lwc2(2, (uint)((c.V1 + 212) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 216) & 0xFFFFFFFF));
                Gte.Write(3, d);
                PgxpCpu.Lwc2(3, (uint)((c.V1 + 216) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 196) & 0xFFFFFFFF));
                Gte.Write(4, d);
                PgxpCpu.Lwc2(4, (uint)((c.V1 + 196) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 200) & 0xFFFFFFFF));
                Gte.Write(5, d);
                PgxpCpu.Lwc2(5, (uint)((c.V1 + 200) & 0xFFFFFFFF), d);
            }
            // A3 and V0 are reloaded before RTPT so that the S1 compare and the next call use
            // current values. They are reloaded again after every handler call below, since
            // nothing here keeps them across Dispatcher.Call.
            c.A3 = mem.ReadU32((uint)((c.V1 + 88) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)((c.V1 + 88) & 0xFFFFFFFF), c.A3);
            c.V0 = mem.ReadU32((uint)((c.V1 + 308) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 308) & 0xFFFFFFFF), c.V0);
            // RTPT projects the three input vertices. The results for the vertices in registers
            // 2–3 and 4–5 land in screen XY registers 13 and 14 and depth registers 18 and 19.
            Gte.Rtpt(12, false);
            // First call of path 0: T5 from +176, T6 from +220 and T7 from +204. These pair with
            // the screen vertices from +188/+192, the projected +212/+216 point and the projected
            // +196/+200 point.
            c.T5 = mem.ReadU32((uint)((c.V1 + 176) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 176) & 0xFFFFFFFF), c.T5);
            c.T6 = mem.ReadU32((uint)((c.V1 + 220) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)((c.V1 + 220) & 0xFFFFFFFF), c.T6);
            // When the word at +88 equals S1, only T7 is loaded. Otherwise the halfword 4 bytes
            // after each T5, T6 and T7 source slot is copied to +256, +260 and +264. Here that is
            // +176→+180, +220→+224 and +204→+208.
            if (c.A3 == c.S1)
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
            }
            else
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
                c.T8 = (uint)(short)mem.ReadU16((uint)((c.V1 + 180) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)((c.V1 + 180) & 0xFFFFFFFF), c.T8);
                c.T9 = (uint)(short)mem.ReadU16((uint)((c.V1 + 224) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)((c.V1 + 224) & 0xFFFFFFFF), c.T9);
                c.A0 = (uint)(short)mem.ReadU16((uint)((c.V1 + 208) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)((c.V1 + 208) & 0xFFFFFFFF), c.A0);
                mem.WriteU16((uint)((c.V1 + 256) & 0xFFFFFFFF), (ushort)c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(24, (uint)((c.V1 + 256) & 0xFFFFFFFF), c.T8);
                mem.WriteU16((uint)((c.V1 + 260) & 0xFFFFFFFF), (ushort)c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(25, (uint)((c.V1 + 260) & 0xFFFFFFFF), c.T9);
                mem.WriteU16((uint)((c.V1 + 264) & 0xFFFFFFFF), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)((c.V1 + 264) & 0xFFFFFFFF), c.A0);
            }
            {
                // The projected results overwrite the slots they came from: registers 13/18
                // replace +212/+216, and 14/19 replace +196/+200. Later loads from those slots
                // therefore fetch screen-space values.
                uint d = Gte.Read(13);
                mem.WriteU32((uint)((c.V1 + 212) & 0xFFFFFFFF), d);
                PgxpCpu.Swc2(13, (uint)((c.V1 + 212) & 0xFFFFFFFF), d);
            }
            {
                uint d = Gte.Read(18);
                mem.WriteU32((uint)((c.V1 + 216) & 0xFFFFFFFF), d);
                PgxpCpu.Swc2(18, (uint)((c.V1 + 216) & 0xFFFFFFFF), d);
            }
            {
                uint d = Gte.Read(14);
                mem.WriteU32((uint)((c.V1 + 196) & 0xFFFFFFFF), d);
                PgxpCpu.Swc2(14, (uint)((c.V1 + 196) & 0xFFFFFFFF), d);
            }
            {
                uint d = Gte.Read(19);
                mem.WriteU32((uint)((c.V1 + 200) & 0xFFFFFFFF), d);
                PgxpCpu.Swc2(19, (uint)((c.V1 + 200) & 0xFFFFFFFF), d);
            }
            {
                // Registers 12/17 take the stored +188/+192 pair as it is, without projection.
                // Registers 13/18 and 14/19 still hold the RTPT results for this call.
                uint d = mem.ReadU32((uint)((c.V1 + 188) & 0xFFFFFFFF));
                Gte.Write(12, d);
                PgxpCpu.Lwc2(12, (uint)((c.V1 + 188) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 192) & 0xFFFFFFFF));
                Gte.Write(17, d);
                PgxpCpu.Lwc2(17, (uint)((c.V1 + 192) & 0xFFFFFFFF), d);
            }
            // T9 receives the +184 word, the sign word of slot +176, for the first handler call.
            c.T9 = mem.ReadU32((uint)((c.V1 + 184) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)((c.V1 + 184) & 0xFFFFFFFF), c.T9);
            c.RA = 2147746988u;
            Dispatcher.Call(c, m, c.V0);
            // Second call of path 0: screen vertices from +160/+164 and +188/+192. Registers 14/19
            // are not reloaded, so they carry the projected +196/+200 point unless the previous
            // handler changed them.
            c.A3 = mem.ReadU32((uint)((c.V1 + 88) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)((c.V1 + 88) & 0xFFFFFFFF), c.A3);
            c.V0 = mem.ReadU32((uint)((c.V1 + 308) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 308) & 0xFFFFFFFF), c.V0);
            {
                uint d = mem.ReadU32((uint)((c.V1 + 160) & 0xFFFFFFFF));
                Gte.Write(12, d);
                PgxpCpu.Lwc2(12, (uint)((c.V1 + 160) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 164) & 0xFFFFFFFF));
                Gte.Write(17, d);
                PgxpCpu.Lwc2(17, (uint)((c.V1 + 164) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 188) & 0xFFFFFFFF));
                Gte.Write(13, d);
                PgxpCpu.Lwc2(13, (uint)((c.V1 + 188) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 192) & 0xFFFFFFFF));
                Gte.Write(18, d);
                PgxpCpu.Lwc2(18, (uint)((c.V1 + 192) & 0xFFFFFFFF), d);
            }
            // T5 and T6 come from +148 and +176 to match the two screen vertices just loaded. T7
            // again comes from +204.
            c.T5 = mem.ReadU32((uint)((c.V1 + 148) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 148) & 0xFFFFFFFF), c.T5);
            c.T6 = mem.ReadU32((uint)((c.V1 + 176) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)((c.V1 + 176) & 0xFFFFFFFF), c.T6);
            // Only +256 and +260 are rewritten here. +264 is not written again; T7 still comes
            // from +204, whose halfword the first copy stored there when that copy ran.
            if (c.A3 == c.S1)
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
            }
            else
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
                c.T8 = (uint)(short)mem.ReadU16((uint)((c.V1 + 152) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)((c.V1 + 152) & 0xFFFFFFFF), c.T8);
                c.T9 = (uint)(short)mem.ReadU16((uint)((c.V1 + 180) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)((c.V1 + 180) & 0xFFFFFFFF), c.T9);
                mem.WriteU16((uint)((c.V1 + 256) & 0xFFFFFFFF), (ushort)c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(24, (uint)((c.V1 + 256) & 0xFFFFFFFF), c.T8);
                mem.WriteU16((uint)((c.V1 + 260) & 0xFFFFFFFF), (ushort)c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(25, (uint)((c.V1 + 260) & 0xFFFFFFFF), c.T9);
            }
            // T9 receives the +156 word, the sign word of slot +148.
            c.T9 = mem.ReadU32((uint)((c.V1 + 156) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)((c.V1 + 156) & 0xFFFFFFFF), c.T9);
            c.RA = 2147747052u;
            Dispatcher.Call(c, m, c.V0);
            // At replaces A1 at +240 before the one call that includes the odd slot +120.
            mem.WriteU32((uint)((c.V1 + 240) & 0xFFFFFFFF), c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, (uint)((c.V1 + 240) & 0xFFFFFFFF), c.At);
            c.A3 = mem.ReadU32((uint)((c.V1 + 88) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)((c.V1 + 88) & 0xFFFFFFFF), c.A3);
            c.V0 = mem.ReadU32((uint)((c.V1 + 308) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 308) & 0xFFFFFFFF), c.V0);
            {
                // Third call of path 0: screen vertices from +212/+216 (now projected) and
                // +132/+136. Registers 14/19 are still not reloaded.
                uint d = mem.ReadU32((uint)((c.V1 + 212) & 0xFFFFFFFF));
                Gte.Write(12, d);
                PgxpCpu.Lwc2(12, (uint)((c.V1 + 212) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 216) & 0xFFFFFFFF));
                Gte.Write(17, d);
                PgxpCpu.Lwc2(17, (uint)((c.V1 + 216) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 132) & 0xFFFFFFFF));
                Gte.Write(13, d);
                PgxpCpu.Lwc2(13, (uint)((c.V1 + 132) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 136) & 0xFFFFFFFF));
                Gte.Write(18, d);
                PgxpCpu.Lwc2(18, (uint)((c.V1 + 136) & 0xFFFFFFFF), d);
            }
            // T5 from +220 and T6 from +120 match those screen vertices. Their halfwords at +224
            // and +124 are the ones copied when A3 differs from S1.
            c.T5 = mem.ReadU32((uint)((c.V1 + 220) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 220) & 0xFFFFFFFF), c.T5);
            c.T6 = mem.ReadU32((uint)((c.V1 + 120) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)((c.V1 + 120) & 0xFFFFFFFF), c.T6);
            if (c.A3 == c.S1)
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
            }
            else
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
                c.T8 = (uint)(short)mem.ReadU16((uint)((c.V1 + 224) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)((c.V1 + 224) & 0xFFFFFFFF), c.T8);
                c.T9 = (uint)(short)mem.ReadU16((uint)((c.V1 + 124) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)((c.V1 + 124) & 0xFFFFFFFF), c.T9);
                mem.WriteU16((uint)((c.V1 + 256) & 0xFFFFFFFF), (ushort)c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(24, (uint)((c.V1 + 256) & 0xFFFFFFFF), c.T8);
                mem.WriteU16((uint)((c.V1 + 260) & 0xFFFFFFFF), (ushort)c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(25, (uint)((c.V1 + 260) & 0xFFFFFFFF), c.T9);
            }
            // T9 receives the +128 word, the sign word of the odd vertex.
            c.T9 = mem.ReadU32((uint)((c.V1 + 128) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)((c.V1 + 128) & 0xFFFFFFFF), c.T9);
            c.RA = 2147747120u;
            Dispatcher.Call(c, m, c.V0);
            // Only T5 is reloaded here. The shared tail reloads T6, T7 and the screen registers,
            // so paths 0–2 end with the same register layout.
            c.T5 = mem.ReadU32((uint)((c.V1 + 120) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 120) & 0xFFFFFFFF), c.T5);
        }
        else if (path == 1)
        {
            // Path 1: the vertex in slot +148 (sign word +156) is the odd one. It appears only in
            // the third call, after At is stored at +240. The setup calls use the same A0 and T8
            // values as path 0.
            mem.WriteU32((uint)((c.V1 + 240) & 0xFFFFFFFF), c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)((c.V1 + 240) & 0xFFFFFFFF), c.A1);
            c.RA = 2147747136u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800407B8(c, m);
            {
                uint d = (uint)((c.V1) & 0xFFFFFFFF);
                c.A0 = (uint)unchecked(c.V1 + 140);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)140), c.A0, d);
            }
            c.RA = 2147747144u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = mem.ReadU32((uint)((c.V1 + 304) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 304) & 0xFFFFFFFF), c.V0);
            {
                uint d = (uint)((c.V1) & 0xFFFFFFFF);
                c.T8 = (uint)unchecked(c.V1 + 212);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 3, unchecked((short)212), c.T8, d);
            }
            {
                uint d = (uint)((c.V1) & 0xFFFFFFFF);
                // Path 1 passes V1+168 in T9, as path 0 does; the handler at 304 takes its
                // pointers in T8 and T9.
                c.T9 = (uint)unchecked(c.V1 + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 3, unchecked((short)168), c.T9, d);
            }
            c.RA = 2147747160u;
            Dispatcher.Call(c, m, c.V0);
            {
                // The GTE inputs and RTPT match path 0: the +212/+216 and +196/+200 pairs are
                // projected and written back to the same slots.
                uint d = mem.ReadU32((uint)((c.V1 + 212) & 0xFFFFFFFF));
                Gte.Write(2, d);
                PgxpCpu.Lwc2(2, (uint)((c.V1 + 212) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 216) & 0xFFFFFFFF));
                Gte.Write(3, d);
                PgxpCpu.Lwc2(3, (uint)((c.V1 + 216) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 196) & 0xFFFFFFFF));
                Gte.Write(4, d);
                PgxpCpu.Lwc2(4, (uint)((c.V1 + 196) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 200) & 0xFFFFFFFF));
                Gte.Write(5, d);
                PgxpCpu.Lwc2(5, (uint)((c.V1 + 200) & 0xFFFFFFFF), d);
            }
            c.A3 = mem.ReadU32((uint)((c.V1 + 88) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)((c.V1 + 88) & 0xFFFFFFFF), c.A3);
            c.V0 = mem.ReadU32((uint)((c.V1 + 308) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 308) & 0xFFFFFFFF), c.V0);
            Gte.Rtpt(12, false);
            // First call of path 1: T5 from +176, T6 from +120 and T7 from +204. When A3 differs
            // from S1, the halfwords at +180, +124 and +208 are copied.
            c.T5 = mem.ReadU32((uint)((c.V1 + 176) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 176) & 0xFFFFFFFF), c.T5);
            c.T6 = mem.ReadU32((uint)((c.V1 + 120) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)((c.V1 + 120) & 0xFFFFFFFF), c.T6);
            if (c.A3 == c.S1)
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
            }
            else
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
                c.T8 = (uint)(short)mem.ReadU16((uint)((c.V1 + 180) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)((c.V1 + 180) & 0xFFFFFFFF), c.T8);
                c.T9 = (uint)(short)mem.ReadU16((uint)((c.V1 + 124) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)((c.V1 + 124) & 0xFFFFFFFF), c.T9);
                c.A0 = (uint)(short)mem.ReadU16((uint)((c.V1 + 208) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)((c.V1 + 208) & 0xFFFFFFFF), c.A0);
                mem.WriteU16((uint)((c.V1 + 256) & 0xFFFFFFFF), (ushort)c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(24, (uint)((c.V1 + 256) & 0xFFFFFFFF), c.T8);
                mem.WriteU16((uint)((c.V1 + 260) & 0xFFFFFFFF), (ushort)c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(25, (uint)((c.V1 + 260) & 0xFFFFFFFF), c.T9);
                mem.WriteU16((uint)((c.V1 + 264) & 0xFFFFFFFF), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)((c.V1 + 264) & 0xFFFFFFFF), c.A0);
            }
            {
                uint d = Gte.Read(13);
                mem.WriteU32((uint)((c.V1 + 212) & 0xFFFFFFFF), d);
                PgxpCpu.Swc2(13, (uint)((c.V1 + 212) & 0xFFFFFFFF), d);
            }
            {
                uint d = Gte.Read(18);
                mem.WriteU32((uint)((c.V1 + 216) & 0xFFFFFFFF), d);
                PgxpCpu.Swc2(18, (uint)((c.V1 + 216) & 0xFFFFFFFF), d);
            }
            {
                uint d = Gte.Read(14);
                mem.WriteU32((uint)((c.V1 + 196) & 0xFFFFFFFF), d);
                PgxpCpu.Swc2(14, (uint)((c.V1 + 196) & 0xFFFFFFFF), d);
            }
            {
                uint d = Gte.Read(19);
                mem.WriteU32((uint)((c.V1 + 200) & 0xFFFFFFFF), d);
                PgxpCpu.Swc2(19, (uint)((c.V1 + 200) & 0xFFFFFFFF), d);
            }
            {
                // Registers 12/17 get the +188/+192 pair. Registers 13/18 are then overwritten
                // with +132/+136, so this call's second screen vertex is slot +120's stored pair,
                // not the RTPT result just saved to +212/+216.
                uint d = mem.ReadU32((uint)((c.V1 + 188) & 0xFFFFFFFF));
                Gte.Write(12, d);
                PgxpCpu.Lwc2(12, (uint)((c.V1 + 188) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 192) & 0xFFFFFFFF));
                Gte.Write(17, d);
                PgxpCpu.Lwc2(17, (uint)((c.V1 + 192) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 132) & 0xFFFFFFFF));
                Gte.Write(13, d);
                PgxpCpu.Lwc2(13, (uint)((c.V1 + 132) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 136) & 0xFFFFFFFF));
                Gte.Write(18, d);
                PgxpCpu.Lwc2(18, (uint)((c.V1 + 136) & 0xFFFFFFFF), d);
            }
            // T9 receives the +128 word for this call. Registers 14/19 still hold the projected
            // +196/+200 point.
            c.T9 = mem.ReadU32((uint)((c.V1 + 128) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)((c.V1 + 128) & 0xFFFFFFFF), c.T9);
            c.RA = 2147747268u;
            Dispatcher.Call(c, m, c.V0);
            c.A3 = mem.ReadU32((uint)((c.V1 + 88) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)((c.V1 + 88) & 0xFFFFFFFF), c.A3);
            c.V0 = mem.ReadU32((uint)((c.V1 + 308) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 308) & 0xFFFFFFFF), c.V0);
            {
                // Second call of path 1: screen vertices from +212/+216 and +188/+192, with T5
                // from +220 and T6 from +176.
                uint d = mem.ReadU32((uint)((c.V1 + 212) & 0xFFFFFFFF));
                Gte.Write(12, d);
                PgxpCpu.Lwc2(12, (uint)((c.V1 + 212) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 216) & 0xFFFFFFFF));
                Gte.Write(17, d);
                PgxpCpu.Lwc2(17, (uint)((c.V1 + 216) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 188) & 0xFFFFFFFF));
                Gte.Write(13, d);
                PgxpCpu.Lwc2(13, (uint)((c.V1 + 188) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 192) & 0xFFFFFFFF));
                Gte.Write(18, d);
                PgxpCpu.Lwc2(18, (uint)((c.V1 + 192) & 0xFFFFFFFF), d);
            }
            c.T5 = mem.ReadU32((uint)((c.V1 + 220) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 220) & 0xFFFFFFFF), c.T5);
            c.T6 = mem.ReadU32((uint)((c.V1 + 176) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)((c.V1 + 176) & 0xFFFFFFFF), c.T6);
            if (c.A3 == c.S1)
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
            }
            else
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
                c.T8 = (uint)(short)mem.ReadU16((uint)((c.V1 + 224) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)((c.V1 + 224) & 0xFFFFFFFF), c.T8);
                c.T9 = (uint)(short)mem.ReadU16((uint)((c.V1 + 180) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)((c.V1 + 180) & 0xFFFFFFFF), c.T9);
                mem.WriteU16((uint)((c.V1 + 256) & 0xFFFFFFFF), (ushort)c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(24, (uint)((c.V1 + 256) & 0xFFFFFFFF), c.T8);
                mem.WriteU16((uint)((c.V1 + 260) & 0xFFFFFFFF), (ushort)c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(25, (uint)((c.V1 + 260) & 0xFFFFFFFF), c.T9);
            }
            // T9 receives the +184 word, the sign word of slot +176.
            c.T9 = mem.ReadU32((uint)((c.V1 + 184) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)((c.V1 + 184) & 0xFFFFFFFF), c.T9);
            c.RA = 2147747332u;
            Dispatcher.Call(c, m, c.V0);
            // At replaces A1 at +240 before the call that includes the odd slot +148.
            mem.WriteU32((uint)((c.V1 + 240) & 0xFFFFFFFF), c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, (uint)((c.V1 + 240) & 0xFFFFFFFF), c.At);
            c.A3 = mem.ReadU32((uint)((c.V1 + 88) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)((c.V1 + 88) & 0xFFFFFFFF), c.A3);
            c.V0 = mem.ReadU32((uint)((c.V1 + 308) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 308) & 0xFFFFFFFF), c.V0);
            {
                // Third call of path 1: screen vertices from +160/+164 and +212/+216, with T5 from
                // +148 and T6 from +220.
                uint d = mem.ReadU32((uint)((c.V1 + 160) & 0xFFFFFFFF));
                Gte.Write(12, d);
                PgxpCpu.Lwc2(12, (uint)((c.V1 + 160) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 164) & 0xFFFFFFFF));
                Gte.Write(17, d);
                PgxpCpu.Lwc2(17, (uint)((c.V1 + 164) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 212) & 0xFFFFFFFF));
                Gte.Write(13, d);
                PgxpCpu.Lwc2(13, (uint)((c.V1 + 212) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 216) & 0xFFFFFFFF));
                Gte.Write(18, d);
                PgxpCpu.Lwc2(18, (uint)((c.V1 + 216) & 0xFFFFFFFF), d);
            }
            c.T5 = mem.ReadU32((uint)((c.V1 + 148) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 148) & 0xFFFFFFFF), c.T5);
            c.T6 = mem.ReadU32((uint)((c.V1 + 220) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)((c.V1 + 220) & 0xFFFFFFFF), c.T6);
            if (c.A3 == c.S1)
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
            }
            else
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
                c.T8 = (uint)(short)mem.ReadU16((uint)((c.V1 + 152) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)((c.V1 + 152) & 0xFFFFFFFF), c.T8);
                c.T9 = (uint)(short)mem.ReadU16((uint)((c.V1 + 224) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)((c.V1 + 224) & 0xFFFFFFFF), c.T9);
                mem.WriteU16((uint)((c.V1 + 256) & 0xFFFFFFFF), (ushort)c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(24, (uint)((c.V1 + 256) & 0xFFFFFFFF), c.T8);
                mem.WriteU16((uint)((c.V1 + 260) & 0xFFFFFFFF), (ushort)c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(25, (uint)((c.V1 + 260) & 0xFFFFFFFF), c.T9);
            }
            // T9 receives the +156 word, the sign word of the odd slot.
            c.T9 = mem.ReadU32((uint)((c.V1 + 156) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)((c.V1 + 156) & 0xFFFFFFFF), c.T9);
            c.RA = 2147747400u;
            Dispatcher.Call(c, m, c.V0);
            // T5 is reloaded from +120 before the shared tail.
            c.T5 = mem.ReadU32((uint)((c.V1 + 120) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 120) & 0xFFFFFFFF), c.T5);
        }
        else
        {
            // Path 2: the vertex in slot +176 (sign word +184) is the odd one. It appears only in
            // the third call, after At is stored at +240.
            mem.WriteU32((uint)((c.V1 + 240) & 0xFFFFFFFF), c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)((c.V1 + 240) & 0xFFFFFFFF), c.A1);
            c.RA = 2147747416u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800407B8(c, m);
            {
                uint d = (uint)((c.V1) & 0xFFFFFFFF);
                // Unlike paths 0 and 1, this path passes A0 = V1+168 to the first dispatched call
                // and T9 = V1+140 to the +304 routine. T8 is still set to V1+212.
                c.A0 = (uint)unchecked(c.V1 + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)168), c.A0, d);
            }
            c.RA = 2147747424u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = mem.ReadU32((uint)((c.V1 + 304) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 304) & 0xFFFFFFFF), c.V0);
            {
                uint d = (uint)((c.V1) & 0xFFFFFFFF);
                c.T8 = (uint)unchecked(c.V1 + 212);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 3, unchecked((short)212), c.T8, d);
            }
            {
                uint d = (uint)((c.V1) & 0xFFFFFFFF);
                c.T9 = (uint)unchecked(c.V1 + 140);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 3, unchecked((short)140), c.T9, d);
            }
            c.RA = 2147747440u;
            Dispatcher.Call(c, m, c.V0);
            {
                uint d = mem.ReadU32((uint)((c.V1 + 212) & 0xFFFFFFFF));
                Gte.Write(2, d);
                PgxpCpu.Lwc2(2, (uint)((c.V1 + 212) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 216) & 0xFFFFFFFF));
                Gte.Write(3, d);
                PgxpCpu.Lwc2(3, (uint)((c.V1 + 216) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 196) & 0xFFFFFFFF));
                Gte.Write(4, d);
                PgxpCpu.Lwc2(4, (uint)((c.V1 + 196) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 200) & 0xFFFFFFFF));
                Gte.Write(5, d);
                PgxpCpu.Lwc2(5, (uint)((c.V1 + 200) & 0xFFFFFFFF), d);
            }
            c.A3 = mem.ReadU32((uint)((c.V1 + 88) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)((c.V1 + 88) & 0xFFFFFFFF), c.A3);
            c.V0 = mem.ReadU32((uint)((c.V1 + 308) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 308) & 0xFFFFFFFF), c.V0);
            Gte.Rtpt(12, false);
            // First call of path 2: T5 from +148, T6 from +220 and T7 from +204. When A3 differs
            // from S1, the halfwords at +152, +224 and +208 are copied.
            c.T5 = mem.ReadU32((uint)((c.V1 + 148) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 148) & 0xFFFFFFFF), c.T5);
            c.T6 = mem.ReadU32((uint)((c.V1 + 220) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)((c.V1 + 220) & 0xFFFFFFFF), c.T6);
            if (c.A3 == c.S1)
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
            }
            else
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
                c.T8 = (uint)(short)mem.ReadU16((uint)((c.V1 + 152) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)((c.V1 + 152) & 0xFFFFFFFF), c.T8);
                c.T9 = (uint)(short)mem.ReadU16((uint)((c.V1 + 224) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)((c.V1 + 224) & 0xFFFFFFFF), c.T9);
                c.A0 = (uint)(short)mem.ReadU16((uint)((c.V1 + 208) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)((c.V1 + 208) & 0xFFFFFFFF), c.A0);
                mem.WriteU16((uint)((c.V1 + 256) & 0xFFFFFFFF), (ushort)c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(24, (uint)((c.V1 + 256) & 0xFFFFFFFF), c.T8);
                mem.WriteU16((uint)((c.V1 + 260) & 0xFFFFFFFF), (ushort)c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(25, (uint)((c.V1 + 260) & 0xFFFFFFFF), c.T9);
                mem.WriteU16((uint)((c.V1 + 264) & 0xFFFFFFFF), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)((c.V1 + 264) & 0xFFFFFFFF), c.A0);
            }
            {
                uint d = Gte.Read(13);
                mem.WriteU32((uint)((c.V1 + 212) & 0xFFFFFFFF), d);
                PgxpCpu.Swc2(13, (uint)((c.V1 + 212) & 0xFFFFFFFF), d);
            }
            {
                uint d = Gte.Read(18);
                mem.WriteU32((uint)((c.V1 + 216) & 0xFFFFFFFF), d);
                PgxpCpu.Swc2(18, (uint)((c.V1 + 216) & 0xFFFFFFFF), d);
            }
            {
                uint d = Gte.Read(14);
                mem.WriteU32((uint)((c.V1 + 196) & 0xFFFFFFFF), d);
                PgxpCpu.Swc2(14, (uint)((c.V1 + 196) & 0xFFFFFFFF), d);
            }
            {
                uint d = Gte.Read(19);
                mem.WriteU32((uint)((c.V1 + 200) & 0xFFFFFFFF), d);
                PgxpCpu.Swc2(19, (uint)((c.V1 + 200) & 0xFFFFFFFF), d);
            }
            {
                // Only registers 12/17 are loaded, from +160/+164. Registers 13/18 and 14/19 keep
                // the RTPT results, so this call gets slot +148's pair plus both projected points.
                uint d = mem.ReadU32((uint)((c.V1 + 160) & 0xFFFFFFFF));
                Gte.Write(12, d);
                PgxpCpu.Lwc2(12, (uint)((c.V1 + 160) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 164) & 0xFFFFFFFF));
                Gte.Write(17, d);
                PgxpCpu.Lwc2(17, (uint)((c.V1 + 164) & 0xFFFFFFFF), d);
            }
            // T9 receives the +156 word.
            c.T9 = mem.ReadU32((uint)((c.V1 + 156) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)((c.V1 + 156) & 0xFFFFFFFF), c.T9);
            c.RA = 2147747540u;
            Dispatcher.Call(c, m, c.V0);
            c.A3 = mem.ReadU32((uint)((c.V1 + 88) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)((c.V1 + 88) & 0xFFFFFFFF), c.A3);
            c.V0 = mem.ReadU32((uint)((c.V1 + 308) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 308) & 0xFFFFFFFF), c.V0);
            {
                // Second call of path 2: screen vertices from +132/+136 and +160/+164, with T5
                // from +120 and T6 from +148. Neither of these is the odd slot +176.
                uint d = mem.ReadU32((uint)((c.V1 + 132) & 0xFFFFFFFF));
                Gte.Write(12, d);
                PgxpCpu.Lwc2(12, (uint)((c.V1 + 132) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 136) & 0xFFFFFFFF));
                Gte.Write(17, d);
                PgxpCpu.Lwc2(17, (uint)((c.V1 + 136) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 160) & 0xFFFFFFFF));
                Gte.Write(13, d);
                PgxpCpu.Lwc2(13, (uint)((c.V1 + 160) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 164) & 0xFFFFFFFF));
                Gte.Write(18, d);
                PgxpCpu.Lwc2(18, (uint)((c.V1 + 164) & 0xFFFFFFFF), d);
            }
            c.T5 = mem.ReadU32((uint)((c.V1 + 120) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 120) & 0xFFFFFFFF), c.T5);
            c.T6 = mem.ReadU32((uint)((c.V1 + 148) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)((c.V1 + 148) & 0xFFFFFFFF), c.T6);
            if (c.A3 == c.S1)
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
            }
            else
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
                c.T8 = (uint)(short)mem.ReadU16((uint)((c.V1 + 124) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)((c.V1 + 124) & 0xFFFFFFFF), c.T8);
                c.T9 = (uint)(short)mem.ReadU16((uint)((c.V1 + 152) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)((c.V1 + 152) & 0xFFFFFFFF), c.T9);
                mem.WriteU16((uint)((c.V1 + 256) & 0xFFFFFFFF), (ushort)c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(24, (uint)((c.V1 + 256) & 0xFFFFFFFF), c.T8);
                mem.WriteU16((uint)((c.V1 + 260) & 0xFFFFFFFF), (ushort)c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(25, (uint)((c.V1 + 260) & 0xFFFFFFFF), c.T9);
            }
            // T9 receives the +128 word for this call.
            c.T9 = mem.ReadU32((uint)((c.V1 + 128) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)((c.V1 + 128) & 0xFFFFFFFF), c.T9);
            c.RA = 2147747604u;
            Dispatcher.Call(c, m, c.V0);
            // At replaces A1 at +240 before the call that includes the odd slot +176.
            mem.WriteU32((uint)((c.V1 + 240) & 0xFFFFFFFF), c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, (uint)((c.V1 + 240) & 0xFFFFFFFF), c.At);
            c.A3 = mem.ReadU32((uint)((c.V1 + 88) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)((c.V1 + 88) & 0xFFFFFFFF), c.A3);
            c.V0 = mem.ReadU32((uint)((c.V1 + 308) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((c.V1 + 308) & 0xFFFFFFFF), c.V0);
            {
                // Third call of path 2: screen vertices from +212/+216 and +188/+192, with T5 from
                // +220 and T6 from +176.
                uint d = mem.ReadU32((uint)((c.V1 + 212) & 0xFFFFFFFF));
                Gte.Write(12, d);
                PgxpCpu.Lwc2(12, (uint)((c.V1 + 212) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 216) & 0xFFFFFFFF));
                Gte.Write(17, d);
                PgxpCpu.Lwc2(17, (uint)((c.V1 + 216) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 188) & 0xFFFFFFFF));
                Gte.Write(13, d);
                PgxpCpu.Lwc2(13, (uint)((c.V1 + 188) & 0xFFFFFFFF), d);
            }
            {
                uint d = mem.ReadU32((uint)((c.V1 + 192) & 0xFFFFFFFF));
                Gte.Write(18, d);
                PgxpCpu.Lwc2(18, (uint)((c.V1 + 192) & 0xFFFFFFFF), d);
            }
            c.T5 = mem.ReadU32((uint)((c.V1 + 220) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 220) & 0xFFFFFFFF), c.T5);
            c.T6 = mem.ReadU32((uint)((c.V1 + 176) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)((c.V1 + 176) & 0xFFFFFFFF), c.T6);
            if (c.A3 == c.S1)
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
            }
            else
            {
                c.T7 = mem.ReadU32((uint)((c.V1 + 204) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 204) & 0xFFFFFFFF), c.T7);
                c.T8 = (uint)(short)mem.ReadU16((uint)((c.V1 + 224) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(24, (uint)((c.V1 + 224) & 0xFFFFFFFF), c.T8);
                c.T9 = (uint)(short)mem.ReadU16((uint)((c.V1 + 180) & 0xFFFFFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(25, (uint)((c.V1 + 180) & 0xFFFFFFFF), c.T9);
                mem.WriteU16((uint)((c.V1 + 256) & 0xFFFFFFFF), (ushort)c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(24, (uint)((c.V1 + 256) & 0xFFFFFFFF), c.T8);
                mem.WriteU16((uint)((c.V1 + 260) & 0xFFFFFFFF), (ushort)c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(25, (uint)((c.V1 + 260) & 0xFFFFFFFF), c.T9);
            }
            // T9 receives the +184 word, the sign word of the odd slot.
            c.T9 = mem.ReadU32((uint)((c.V1 + 184) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, (uint)((c.V1 + 184) & 0xFFFFFFFF), c.T9);
            c.RA = 2147747672u;
            Dispatcher.Call(c, m, c.V0);
            // T5 is reloaded from +120 before the shared tail.
            c.T5 = mem.ReadU32((uint)((c.V1 + 120) & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)((c.V1 + 120) & 0xFFFFFFFF), c.T5);
        }
        {
            // Shared tail for paths 0–2: registers 12–14 and 17–19 are reloaded from the
            // +132/+136, +160/+164 and +188/+192 pairs. This is the same order as the T5–T7 slots
            // +120, +148 and +176.
            uint d = mem.ReadU32((uint)((c.V1 + 132) & 0xFFFFFFFF));
            Gte.Write(12, d);
            PgxpCpu.Lwc2(12, (uint)((c.V1 + 132) & 0xFFFFFFFF), d);
        }
        {
            uint d = mem.ReadU32((uint)((c.V1 + 136) & 0xFFFFFFFF));
            Gte.Write(17, d);
            PgxpCpu.Lwc2(17, (uint)((c.V1 + 136) & 0xFFFFFFFF), d);
        }
        {
            uint d = mem.ReadU32((uint)((c.V1 + 160) & 0xFFFFFFFF));
            Gte.Write(13, d);
            PgxpCpu.Lwc2(13, (uint)((c.V1 + 160) & 0xFFFFFFFF), d);
        }
        {
            uint d = mem.ReadU32((uint)((c.V1 + 164) & 0xFFFFFFFF));
            Gte.Write(18, d);
            PgxpCpu.Lwc2(18, (uint)((c.V1 + 164) & 0xFFFFFFFF), d);
        }
        {
            uint d = mem.ReadU32((uint)((c.V1 + 188) & 0xFFFFFFFF));
            Gte.Write(14, d);
            PgxpCpu.Lwc2(14, (uint)((c.V1 + 188) & 0xFFFFFFFF), d);
        }
        {
            uint d = mem.ReadU32((uint)((c.V1 + 192) & 0xFFFFFFFF));
            Gte.Write(19, d);
            PgxpCpu.Lwc2(19, (uint)((c.V1 + 192) & 0xFFFFFFFF), d);
        }
        // A2 receives the word at +88, the value compared with S1 above, and RA gets the return
        // address parked at entry. T6 and T7 are then reloaded and the method returns with these
        // registers set.
        c.A2 = mem.ReadU32((uint)((c.V1 + 88) & 0xFFFFFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)((c.V1 + 88) & 0xFFFFFFFF), c.A2);
        c.RA = mem.ReadU32((uint)((c.V1 + 100) & 0xFFFFFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((c.V1 + 100) & 0xFFFFFFFF), c.RA);
        c.T6 = mem.ReadU32((uint)((c.V1 + 148) & 0xFFFFFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)((c.V1 + 148) & 0xFFFFFFFF), c.T6);
        c.T7 = mem.ReadU32((uint)((c.V1 + 176) & 0xFFFFFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, (uint)((c.V1 + 176) & 0xFFFFFFFF), c.T7);
    }
}
