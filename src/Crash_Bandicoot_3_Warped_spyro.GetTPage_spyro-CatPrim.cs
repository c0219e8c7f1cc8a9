/*
 * Packs and unpacks bit fields held in the emulated CPU registers, and links words in memory
 * through a 24-bit field. Each method reads its arguments from A0 to A3 and leaves any result in
 * V0. Argument registers it uses as scratch are left changed. Each emulated instruction is
 * followed by a matching PgxpCpu call, made only while Pgxp.CpuTracking is on, which passes the
 * MIPS register numbers and the value from before the step. DumpTPage and DumpClut unpack the
 * words built by GetTPage_spyro and GetClut_spyro, then call through a function pointer read from
 * memory. The last five methods read, test, and splice links that sit in the low 24 bits of a
 * word, keeping its top byte.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Builds V0 = (A0&amp;3)&lt;&lt;7 | (A1&amp;3)&lt;&lt;5 | (A3&amp;256)&gt;&gt;4 |
    /// (A2&amp;1023)&gt;&gt;6 | (A3&amp;512)&lt;&lt;2, and overwrites A1, A2 and A3 along the way.
    /// For example, A0=1, A1=0, A2=640 and A3=256 give 128|0|16|10|0 = 154.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetTPage_spyro(CpuContext c, IMemory m)
    {
        // Holds a register's value from before each step, so the tracking call can see both the
        // old and the new value.
        uint before;
        before = c.A0;
        c.V0 = c.A0 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 3, c.V0, before);
        before = c.V0;
        c.V0 = c.V0 << 7;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, before);
        before = c.A1;
        c.A1 = c.A1 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 3, c.A1, before);
        before = c.A1;
        c.A1 = c.A1 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 5, c.A1, before);
        before = c.V0;
        c.V0 = before | c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, before, c.A1);
        before = c.A3;
        c.V1 = c.A3 & 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 7, 256, c.V1, before);
        before = c.V1;
        // The value was masked to 256 first, so it is non-negative and this arithmetic shift acts
        // like a logical one, moving bit 8 to bit 4.
        c.V1 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, before);
        before = c.V0;
        c.V0 = before | c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, before, c.V1);
        before = c.A2;
        c.A2 = c.A2 & 1023u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 1023, c.A2, before);
        before = c.A2;
        // After the 1023 mask, shifting by 6 leaves at most 15, which fits in bits 0 to 3 below
        // the bit 4 set just above.
        c.A2 = (uint)((int)c.A2 >> 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 6, c.A2, before);
        before = c.V0;
        c.V0 = before | c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, before, c.A2);
        before = c.A3;
        c.A3 = c.A3 & 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 512, c.A3, before);
        before = c.A3;
        // Moves bit 9 of A3 up to bit 11, above the fields placed by the earlier steps.
        c.A3 = c.A3 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, before);
        before = c.V0;
        c.V0 = before | c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, before, c.A3);
    }

    /// <summary>
    /// Returns ((A1&lt;&lt;6) | ((A0&gt;&gt;4)&amp;63)) &amp; 0xFFFF in V0, and overwrites A0. For
    /// example, A0=320 and A1=480 give 30720|20 = 30740.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetClut_spyro(CpuContext c, IMemory m)
    {
        uint before;
        before = c.A1;
        c.V0 = c.A1 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 6, c.V0, before);
        before = c.A0;
        // This is a signed shift, but the 63 mask that follows drops any sign bits it brings in.
        c.A0 = (uint)((int)c.A0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, before);
        before = c.A0;
        c.A0 = c.A0 & 63u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 63, c.A0, before);
        before = c.V0;
        c.V0 = before | c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, before, c.A0);
        before = c.V0;
        // Cuts the result to 16 bits, so any bits of A1 above bit 9 are lost.
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, before);
    }

    /// <summary>
    /// Splits the low 16 bits of A0 into four values and calls the routine whose address is stored
    /// at 0x80070000-6004. It passes a fixed address in A0, bits 7 and 8 in A1, bits 5 and 6 in A2,
    /// bits 0 to 4 times 64 in A3, and a fifth value at SP+16. It uses a 32-byte stack frame that
    /// it removes on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DumpTPage(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        uint before;
        before = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, before);
        before = c.A0;
        c.A3 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 4, 65535, c.A3, before);
        before = c.A3;
        // Together with the next steps, this builds the fifth value: bit 4 becomes 256 and bit 11
        // becomes 512. For 138, both bits are clear, so the value is 0.
        c.V1 = c.A3 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 7, 4, c.V1, before);
        before = c.V1;
        c.V1 = c.V1 & 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 256, c.V1, before);
        before = c.A3;
        c.V0 = c.A3 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 2, c.V0, before);
        before = c.V0;
        c.V0 = c.V0 & 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, before);
        before = c.V1;
        c.V1 = before + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, before, c.V0);
        before = c.A3;
        // For 138: A1 = 138>>7 = 1, A2 = (138>>5)&3 = 0, and A3 = (138<<6)&1984 = 10*64 = 640.
        // These match the inputs that built 138 in GetTPage_spyro.
        c.A1 = c.A3 >> 7;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 7, 7, c.A1, before);
        before = c.A3;
        c.A2 = c.A3 >> 5;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 7, 5, c.A2, before);
        before = c.A3;
        c.A3 = c.A3 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 6, c.A3, before);
        // Builds the address 0x80010000+5540 in two steps, the high half and then the low add, and
        // passes it as the first argument.
        c.A0 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        before = c.A0;
        c.A0 = c.A0 + 5540u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 5540, c.A0, before);
        before = c.A1;
        c.A1 = c.A1 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 3, c.A1, before);
        before = c.A2;
        c.A2 = c.A2 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 3, c.A2, before);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Loads the address to call from a word in memory, so the routine that runs depends on
        // what is stored there at the time of the call.
        c.V0 = ps.ReadU32(c.V0 - 6004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6004u, c.V0);
        before = c.A3;
        c.A3 = c.A3 & 1984u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 1984, c.A3, before);
        ps.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // Stores the fifth value in the caller's stack area at SP+16. This is where the o32
        // convention puts the fifth argument, beyond the four registers.
        ps.WriteU32(c.SP + 16, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
        // Sets RA to the emulated return address before dispatching. RA was saved at SP+24 so it
        // can be restored after the call.
        c.RA = 2147855860u; // return point 0x8005adf4
        Dispatcher.Call(c, m, c.V0);
        // Restores RA, which the call changed, before the frame is removed.
        c.RA = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        before = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, before);
    }

    /// <summary>
    /// Splits the low 16 bits of A0 into (A0&amp;63)*16 in A1 and (A0&amp;0xFFFF)&gt;&gt;6 in A2,
    /// then calls the same stored pointer with the address 0x80010000+5564 in A0. For example,
    /// 30740 gives A1=320 and A2=480, the GetClut_spyro example in reverse. RA is saved at SP+16 in
    /// a 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DumpClut(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        uint before;
        before = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, before);
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        before = c.A2;
        c.A1 = c.A2 & 63u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 6, 63, c.A1, before);
        before = c.A2;
        c.A2 = c.A2 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 65535, c.A2, before);
        c.A0 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        before = c.A0;
        c.A0 = c.A0 + 5564u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 5564, c.A0, before);
        before = c.A1;
        c.A1 = c.A1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 4, c.A1, before);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 - 6004);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6004u, c.V0);
        ps.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        before = c.A2;
        // The 65535 mask came first, so this logical shift keeps only bits 6 to 15.
        c.A2 = c.A2 >> 6;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 6, c.A2, before);
        c.RA = 2147855924u; // return point 0x8005ae34
        Dispatcher.Call(c, m, c.V0);
        c.RA = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        before = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, before);
    }

    /// <summary>
    /// Returns the low 24 bits of the word at A0, ORed with 0x80000000, so the stored link becomes
    /// a full address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void NextPrim(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        uint before;
        c.V1 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        before = c.V1;
        c.V1 = c.V1 | 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, before);
        before = c.V0;
        c.V0 = before & c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, before, c.V1);
        // LUI sets only the upper half, so V1 becomes 0x80000000.
        c.V1 = 2147483648u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        before = c.V0;
        c.V0 = before | c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, before, c.V1);
    }

    /// <summary>
    /// Sets V0 to 1 when the low 24 bits of the word at A0 are all ones (0xFFFFFF), and to 0
    /// otherwise. The top byte is ignored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void IsEndPrim(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        uint before;
        c.V1 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        before = c.V1;
        c.V1 = c.V1 | 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, before);
        before = c.V0;
        c.V0 = before & c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, before, c.V1);
        before = c.V0;
        // The XOR gives zero only when all 24 bits were set. The unsigned compare with 1 then
        // turns zero into 1 and anything else into 0.
        c.V0 = before ^ c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, before, c.V1);
        before = c.V0;
        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, before);
    }

    /// <summary>
    /// Puts the word at A1 at the head of the chain that starts at A0. A1 takes the old 24-bit link
    /// of A0, and A0 then gets the low 24 bits of the A1 address. The top byte of each word is
    /// kept.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AddPrim_spyro(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        uint before;
        c.A2 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        before = c.A2;
        c.A2 = c.A2 | 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 65535, c.A2, before);
        c.A3 = 4278190080u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.V1 = ps.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
        c.V0 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        before = c.V1;
        c.V1 = before & c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 7, c.V1, before, c.A3);
        before = c.V0;
        c.V0 = before & c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, before, c.A2);
        before = c.V1;
        c.V1 = before | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, before, c.V0);
        // A1's word is written before A0's old link is replaced, so the chain that followed A0 is
        // not lost.
        ps.WriteU32(c.A1, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
        // Reads A0 again rather than reusing the earlier load, so its top byte is current when it
        // is merged with the new link.
        c.V0 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        before = c.A1;
        c.A1 = before & c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 6, c.A1, before, c.A2);
        before = c.V0;
        c.V0 = before & c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, before, c.A3);
        before = c.V0;
        c.V0 = before | c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, before, c.A1);
        ps.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
    }

    /// <summary>
    /// Splices a chain whose first word is at A1 and last word is at A2 into A0. The word at A2
    /// takes A0's old 24-bit link, and A0 then links to the A1 address. The words between A1 and A2
    /// are not touched, and the top bytes are kept.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AddPrims(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        uint before;
        c.A3 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        before = c.A3;
        c.A3 = c.A3 | 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 65535, c.A3, before);
        c.T0 = 4278190080u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        c.V1 = ps.ReadU32(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
        c.V0 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        before = c.V1;
        c.V1 = before & c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, before, c.T0);
        before = c.V0;
        c.V0 = before & c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, before, c.A3);
        before = c.V1;
        c.V1 = before | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, before, c.V0);
        ps.WriteU32(c.A2, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2, c.V1);
        c.V0 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        before = c.A1;
        c.A1 = before & c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 7, c.A1, before, c.A3);
        before = c.V0;
        c.V0 = before & c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, before, c.T0);
        before = c.V0;
        c.V0 = before | c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, before, c.A1);
        ps.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
    }

    /// <summary>
    /// Sets the 24-bit link of the word at A0 to the low 24 bits of the A1 address, keeping its top
    /// byte. It does not read or write the word at A1, and returns no value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CatPrim(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        uint before;
        c.A2 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        before = c.A2;
        c.A2 = c.A2 | 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 65535, c.A2, before);
        c.V1 = 4278190080u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        before = c.A1;
        c.A1 = before & c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 6, c.A1, before, c.A2);
        before = c.V0;
        c.V0 = before & c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, before, c.V1);
        before = c.V0;
        c.V0 = before | c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, before, c.A1);
        ps.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
    }
}
