/*
 * Prepares the data block whose address is held at base+18508, where base is the constant
 * 2147942400 used throughout. First it resets globals and fills position and colour slots,
 * choosing values by comparing control words against constants such as 64, 40, 42, 12 and 5. It
 * then walks the block section by section with S0 as the cursor, turns stored offsets into
 * absolute addresses, and records each section's count and table pointer in globals. Next it scans
 * the 88-byte records of one section twice: the first pass builds a bitmask in S2, and the second
 * uses that mask to pick which records get func_8004F774. It ends by copying and clearing small
 * tables and making the closing calls. All state moves through the CpuContext registers and
 * PSMemory, and when PGXP tracking is on each register operation is mirrored to PgxpCpu.
 */
using RecompOne;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// The incoming A0 is the only argument the body reads; its zero or nonzero value decides
    /// whether five section counters are cleared and whether the indirect call near the end is
    /// made. Two calls can end the method early through the RA checks that follow them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013248(CpuContext c, IMemory m)
    {
        // Every load and store below goes through this cast, so the IMemory passed in must really
        // be a PSMemory or the cast throws InvalidCastException before anything is written.
        PSMemory psm = (PSMemory)m;
        uint old, lhs, rhs, shift;
        // Opens a 128-byte frame: RA and S0 to S5 are saved at SP+96 to SP+120, and the record
        // loop uses SP+16 onward as scratch for func_80016CFC and func_8004A7E4.
        old = c.SP; c.SP = c.SP - 128; if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-128)), c.SP, old);
        psm.WriteU32(c.SP + 116, c.S5); if(Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 116), c.S5);
        // The argument is moved to S5 because A0 is reused as an argument register for every call,
        // and A0 is cleared so that func_80053D34 receives zero.
        c.S5 = c.A0; if(Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        c.A0 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        psm.WriteU32(c.SP + 120, c.RA); if(Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 120), c.RA);
        psm.WriteU32(c.SP + 112, c.S4); if(Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 112), c.S4);
        psm.WriteU32(c.SP + 108, c.S3); if(Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 108), c.S3);
        psm.WriteU32(c.SP + 104, c.S2); if(Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 104), c.S2);
        psm.WriteU32(c.SP + 100, c.S1); if(Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 100), c.S1);
        psm.WriteU32(c.SP + 96, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 96), c.S0);
        // RA is loaded with a fixed return value before each call; after func_80047E1C and the
        // fixed-address dispatch, the method compares RA with that value and returns at once if it
        // changed.
        c.RA = 2147562100; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80053D34(c, m);
        c.RA = 2147562108; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80055E88(c, m);
        // S0 becomes the cursor into the data block; it is advanced field by field through the
        // sections below, and S2 keeps the block's start for the offset relocation pass. Globals
        // are reached as base plus a signed offset, and the comments name them that way.
        c.S0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.S0 = psm.ReadU32(c.S0 + 18508); if(Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.S0 + 18508), c.S0);
        // The word at base-1676 is tested several times: equality with 64 here and again later, 40
        // or 42 for the flag at base-1748, the range 40..59, and its remainder by 10.
        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 - 1676); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 1676), c.V1);
        c.V0 = 64; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // These four globals (base-1824, -2240, -2004, -2412) are cleared on every call, before
        // any branch depends on the word at base-1676.
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 1824, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 1824), 0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2240, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 2240), 0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2004, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 2004), 0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2412, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 2412), 0);
        // Both arms copy the block start into S2; only when the word at base-1676 equals 64 is
        // base-1976 also cleared.
        if(c.V1 != c.V0)
        {
            c.S2 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
        }
        else
        {
            c.S2 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At - 1976, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 1976), 0);
        }
        // The global at base-2392 is cleared in every case, after the branch on 64.
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2392, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 2392), 0);
        // setFlag is true when the word at base-1676 is 40 or 42; for example 42 fails the first
        // test, then passes the second, so base-1748 gets 1, while 41 leaves it at 0.
        c.V0 = 40; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        bool setFlag = c.V1 == c.V0;
        c.V0 = 42; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if(!setFlag) setFlag = c.V1 == c.V0;
        if(setFlag)
        {
            c.V0 = 1; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At - 1748, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 1748), c.V0);
        }
        else
        {
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At - 1748, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 1748), 0);
        }
        // func_800508B0 receives the address base+13792 in A0; nothing it returns is read.
        c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        old = c.A0; c.A0 = c.A0 + 13792; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)13792), c.A0, old);
        c.RA = 2147562248; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800508B0(c, m);
        // When the word at base-2400 is zero, base+20004 is copied into base-2012. A later step
        // copies base-2012 back into base+20004, so in this case that later copy writes back the
        // same value, and otherwise it restores base+20004 from the older base-2012.
        c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 2400); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 2400), c.V0);
        if(c.V0 == 0)
        {
            c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psm.ReadU32(c.V0 + 20004); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 20004), c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At - 2012, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 2012), c.V0);
        }
        // A1 keeps the address base+15088 after the load, so adding 80 later yields base+15168
        // without reloading the base.
        c.A1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        old = c.A1; c.A1 = c.A1 + 15088; if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)15088), c.A1, old);
        c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
        // A nonzero word at base+15088 chooses the first of three ways to fill the words at
        // base+15168 onward and the byte at base+19662.
        if(c.V0 != 0)
        {
            // func_80016CFC gets A0 = base+19648 and A1 = base+15088+80 = base+15168; the word at
            // base+15180 is read only after the call returns.
            c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            old = c.A0; c.A0 = c.A0 + 19648; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)19648), c.A0, old);
            old = c.A1; c.A1 = c.A1 + 80; if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)80), c.A1, old);
            c.RA = 2147562324; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016CFC(c, m);
            c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psm.ReadU32(c.V0 + 15180); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 15180), c.V0);
            // The shift is arithmetic, so the sign is kept: 800 becomes 50 and -32 becomes -2.
            // Only the low byte of the result is stored at base+19662.
            old = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, old);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU8(c.At + 19662, (byte)c.V0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.At + 19662), c.V0);
        }
        else
        {
            // Reached when base+15088 is zero; the header copy below runs only if the word at
            // base-1852 is also zero, and otherwise nothing in this branch is written.
            c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psm.ReadU32(c.V0 - 1852); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 1852), c.V0);
            if(c.V0 == 0)
            {
                // Copies the first three header words at S0, S0+4 and S0+8 into base+15168, +15172
                // and +15176. The byte at S0+14 is zero-extended into the word at base+15180, and
                // S0 is not advanced here.
                c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
                c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = psm.ReadU32(c.V1 - 2336); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 2336), c.V1);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 15168, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 15168), c.V0);
                c.V0 = psm.ReadU32(c.S0 + 4); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 4), c.V0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 15172, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 15172), c.V0);
                c.V0 = psm.ReadU32(c.S0 + 8); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 8), c.V0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 15176, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 15176), c.V0);
                c.V0 = psm.ReadU8(c.S0 + 14); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 15180, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 15180), c.V0);
                // A nonzero word at base-2336 ends this path with nothing else written; V0 is
                // loaded with 12 in both arms so the later comparison has it ready.
                if(c.V1 != 0)
                {
                    c.V0 = 12; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 12; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = psm.ReadU32(c.V1 - 2068); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 2068), c.V1);
                    // When the word at base-2068 equals 12 this path also stops without touching
                    // base+19662.
                    if(c.V1 == c.V0)
                    {
                        c.V0 = 5; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 5; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        bool fromTable = false;
                        // The table lookup is tried only when base-2068 equals 5; in every other
                        // case, and whenever a check inside fails, fromTable stays false and the
                        // fallback call below runs.
                        if(c.V1 == c.V0)
                        {
                            c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psm.ReadU32(c.V0 - 1676); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 1676), c.V0);
                            // Subtracting 40 and using an unsigned compare against 20 accepts
                            // exactly 40..59: 45 gives 5, which passes, while 30 gives -10, which
                            // wraps to a huge unsigned value and fails.
                            old = c.V0; c.V0 = c.V0 - 40; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-40)), c.V0, old);
                            old = c.V0; c.V0 = c.V0 < 20 ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)20), c.V0, old);
                            if(c.V0 != 0)
                            {
                                // The index comes from the word at base-2052 in A2, and (A2-18)*12
                                // is built as shifts and adds: for A2 = 20 it gives 2, then 4,
                                // then 6, then 24, so the word read is at base-28408+24.
                                c.A2 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                c.A2 = psm.ReadU32(c.A2 - 2052); if(Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.A2 - 2052), c.A2);
                                old = c.A2; c.V0 = c.A2 - 18; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)(-18)), c.V0, old);
                                old = c.V0; c.V1 = c.V0 << 1; if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, old);
                                lhs = c.V1; rhs = c.V0; c.V1 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                old = c.V1; c.V1 = c.V1 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, old);
                                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                lhs = c.At; rhs = c.V1; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, lhs, rhs);
                                c.V0 = psm.ReadU32(c.At - 28408); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.At - 28408), c.V0);
                                // A zero first word in the selected 12-byte entry sends control to
                                // the fallback call.
                                if(c.V0 == 0)
                                {
                                    old = c.A2; c.A1 = c.A2 << 1; if(Pgxp.CpuTracking) PgxpCpu.Sll(5, 6, 1, c.A1, old);
                                }
                                else
                                {
                                    // A1 becomes A2*12 + base-28624, which is the same entry whose
                                    // first word was just tested, because (A2-18)*12 - 28408
                                    // equals A2*12 - 28624. For A2 = 20 both give base-28384.
                                    old = c.A2; c.A1 = c.A2 << 1; if(Pgxp.CpuTracking) PgxpCpu.Sll(5, 6, 1, c.A1, old);
                                    c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    old = c.A0; c.A0 = c.A0 + 19648; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)19648), c.A0, old);
                                    lhs = c.A1; rhs = c.A2; c.A1 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, lhs, rhs);
                                    old = c.A1; c.A1 = c.A1 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, old);
                                    c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    old = c.V0; c.V0 = c.V0 - 28624; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-28624)), c.V0, old);
                                    lhs = c.A1; rhs = c.V0; c.A1 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                                    c.RA = 2147562564; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80016CFC(c, m);
                                    c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = psm.ReadU32(c.V0 - 2052); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 2052), c.V0);
                                    c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    lhs = c.At; rhs = c.V0; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                                    // The byte table at base-28282 is indexed directly by the word
                                    // at base-2052, not scaled by 12; its value becomes the byte
                                    // stored at base+19662.
                                    c.V0 = psm.ReadU8(c.At - 28282); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    fromTable = true;
                                }
                            }
                        }
                        // Fallback: func_80016CFC gets base+19648 and the header copy at
                        // base+15168, then the zero-extended header byte now held in the word at
                        // base+15180 supplies the byte for base+19662.
                        if(!fromTable)
                        {
                            c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            old = c.A0; c.A0 = c.A0 + 19648; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)19648), c.A0, old);
                            c.A1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            old = c.A1; c.A1 = c.A1 + 15168; if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)15168), c.A1, old);
                            c.RA = 2147562616; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80016CFC(c, m);
                            c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psm.ReadU32(c.V0 + 15180); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 15180), c.V0);
                        }
                        // Whichever sub-path ran, only the low byte of V0 lands at base+19662.
                        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        psm.WriteU8(c.At + 19662, (byte)c.V0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.At + 19662), c.V0);
                    }
                }
            }
        }
        // Restores base+20004 from base-2012. That is a round trip when base-2400 was zero at the
        // start, because base-2012 was filled from base+20004 then.
        c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 2012); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 2012), c.V0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 20004, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 20004), c.V0);
        c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S1 holds 12 both for the comparison and as the value stored at base+20144 after
        // func_80047E1C.
        c.V0 = psm.ReadU32(c.V0 - 2068); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 2068), c.V0);
        c.S1 = 12; if(Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        // When the word at base-2068 is not 12, func_80047E1C runs with A0 = 0 and base+20144 is
        // set to 12; V0 gets the same upper half in both arms for the division that follows.
        if(c.V0 == c.S1)
        {
            c.V0 = 1717960704; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 1717960704; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147562676; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80047E1C(c, m);
            // If func_80047E1C left RA different from the value loaded before the call, the method
            // returns here. That exit skips the rest of the body and this method's own epilogue,
            // so SP and the saved registers are not restored by this method.
            if(c.RA != 2147562676) return;
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 20144, c.S1); if(Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.At + 20144), c.S1);
            c.V0 = 1717960704; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 - 1676); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 - 1676), c.A0);
        // V0 becomes 1717986919. Multiplying by it and taking the high word, shifting right by 2
        // and subtracting the sign bit gives the quotient by 10 truncated toward zero. Then q*4 +
        // q, doubled, rebuilds q*10.
        old = c.V0; c.V0 = c.V0 | 26215; if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)26215), c.V0, old);
        c.LO = (uint)((long)(int)c.A0 * (int)c.V0);
        c.HI = (uint)(((long)(int)c.A0 * (int)c.V0) >>> 32);
        if(Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true);
        old = c.A0; c.V0 = (uint)((int)c.A0 >> 31); if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, old);
        // A0 becomes the value at base-1676 minus 5, so the comparison below tests whether that
        // value minus its tens part equals 5.
        old = c.A0; c.A0 = c.A0 - 5; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-5)), c.A0, old);
        c.T0 = c.HI; if(Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        old = c.T0; c.V1 = (uint)((int)c.T0 >> 2); if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 2, c.V1, old);
        lhs = c.V1; rhs = c.V0; c.V1 = lhs - rhs; if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        old = c.V1; c.V0 = c.V1 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
        lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        old = c.V0; c.V0 = c.V0 << 1; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, old);
        // Worked case: 45 gives a high word of 18 and a quotient of 4, and 40 equals 45-5, so the
        // else arm runs. 47 gives 40 against 42, so this arm runs. For non-negative values this
        // arm is taken unless the remainder by 10 is 5.
        if(c.V0 != c.A0)
        {
            c.V0 = 1; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V0 = 1 is overwritten at once by the load of base-2336; base-2400 and base+20236 are
            // cleared in this arm.
            c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psm.ReadU32(c.V0 - 2336); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 2336), c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At - 2400, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 2400), 0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 20236, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At + 20236), 0);
            // A nonzero base-2336 adjusts three header copies: base+15176 gains a table word, and
            // base+15168 and base+15172 lose a quarter of signed halfwords.
            if(c.V0 != 0)
            {
                c.A1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                old = c.A1; c.A1 = c.A1 + 15176; if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)15176), c.A1, old);
                c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psm.ReadU32(c.V0 - 1684); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 1684), c.V0);
                // base+15176 gains the word from the table at base-29628, indexed by the word at
                // base-1684 times 4; A1 keeps the address so the sum is written straight back.
                c.V1 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)c.A1, c.V1);
                c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = psm.ReadU32(c.A0 + 15180); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 + 15180), c.A0);
                old = c.V0; c.V0 = c.V0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                lhs = c.At; rhs = c.V0; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                c.V0 = psm.ReadU32(c.At - 29628); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.At - 29628), c.V0);
                // The word at base+15180 doubled is a halfword index into two tables reached from
                // a second upper base, at +27400 and +27272.
                old = c.A0; c.A0 = c.A0 << 1; if(Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, old);
                lhs = c.V1; rhs = c.V0; c.V1 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                psm.WriteU32(c.A1, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)c.A1, c.V1);
                c.At = 2147876864; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                lhs = c.At; rhs = c.A0; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
                c.V0 = psm.ReadU16(c.At + 27400); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.At + 27400), c.V0);
                c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = psm.ReadU32(c.V1 + 15168); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + 15168), c.V1);
                // The halfword is loaded without sign extension, so shifting left 16 and then
                // arithmetic right 18 both sign-extends it and divides by 4: 65528 (that is -8)
                // gives -2, and 40 gives 10.
                old = c.V0; c.V0 = c.V0 << 16; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old);
                old = c.V0; c.V0 = (uint)((int)c.V0 >> 18); if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 18, c.V0, old);
                lhs = c.V1; rhs = c.V0; c.V1 = lhs - rhs; if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 15168, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.At + 15168), c.V1);
                c.At = 2147876864; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                lhs = c.At; rhs = c.A0; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
                c.V0 = psm.ReadU16(c.At + 27272); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.At + 27272), c.V0);
                c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = psm.ReadU32(c.V1 + 15172); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + 15172), c.V1);
                old = c.V0; c.V0 = c.V0 << 16; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old);
                old = c.V0; c.V0 = (uint)((int)c.V0 >> 18); if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 18, c.V0, old);
                lhs = c.V1; rhs = c.V0; c.V1 = lhs - rhs; if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 15172, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.At + 15172), c.V1);
            }
        }
        else
        {
            // In this arm base-2400 and base+20236 both become 1, and the header word at
            // base+15176 is copied into base-1832 and base+19992.
            c.V0 = 1; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = psm.ReadU32(c.V1 + 15176); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + 15176), c.V1);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At - 2400, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 2400), c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 20236, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 20236), c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At - 1832, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.At - 1832), c.V1);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 19992, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.At + 19992), c.V1);
            c.A0 = 32; if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147562792; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Calls a fixed address through the dispatcher with A0 = 32. As after func_80047E1C, a
            // changed RA makes this method return at once without restoring its frame.
            Dispatcher.Call(c, m, 2147728368);
            if(c.RA != 2147562792) return;
            c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psm.ReadU32(c.V0 - 2336); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 2336), c.V0);
            // Only when base-2336 is zero: seven globals and two bytes at base+19660 and +19661
            // are cleared, and base+19656 is lowered by 1024.
            if(c.V0 == 0)
            {
                c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psm.ReadU32(c.V0 + 19656); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 19656), c.V0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 19772, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At + 19772), 0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU8(c.At + 19660, (byte)0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.At + 19660), 0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU8(c.At + 19661, (byte)0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.At + 19661), 0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 19936, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At + 19936), 0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 19940, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At + 19940), 0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 1688, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 1688), 0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 1864, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 1864), 0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 2288, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 2288), 0);
                // The subtraction uses the value loaded from base+19656 before the clears, and
                // none of the clears writes that word; for example 3000 becomes 1976.
                old = c.V0; c.V0 = c.V0 - 1024; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1024)), c.V0, old);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 19656, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 19656), c.V0);
            }
        }
        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 - 1676); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 1676), c.V1);
        c.V0 = 64; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Both arms move S0 past the 16-byte header whose fields were read earlier. Only when
        // base-1676 equals 64 are base-1832 and base-2424 overwritten with the constants 16000 and
        // 17976.
        if(c.V1 != c.V0)
        {
            old = c.S0; c.S0 = c.S0 + 16; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, old);
        }
        else
        {
            old = c.S0; c.S0 = c.S0 + 16; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, old);
            c.V0 = 16000; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At - 1832, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 1832), c.V0);
            c.V0 = 17976; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At - 2424, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 2424), c.V0);
        }
        // base-1752 is cleared first and gets 32 only if the copy-and-call block below runs, so
        // any other path leaves it zero.
        c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 2336); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 2336), c.V0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 1752, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 1752), 0);
        bool skipModeReset = false;
        if(c.V0 != 0)
        {
            c.V0 = 12; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 12; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = psm.ReadU32(c.V1 - 2068); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 2068), c.V1);
            // When base-2336 is zero and base-2068 equals 12, skipModeReset also stops the reset
            // of base-2068 and its neighbours further down.
            if(c.V1 == c.V0)
            {
                skipModeReset = true;
            }
            else
            {
                // Copies 24 bytes from the second base plus 26564 to base+18640, three words at a
                // time, each group loaded before it is stored.
                c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                old = c.A0; c.A0 = c.A0 + 18640; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)18640), c.A0, old);
                c.A2 = 2147876864; if(Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                old = c.A2; c.A2 = c.A2 + 26564; if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)26564), c.A2, old);
                c.V0 = psm.ReadU32(c.A2); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A2, c.V0);
                c.V1 = psm.ReadU32(c.A2 + 4); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A2 + 4), c.V1);
                c.A1 = psm.ReadU32(c.A2 + 8); if(Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A2 + 8), c.A1);
                psm.WriteU32(c.A0, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.A0, c.V0);
                psm.WriteU32(c.A0 + 4, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 4), c.V1);
                psm.WriteU32(c.A0 + 8, c.A1); if(Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.A0 + 8), c.A1);
                c.V0 = psm.ReadU32(c.A2 + 12); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A2 + 12), c.V0);
                c.V1 = psm.ReadU32(c.A2 + 16); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A2 + 16), c.V1);
                c.A1 = psm.ReadU32(c.A2 + 20); if(Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A2 + 20), c.A1);
                psm.WriteU32(c.A0 + 12, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 12), c.V0);
                psm.WriteU32(c.A0 + 16, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 16), c.V1);
                psm.WriteU32(c.A0 + 20, c.A1); if(Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.A0 + 20), c.A1);
                // A1 is not needed after the copy, so V1 carries the word at base+19932 to
                // base+12556.
                c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = psm.ReadU32(c.V1 + 19932); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + 19932), c.V1);
                c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                old = c.V0; c.V0 = c.V0 + 19648; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)19648), c.V0, old);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 12552, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 12552), c.V0);
                c.V0 = 1536; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 12432, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At + 12432), 0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 12536, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At + 12536), 0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // base+18648 is the third word of the block just copied (18640 + 8), so 1536
                // replaces the copied value there before func_80031340 runs.
                psm.WriteU32(c.At + 18648, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 18648), c.V0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // base+12560 receives the address base+18640 of the copied block, and base+12552
                // already holds base+19648; func_80031340 is called after all of these stores.
                psm.WriteU32(c.At + 12560, c.A0); if(Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.At + 12560), c.A0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At + 12556, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.At + 12556), c.V1);
                c.RA = 2147563300; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80031340(c, m);
                c.V0 = 32; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 1752, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 1752), c.V0);
            }
        }
        // Reached unless base-2336 was zero and base-2068 was 12. The reset itself still happens
        // only when base-2068 is not 12, setting it to 0, base-2128 to 1 and clearing base-2276
        // and base-2352.
        if(!skipModeReset)
        {
            c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = psm.ReadU32(c.V1 - 2068); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 2068), c.V1);
            c.V0 = 12; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if(c.V1 == c.V0)
            {
                c.V0 = 1; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 2068, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 2068), 0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 2128, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 2128), c.V0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 2276, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 2276), 0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 2352, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 2352), 0);
            }
        }
        // func_80015F10 is called with an address, zero and a length of 312, here for base+18736.
        c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        old = c.A0; c.A0 = c.A0 + 18736; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)18736), c.A0, old);
        c.A1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 312; if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147563384; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F10(c, m);
        // The arguments for the second func_80015F10 call (base+27576, 0, 40) are set before the
        // loads, which only use V0 and At, so they reach the call unchanged.
        c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        old = c.A0; c.A0 = c.A0 + 27576; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)27576), c.A0, old);
        c.A1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        c.A2 = 40; if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The pair at S0 goes to base+18752 and +18756 before the call, and S0 then moves 8 bytes
        // on.
        psm.WriteU32(c.At + 18752, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 18752), c.V0);
        c.V0 = psm.ReadU32(c.S0 + 4); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 4), c.V0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 18756, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 18756), c.V0);
        old = c.S0; c.S0 = c.S0 + 8; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, old);
        c.RA = 2147563432; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F10(c, m);
        // After the call, the next pair goes to base+8608 and +8612, and S0 moves on another 8
        // bytes.
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 8608, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 8608), c.V0);
        c.V0 = psm.ReadU32(c.S0 + 4); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 4), c.V0);
        old = c.S0; c.S0 = c.S0 + 8; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 8612, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 8612), c.V0);
        // The first of ten word pairs starting at S0+8 is copied into base+18292 and +18296; the
        // loop copies the other nine.
        c.V0 = psm.ReadU32(c.S0 + 8); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 8), c.V0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 18292, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 18292), c.V0);
        c.V0 = psm.ReadU32(c.S0 + 12); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 12), c.V0);
        c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 18296, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 18296), c.V0);
        // A1 runs one ahead of S1. Pass S1 copies source pair S0+16+8*S1 into base+18292+8*(S1+1),
        // so S1 = 0 reads S0+16 and S0+20 and writes base+18300 and +18304.
        old = c.S1; c.A1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, unchecked((short)1), c.A1, old);
        do
        {
            Interrupts.Poll(c, m);
            old = c.S1; c.V0 = c.S1 << 3; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 3, c.V0, old);
            lhs = c.V0; rhs = c.S0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
            c.V1 = psm.ReadU32(c.V0 + 16); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 + 16), c.V1);
            old = c.A1; c.A0 = c.A1 << 3; if(Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 3, c.A0, old);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            lhs = c.At; rhs = c.A0; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
            psm.WriteU32(c.At + 18292, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.At + 18292), c.V1);
            c.V0 = psm.ReadU32(c.V0 + 20); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 20), c.V0);
            c.S1 = c.A1; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            lhs = c.At; rhs = c.A0; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
            psm.WriteU32(c.At + 18296, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 18296), c.V0);
            // S1 takes the value of A1 before this test, so the loop stops once S1 reaches 9: nine
            // passes, for S1 = 0..8, ending with source S0+80.
            old = c.S1; c.V0 = (int)c.S1 < 9 ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)9), c.V0, old);
            if(c.V0 == 0) break;
            old = c.S1; c.A1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, unchecked((short)1), c.A1, old);
        } while (true);
        old = c.S1; c.A1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, unchecked((short)1), c.A1, old);
        // Skips the 88 bytes of the ten pairs (S0+8 through S0+87), then copies one more pair into
        // base+18760 and +18764.
        old = c.S0; c.S0 = c.S0 + 88; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)88), c.S0, old);
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 18760, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 18760), c.V0);
        c.V0 = psm.ReadU32(c.S0 + 4); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 4), c.V0);
        old = c.S0; c.S0 = c.S0 + 8; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 18764, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 18764), c.V0);
        // Two more header words go to base-2304 and base-2300. V1 points at the count global
        // base+18376, which the relocation loop rereads on every pass.
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        old = c.V1; c.V1 = c.V1 + 18376; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)18376), c.V1, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2304, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 2304), c.V0);
        c.V0 = psm.ReadU32(c.S0 + 4); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 4), c.V0);
        old = c.S0; c.S0 = c.S0 + 8; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)8), c.S0, old);
        // From here each section has the form [size][count][count offsets]. A1 marks the size
        // word, S0 moves to the count and then to the first offset, and base+18380 receives the
        // table's address.
        c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2300, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 2300), c.V0);
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 18380, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At + 18380), c.S0);
        // The count is stored in both arms; only a positive count runs the loop, so zero or
        // negative counts leave the table as it is.
        if((int)c.V0 <= 0)
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
        }
        else
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
            // Each offset becomes an absolute address: section start plus 4 plus offset. With A1 =
            // 5000 and a stored 40, the entry becomes 5044.
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
                old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
                old = c.V0; c.V0 = c.V0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
                lhs = c.A1; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                psm.WriteU32(c.S0, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.S0, c.V0);
                c.V0 = psm.ReadU32(c.V1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.V1, c.V0);
                // The bound is reread from the count global rather than kept in a register, so the
                // loop ends when S1 reaches whatever count base+18376 holds.
                lhs = c.S1; rhs = c.V0; c.V0 = (int)lhs < (int)rhs ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                if(c.V0 == 0) break;
                old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
            } while (true);
            old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
            c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        // The next section starts at A1 plus its size word. This section and the five after it
        // repeat the pattern, with counts at base+18384, +18408, +18392, +18440, +18416 and +18400
        // and each table pointer stored in the word just after its count.
        c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        old = c.V1; c.V1 = c.V1 + 18384; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)18384), c.V1, old);
        lhs = c.A1; rhs = c.V0; c.S0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
        c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 18388, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At + 18388), c.S0);
        if((int)c.V0 <= 0)
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
        }
        else
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
                old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
                old = c.V0; c.V0 = c.V0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
                lhs = c.A1; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                psm.WriteU32(c.S0, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.S0, c.V0);
                c.V0 = psm.ReadU32(c.V1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.V1, c.V0);
                lhs = c.S1; rhs = c.V0; c.V0 = (int)lhs < (int)rhs ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                if(c.V0 == 0) break;
                old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
            } while (true);
            old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        }
        c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // Same layout for the section counted at base+18408; its table pointer goes to base+18412,
        // and S1 is reset only where the previous loop ran.
        c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        old = c.V1; c.V1 = c.V1 + 18408; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)18408), c.V1, old);
        lhs = c.A1; rhs = c.V0; c.S0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
        c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 18412, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At + 18412), c.S0);
        if((int)c.V0 <= 0)
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
        }
        else
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
                old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
                old = c.V0; c.V0 = c.V0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
                lhs = c.A1; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                psm.WriteU32(c.S0, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.S0, c.V0);
                c.V0 = psm.ReadU32(c.V1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.V1, c.V0);
                lhs = c.S1; rhs = c.V0; c.V0 = (int)lhs < (int)rhs ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                if(c.V0 == 0) break;
                old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
            } while (true);
            old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
            c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        // Section counted at base+18392 with its table pointer in base+18396.
        c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        old = c.V1; c.V1 = c.V1 + 18392; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)18392), c.V1, old);
        lhs = c.A1; rhs = c.V0; c.S0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
        c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 18396, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At + 18396), c.S0);
        if((int)c.V0 <= 0)
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
        }
        else
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
                old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
                old = c.V0; c.V0 = c.V0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
                lhs = c.A1; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                psm.WriteU32(c.S0, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.S0, c.V0);
                c.V0 = psm.ReadU32(c.V1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.V1, c.V0);
                lhs = c.S1; rhs = c.V0; c.V0 = (int)lhs < (int)rhs ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                if(c.V0 == 0) break;
                old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
            } while (true);
            old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        }
        c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // Section counted at base+18440 with its table pointer in base+18444.
        c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        old = c.V1; c.V1 = c.V1 + 18440; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)18440), c.V1, old);
        lhs = c.A1; rhs = c.V0; c.S0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
        c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 18444, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At + 18444), c.S0);
        if((int)c.V0 <= 0)
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
        }
        else
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
                old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
                old = c.V0; c.V0 = c.V0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
                lhs = c.A1; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                psm.WriteU32(c.S0, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.S0, c.V0);
                c.V0 = psm.ReadU32(c.V1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.V1, c.V0);
                lhs = c.S1; rhs = c.V0; c.V0 = (int)lhs < (int)rhs ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                if(c.V0 == 0) break;
                old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
            } while (true);
            old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
            c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        // Section counted at base+18416 with its table pointer in base+18420.
        c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        old = c.V1; c.V1 = c.V1 + 18416; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)18416), c.V1, old);
        lhs = c.A1; rhs = c.V0; c.S0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
        c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 18420, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At + 18420), c.S0);
        if((int)c.V0 <= 0)
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
        }
        else
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
                old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
                old = c.V0; c.V0 = c.V0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
                lhs = c.A1; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                psm.WriteU32(c.S0, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.S0, c.V0);
                c.V0 = psm.ReadU32(c.V1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.V1, c.V0);
                lhs = c.S1; rhs = c.V0; c.V0 = (int)lhs < (int)rhs ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                if(c.V0 == 0) break;
                old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
            } while (true);
            old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        }
        c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // Last counted section, counted at base+18400 with its table pointer in base+18404.
        c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        old = c.V1; c.V1 = c.V1 + 18400; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)18400), c.V1, old);
        lhs = c.A1; rhs = c.V0; c.S0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
        c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At + 18404, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At + 18404), c.S0);
        if((int)c.V0 <= 0)
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
        }
        else
        {
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
                old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
                old = c.V0; c.V0 = c.V0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
                lhs = c.A1; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                psm.WriteU32(c.S0, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.S0, c.V0);
                c.V0 = psm.ReadU32(c.V1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.V1, c.V0);
                lhs = c.S1; rhs = c.V0; c.V0 = (int)lhs < (int)rhs ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                if(c.V0 == 0) break;
                old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
            } while (true);
            old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        }
        // The size word gives the start of the following section. The argument kept in S5 chooses
        // between clearing five of the seven counts (base+18376, +18384, +18440, +18416, +18400)
        // and calling func_8002A088.
        c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
        if(c.S5 == 0)
        {
            lhs = c.A1; rhs = c.V0; c.S0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 18376, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At + 18376), 0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 18384, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At + 18384), 0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 18440, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At + 18440), 0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 18416, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At + 18416), 0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 18400, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At + 18400), 0);
            c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        }
        else
        {
            lhs = c.A1; rhs = c.V0; c.S0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
            c.RA = 2147564268; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8002A088(c, m);
            c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        }
        // The next section holds [size][record count][records]; base-1984 gets the address of the
        // first record, and the loops below index records from it.
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.S1 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)c.S0, c.S1);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.A0 = 613548032; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 1984, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At - 1984), c.S0);
        c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 - 1984); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 1984), c.V1);
        lhs = c.A1; rhs = c.V0; c.S0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
        // The count is multiplied by 88 with shifts: for 3 records this gives 6, 9, 36, 33, then
        // 264, so V1 becomes the address just past the last record.
        old = c.S1; c.V0 = c.S1 << 1; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, old);
        lhs = c.V0; rhs = c.S1; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs);
        old = c.V0; c.V0 = c.V0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
        lhs = c.V0; rhs = c.S1; c.V0 = lhs - rhs; if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 17, c.V0, lhs, rhs);
        old = c.V0; c.V0 = c.V0 << 3; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, old);
        lhs = c.V1; rhs = c.V0; c.V1 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        c.V0 = 255; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // That end address is stored at base-1880 and base-2224, and 255 is written into its byte
        // at +72. The record scans treat a 255 there as the stop marker.
        psm.WriteU32(c.At - 1880, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.At - 1880), c.V1);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2224, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.At - 2224), c.V1);
        psm.WriteU8(c.V1 + 72, (byte)c.V0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 + 72), c.V0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2380, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.At - 2380), 0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // base-2312 and base-1732 receive the start of the section after the records, and the byte
        // just before it is set to 255.
        psm.WriteU32(c.At - 2312, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At - 2312), c.S0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 1732, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At - 1732), c.S0);
        psm.WriteU8(c.S0 - 1, (byte)c.V0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 - 1), c.V0);
        c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 2312); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 2312), c.V0);
        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 - 1880); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 1880), c.V1);
        // A0 becomes 613566758, and the high word of an unsigned product with it comes close to a
        // division by 7. For a gap of 1120 bytes, 1120>>4 is 70, and 70*613566758>>32 is 10, which
        // is stored at base-2376.
        old = c.A0; c.A0 = c.A0 | 18726; if(Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)18726), c.A0, old);
        lhs = c.V0; rhs = c.V1; c.V0 = lhs - rhs; if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        old = c.V0; c.V0 = c.V0 >> 4; if(Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, old);
        lhs = c.V0; rhs = c.A0;
        ulong product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >>> 32);
        if(Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, false);
        c.T0 = c.HI; if(Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2376, c.T0); if(Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(c.At - 2376), c.T0);
        // The next section has [size][count][offsets]. Its table address goes to base-2032 and its
        // count to base-2104, and S1 starts at count-1 because this table is walked from the end.
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        lhs = c.S0; rhs = c.V0; c.S0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
        c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2032, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At - 2032), c.S0);
        old = c.V0; c.S1 = c.V0 - 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, unchecked((short)(-1)), c.S1, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2104, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 2104), c.V0);
        // A count of zero or less makes S1 negative and skips the loop. With count 3, V1 starts at
        // the third entry, and entries 2, 1 and 0 each get the section start A1 added.
        if((int)c.S1 < 0)
        {
            old = c.S1; c.V0 = c.S1 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, old);
        }
        else
        {
            old = c.S1; c.V0 = c.S1 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, old);
            lhs = c.V0; rhs = c.S0; c.V1 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 16, c.V1, lhs, rhs);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = psm.ReadU32(c.V1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.V1, c.V0);
                old = c.S1; c.S1 = c.S1 - 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, old);
                lhs = c.V0; rhs = c.A1; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
                if((int)c.S1 < 0) break;
                old = c.V1; c.V1 = c.V1 - 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-4)), c.V1, old);
            } while (true);
            old = c.V1; c.V1 = c.V1 - 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-4)), c.V1, old);
        }
        // base-2164 receives the address just past the next section's size word; the section is
        // skipped by its size.
        c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
        lhs = c.A1; rhs = c.V0; c.S0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
        c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2164, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At - 2164), c.S0);
        // The following section holds [size][count][offsets into the block]. The count is reread
        // from A1 on every pass.
        c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
        c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        lhs = c.A1; rhs = c.V0; c.S0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
        c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
        if((int)c.V0 <= 0)
        {
            old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        }
        else
        {
            old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = psm.ReadU32(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.S0, c.V0);
                // Each entry is an offset from the block start S2, and the word at that place is
                // itself rebased by S2. With S2 = 9000 and an entry of 100, the word at 9100
                // holding 60 becomes 9060.
                lhs = c.S2; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
                c.V1 = psm.ReadU32(c.V0); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)c.V0, c.V1);
                old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
                lhs = c.V1; rhs = c.S2; c.V1 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, lhs, rhs);
                psm.WriteU32(c.V0, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)c.V0, c.V1);
                c.V0 = psm.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A1, c.V0);
                lhs = c.S1; rhs = c.V0; c.V0 = (int)lhs < (int)rhs ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                if(c.V0 == 0) break;
                old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
            } while (true);
            old = c.S0; c.S0 = c.S0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
        }
        c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 2268); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 2268), c.V0);
        // The word at base-2268 gates this block. It calls srand with A0 = 1234 and copies one
        // 16-byte entry of the table at base-29300, chosen by the word at base-2100.
        if(c.V0 != 0)
        {
            c.A0 = 1234; if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147564700; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            srand(c, m);
            c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = psm.ReadU32(c.V1 - 2100); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 2100), c.V1);
            // Index times 16 selects the entry; its first three words go to base+19648, +19652 and
            // +19656, and the fourth feeds the byte and the word set just below.
            old = c.V1; c.V1 = c.V1 << 4; if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, old);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            lhs = c.At; rhs = c.V1; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, lhs, rhs);
            c.V0 = psm.ReadU32(c.At - 29300); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.At - 29300), c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 19648, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 19648), c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            lhs = c.At; rhs = c.V1; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, lhs, rhs);
            c.V0 = psm.ReadU32(c.At - 29296); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.At - 29296), c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 19652, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 19652), c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            lhs = c.At; rhs = c.V1; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, lhs, rhs);
            c.V0 = psm.ReadU32(c.At - 29292); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.At - 29292), c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 19656, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 19656), c.V0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            lhs = c.At; rhs = c.V1; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, lhs, rhs);
            c.V0 = psm.ReadU32(c.At - 29288); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.At - 29288), c.V0);
            c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = psm.ReadU32(c.V1 - 2268); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 2268), c.V1);
            c.A0 = 1; if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // base-2152 gets 1. The low byte of the fourth word goes to base+19662, and that byte
            // times 16 goes to base+19932: for 300, the byte is 44 and the word 704.
            psm.WriteU32(c.At - 2152, c.A0); if(Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.At - 2152), c.A0);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU8(c.At + 19662, (byte)c.V0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.At + 19662), c.V0);
            old = c.V0; c.V0 = c.V0 & 255; if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, old);
            old = c.V0; c.V0 = c.V0 << 4; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old);
            c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32(c.At + 19932, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At + 19932), c.V0);
            // A0 still holds 1 from the store above, so this compares base-2268 with 1. Any other
            // value stores the constant 2153775104 at base-1932 and calls func_80015F10 with that
            // address, zero and 16384.
            if(c.V1 != c.A0)
            {
                c.V0 = 2153775104; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 1932, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 1932), c.V0);
                c.A0 = 2153775104; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = 16384; if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 2147564880; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80015F10(c, m);
            }
            else
            {
                // When base-2268 is 1, base-1932 receives the current cursor S0 instead of the
                // constant address.
                c.V0 = 2153775104; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 1932, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.At - 1932), c.S0);
            }
        }
        // S2 now holds the bitmask built by the first record pass. The block start it held is no
        // longer needed, because relocation is done.
        c.S2 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 - 1984); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 - 1984), c.A0);
        c.V1 = psm.ReadU8(c.A0 + 72); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 255; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // If the first record's byte at +72 is already 255 there are no records, and both passes
        // are skipped, since V1 and V0 then stay equal for the second test.
        if(c.V1 == c.V0)
        {
            c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S3 = 1; if(Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S0 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // First pass over the records. S0 is the byte offset of the current record, stepping
            // by 88, and S1 is its index; the pass stops when the next record's byte at +72 is
            // 255.
            do
            {
                Interrupts.Poll(c, m);
                // A0 is the record's address. It is built from the base reloaded at the end of
                // each pass, so it does not depend on what the calls leave in A0.
                lhs = c.S0; rhs = c.A0; c.A0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, lhs, rhs);
                // The signed halfword at +54 indexes a word table at base+9760. A negative table
                // word sends the record to func_8004F8B4 and any other to func_8004FBD8.
                c.V0 = (uint)(short)psm.ReadU16(c.A0 + 54); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A0 + 54), c.V0);
                old = c.V0; c.V0 = c.V0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                lhs = c.At; rhs = c.V0; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                c.V0 = psm.ReadU32(c.At + 9760); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.At + 9760), c.V0);
                if((int)c.V0 < 0)
                {
                    c.RA = 2147564968; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8004F8B4(c, m);
                }
                else
                {
                    c.RA = 2147564984; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8004FBD8(c, m);
                }
                c.A1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = psm.ReadU32(c.A1 - 1984); if(Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A1 - 1984), c.A1);
                // func_80016CFC gets the scratch area SP+16 and the record's address plus 12. The
                // third scratch word, at SP+24, is then raised by 1024 before func_8004A7E4 gets
                // SP+16 and 65536.
                old = c.SP; c.A0 = c.SP + 16; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, old);
                lhs = c.A1; rhs = c.S0; c.A1 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, lhs, rhs);
                old = c.A1; c.A1 = c.A1 + 12; if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)12), c.A1, old);
                c.RA = 2147565008; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80016CFC(c, m);
                old = c.SP; c.A0 = c.SP + 16; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, old);
                c.V0 = psm.ReadU32(c.SP + 24); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.SP + 24), c.V0);
                c.A1 = 65536; if(Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                old = c.V0; c.V0 = c.V0 + 1024; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1024), c.V0, old);
                psm.WriteU32(c.SP + 24, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 24), c.V0);
                c.RA = 2147565032; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004A7E4(c, m);
                c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = psm.ReadU32(c.A0 - 1984); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 - 1984), c.A0);
                lhs = c.A0; rhs = c.S0; c.A0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, lhs, rhs);
                // func_800505DC receives the record's address, rebuilt from base-1984 after the
                // earlier calls.
                c.RA = 2147565048; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800505DC(c, m);
                c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psm.ReadU32(c.V0 - 1984); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 1984), c.V0);
                lhs = c.S0; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                // The byte at +58 is kept whole in A3 for the shift, and its low 7 bits decide
                // whether it names a mask bit: only values under 32 can add to S2.
                c.A3 = psm.ReadU8(c.V0 + 58); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                old = c.A3; c.V0 = c.A3 & 127; if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, unchecked((ushort)127), c.V0, old);
                old = c.V0; c.V0 = c.V0 < 32 ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)32), c.V0, old);
                if(c.V0 == 0)
                {
                    old = c.S1; c.A2 = (uint)((int)c.S1 >> 5); if(Pgxp.CpuTracking) PgxpCpu.Sra(6, 17, 5, c.A2, old);
                }
                else
                {
                    // Bitsets are addressed by record index: word S1>>5 and bit S1&31. Record 37
                    // uses byte offset 4 and mask 32 in the bitset at base+15104.
                    old = c.S1; c.A2 = (uint)((int)c.S1 >> 5); if(Pgxp.CpuTracking) PgxpCpu.Sra(6, 17, 5, c.A2, old);
                    old = c.S1; c.A1 = c.S1 & 31; if(Pgxp.CpuTracking) PgxpCpu.Andi(5, 17, unchecked((ushort)31), c.A1, old);
                    old = c.A2; c.A0 = c.A2 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 2, c.A0, old);
                    c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    lhs = c.At; rhs = c.A0; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, lhs, rhs);
                    c.V0 = psm.ReadU32(c.At + 15104); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.At + 15104), c.V0);
                    shift = c.A1; old = c.S3; c.A1 = old << ((int)shift & 31); if(Pgxp.CpuTracking) PgxpCpu.Sll(5, 19, (int)shift & 31, c.A1, old);
                    lhs = c.V0; rhs = c.A1; c.V0 = lhs & rhs; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                    // If the record's bit is clear in the base+15104 bitset, bit (byte at +58 &
                    // 31) is set in S2 straight away.
                    if(c.V0 == 0)
                    {
                        shift = c.A3; old = c.S3; c.V0 = old << ((int)shift & 31); if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, (int)shift & 31, c.V0, old);
                        lhs = c.S2; rhs = c.V0; c.S2 = lhs | rhs; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 18, 2, c.S2, lhs, rhs);
                    }
                    else
                    {
                        shift = c.A3; old = c.S3; c.V0 = old << ((int)shift & 31); if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, (int)shift & 31, c.V0, old);
                        // Otherwise the row at base+15216 plus 32 times the word at base-1684 is
                        // checked at the same word and bit. With that word 2, the row starts at
                        // base+15280.
                        c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = psm.ReadU32(c.V0 - 1684); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 1684), c.V0);
                        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        old = c.V1; c.V1 = c.V1 + 15216; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)15216), c.V1, old);
                        old = c.V0; c.V0 = c.V0 << 5; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, old);
                        lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        lhs = c.A0; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                        c.V0 = psm.ReadU32(c.V0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.V0, c.V0);
                        lhs = c.V0; rhs = c.A1; c.V0 = lhs & rhs; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                        // The S2 bit is set only when the record's bit in that row is clear; a set
                        // bit adds nothing.
                        if(c.V0 != 0)
                        {
                            shift = c.A3; old = c.S3; c.V0 = old << ((int)shift & 31); if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, (int)shift & 31, c.V0, old);
                        }
                        else
                        {
                            shift = c.A3; old = c.S3; c.V0 = old << ((int)shift & 31); if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, (int)shift & 31, c.V0, old);
                            lhs = c.S2; rhs = c.V0; c.S2 = lhs | rhs; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 18, 2, c.S2, lhs, rhs);
                        }
                    }
                }
                // Advance to the next record by 88 bytes and stop on its 255 marker before S1 is
                // raised. S1 therefore ends one below the number of records scanned.
                old = c.S0; c.S0 = c.S0 + 88; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)88), c.S0, old);
                c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = psm.ReadU32(c.A0 - 1984); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 - 1984), c.A0);
                lhs = c.S0; rhs = c.A0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 4, c.V0, lhs, rhs);
                c.V1 = psm.ReadU8(c.V0 + 72); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 255; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if(c.V1 == c.V0) break;
                old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
            } while (true);
            // The first record's marker is reread so the second pass starts under the same
            // condition as the first; V0 is set to 255 for that test.
            old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
            c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = psm.ReadU32(c.A0 - 1984); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 - 1984), c.A0);
            c.V1 = psm.ReadU8(c.A0 + 72); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 255; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        if(c.V1 == c.V0)
        {
            c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            // Second pass: S4 = 1 builds bit masks, and S3 = 255 serves both as the stop marker
            // and as the value written to a skipped record's byte at +83.
            c.S4 = 1; if(Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            c.S3 = 255; if(Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S0 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            do
            {
                Interrupts.Poll(c, m);
                // For the current index, the row bit is read from base+15216 plus 32 times the
                // word at base-1684. Records whose bit is clear there are passed over with nothing
                // written.
                old = c.S1; c.A2 = (uint)((int)c.S1 >> 5); if(Pgxp.CpuTracking) PgxpCpu.Sra(6, 17, 5, c.A2, old);
                old = c.S1; c.A1 = c.S1 & 31; if(Pgxp.CpuTracking) PgxpCpu.Andi(5, 17, unchecked((ushort)31), c.A1, old);
                c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                old = c.V1; c.V1 = c.V1 + 15216; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)15216), c.V1, old);
                c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psm.ReadU32(c.V0 - 1684); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 1684), c.V0);
                old = c.A2; c.A2 = c.A2 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, old);
                old = c.V0; c.V0 = c.V0 << 5; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, old);
                lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                lhs = c.A2; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs);
                c.V0 = psm.ReadU32(c.V0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.V0, c.V0);
                shift = c.A1; old = c.S4; c.V1 = old << ((int)shift & 31); if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 20, (int)shift & 31, c.V1, old);
                lhs = c.V0; rhs = c.V1; c.V0 = lhs & rhs; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                if(c.V0 != 0)
                {
                    c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    lhs = c.At; rhs = c.A2; c.At = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 6, c.At, lhs, rhs);
                    // The same bit is then tested in the base+15104 bitset, which splits records
                    // into two rules for calling func_8004F774.
                    c.V0 = psm.ReadU32(c.At + 15104); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.At + 15104), c.V0);
                    lhs = c.V0; rhs = c.V1; c.V0 = lhs & rhs; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                    bool callHandler;
                    if(c.V0 != 0)
                    {
                        // A0 is the record's address, formed from the base loaded at the previous
                        // pass or before the loop; the byte at +58 is read through a fresh load of
                        // base-1984.
                        lhs = c.S0; rhs = c.A0; c.A0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, lhs, rhs);
                        c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = psm.ReadU32(c.V0 - 1984); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 1984), c.V0);
                        lhs = c.S0; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                        c.V0 = psm.ReadU8(c.V0 + 58); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        old = c.V0; c.A1 = c.V0 & 127; if(Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)127), c.A1, old);
                        // A low-7-bit value under 32 is judged by its bit in S2; a larger value is
                        // judged by equality with 126.
                        old = c.A1; c.V0 = (int)c.A1 < 32 ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)32), c.V0, old);
                        if(c.V0 == 0)
                        {
                            shift = c.A1; old = c.S4; c.V0 = old << ((int)shift & 31); if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, (int)shift & 31, c.V0, old);
                            // A1 ^ 126 is zero only when A1 is 126, and the compare below 1 turns
                            // that into 1. So among values 32..127 only 126 reaches the handler.
                            old = c.A1; c.V0 = c.A1 ^ 126; if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 5, unchecked((ushort)126), c.V0, old);
                            old = c.V0; c.V0 = c.V0 < 1 ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)1), c.V0, old);
                        }
                        else
                        {
                            shift = c.A1; old = c.S4; c.V0 = old << ((int)shift & 31); if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, (int)shift & 31, c.V0, old);
                            // The S2 mask from the first pass is tested at this record's bit, and
                            // the unsigned compare of 0 against it yields 1 for any set bit.
                            lhs = c.S2; rhs = c.V0; c.V0 = lhs & rhs; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 18, 2, c.V0, lhs, rhs);
                            lhs = 0; rhs = c.V0; c.V0 = lhs < rhs ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, lhs, rhs);
                        }
                        // A true result calls func_8004F774 with the record's address; a false one
                        // writes 255 into the record's byte at +83.
                        if(c.V0 != 0)
                        {
                            c.V1 = 255; if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A0 = psm.ReadU32(c.A0 - 1984); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 - 1984), c.A0);
                            lhs = c.A0; rhs = c.S0; c.A0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, lhs, rhs);
                            callHandler = true;
                        }
                        else
                        {
                            c.V1 = 255; if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = psm.ReadU32(c.V0 - 1984); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 1984), c.V0);
                            lhs = c.S0; rhs = c.V0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                            psm.WriteU8(c.V0 + 83, (byte)c.V1); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V0 + 83), c.V1);
                            callHandler = false;
                        }
                    }
                    else
                    {
                        // When the base+15104 bit is clear, only a low-7-bit value of 125 at +58
                        // reaches the handler; any other value gets 255 at +83.
                        lhs = c.S0; rhs = c.A0; c.A0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, lhs, rhs);
                        c.V0 = psm.ReadU8(c.A0 + 58); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = 125; if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        old = c.V0; c.V0 = c.V0 & 127; if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)127), c.V0, old);
                        if(c.V0 == c.V1)
                        {
                            callHandler = true;
                        }
                        else
                        {
                            psm.WriteU8(c.A0 + 83, (byte)c.S3); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 83), c.S3);
                            callHandler = false;
                        }
                    }
                    if(callHandler)
                    {
                        c.RA = 2147565484; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8004F774(c, m);
                    }
                }
                // The marker test uses the next record, 88 bytes on, before S1 is raised, matching
                // the first pass.
                c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = psm.ReadU32(c.A0 - 1984); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 - 1984), c.A0);
                old = c.S0; c.S0 = c.S0 + 88; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)88), c.S0, old);
                lhs = c.S0; rhs = c.A0; c.V0 = lhs + rhs; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 4, c.V0, lhs, rhs);
                c.V0 = psm.ReadU8(c.V0 + 72); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if(c.V0 == c.S3) break;
                old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
            } while (true);
            old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
        }
        c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // Copies the eight words at base+15104 to base+15136 to base+15167, the same bitset the
        // record passes just read.
        c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        old = c.V0; c.V0 = c.V0 + 15136; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)15136), c.V0, old);
        c.V1 = c.V0; if(Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        old = c.V1; c.A0 = c.V1 - 32; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)(-32)), c.A0, old);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = psm.ReadU32(c.A0); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)c.A0, c.V0);
            old = c.A0; c.A0 = c.A0 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, old);
            old = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
            psm.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1, c.V0);
            old = c.S1; c.V0 = (int)c.S1 < 8 ? 1u : 0u; if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)8), c.V0, old);
            if(c.V0 == 0) break;
            old = c.V1; c.V1 = c.V1 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, old);
        } while (true);
        old = c.V1; c.V1 = c.V1 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, old);
        // S1 counts 9 down to 0, so ten words are zeroed, from base+14924 down to base+14888.
        c.S1 = 9; if(Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        old = c.V0; c.V0 = c.V0 + 14924; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)14924), c.V0, old);
        do
        {
            Interrupts.Poll(c, m);
            psm.WriteU32(c.V0, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)c.V0, 0);
            old = c.S1; c.S1 = c.S1 - 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, old);
            if((int)c.S1 < 0) break;
            old = c.V0; c.V0 = c.V0 - 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, old);
        } while (true);
        old = c.V0; c.V0 = c.V0 - 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, old);
        // The word at base+18528 is copied to base-1988 and base-2228. It is then used as an
        // address: 255 goes to its byte +1 and -1 to its word +8192.
        c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 + 18528); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 18528), c.V0);
        c.V1 = 255; if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 1988, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 1988), c.V0);
        c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        psm.WriteU32(c.At - 2228, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 2228), c.V0);
        psm.WriteU8(c.V0 + 1, (byte)c.V1); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V0 + 1), c.V1);
        c.V1 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 - 1988); if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 1988), c.V1);
        c.V0 = 4294967295; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        psm.WriteU32(c.V1 + 8192, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.V1 + 8192), c.V0);
        c.RA = 2147565644; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80055D74 runs on every path that gets this far, before the argument in S5 is
        // checked again.
        func_80055D74(c, m);
        // Only with a nonzero argument and a zero base-2400: the function whose address is stored
        // at base-1820 is called with 120 and 0, its V0 is saved at base-1872, and then
        // func_8005180C gets 1.
        if(c.S5 != 0)
        {
            c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psm.ReadU32(c.V0 - 2400); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 2400), c.V0);
            if(c.V0 != 0)
            {
                c.A0 = 120; if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
                c.A0 = 120; if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psm.ReadU32(c.V0 - 1820); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 1820), c.V0);
                c.A1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // RA is set without a PGXP note and the target comes from memory, so the
                // dispatcher resolves the address in V0 when it is called.
                c.RA = 2147565692;
                Dispatcher.Call(c, m, c.V0);
                c.At = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 1872, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 1872), c.V0);
                c.A0 = 1; if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147565708; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8005180C(c, m);
            }
        }
        // func_80053A00 receives the word at base+14104 and 1 as its last call before the saved
        // registers are reloaded.
        c.A0 = 2147942400; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 + 14104); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 + 14104), c.A0);
        c.A1 = 1; if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147565724; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80053A00(c, m);
        // Reloads RA and S0 to S5 from the frame slots filled on entry, then releases the 128
        // bytes.
        c.RA = psm.ReadU32(c.SP + 120); if(Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 120), c.RA);
        c.S5 = psm.ReadU32(c.SP + 116); if(Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 116), c.S5);
        c.S4 = psm.ReadU32(c.SP + 112); if(Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 112), c.S4);
        c.S3 = psm.ReadU32(c.SP + 108); if(Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 108), c.S3);
        c.S2 = psm.ReadU32(c.SP + 104); if(Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 104), c.S2);
        c.S1 = psm.ReadU32(c.SP + 100); if(Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 100), c.S1);
        c.S0 = psm.ReadU32(c.SP + 96); if(Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 96), c.S0);
        old = c.SP; c.SP = c.SP + 128; if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)128), c.SP, old);
    }
}
