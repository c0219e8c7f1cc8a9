/*
 * Builds a 16-bit mask and a companion word on each call, in one of two ways chosen by whether the
 * word at 0x8006F724 equals 2. In the capture path it reads them from memory and appends a packed
 * copy to a word buffer; in the replay path it reads the next packed word back from that buffer.
 * The buffer cursor at 0x8006F874 is shared by both paths and moves on by 4 on each call. Both
 * paths then leave the mask in S0 and the companion word at 0x800735F4. The method then works out
 * newly set and newly cleared bits against the previous mask, copies the six-word state into four
 * 24-byte records at 0x80073624, and sets two flags from the mask and the companion word's upper
 * bytes. Every register or memory change is mirrored to PgxpCpu when Pgxp.CpuTracking is set, so
 * each tracking call must stay paired with the operation it describes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Numerics;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Uses a 24-byte stack frame with RA at SP+20 and S0 at SP+16, and reloads both from those
        /// slots before returning while the body uses S0 as the working mask. Every exit path also
        /// writes 2 to 0x8006F774.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80050C08(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // nextPc holds SP from before the frame is allocated, so the PGXP tracker can record
            // the old value of register 29.
            uint nextPc = c.SP;
            c.SP -= 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, nextPc); }
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // Mode word: a value of 2 selects the capture-and-record path, and any other value
            // selects replay from the buffer.
            c.V1 = mem.ReadU32(c.V1 + 4294965028u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 4294965028u, c.V1); }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            if (c.V1 == c.V0)
            {
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                {
                    uint __addrPgxpHi = c.A0;
                    // A0 points to the companion word at 0x800735F4, which is also the first
                    // argument to func_80050B4C below.
                    c.A0 = (uint)((int)c.A0 + (int)(13812));
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 13812, c.A0, __addrPgxpHi); }
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU8(c.V0 + 18698u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = mem.ReadU8(c.V1 + 18699u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                {
                    uint __value = c.V0;
                    c.V0 = c.V0 << (8 & 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, __value); }
                }
                {
                    uint __value = c.V1 | c.V0;
                    // The byte at 0x8007490A becomes the high byte and the byte at 0x8007490B the
                    // low byte, and the result is inverted, so a cleared bit in memory becomes a
                    // set bit in the mask. Example: bytes 0xFF and 0xFE give 0xFFFE, which inverts
                    // to 0xFFFF0001, and the later 16-bit masking keeps 0x0001.
                    c.S0 = ~__value;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(16, 3, 2, c.S0, c.V1, c.V0); }
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 + 18700u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 18700u, c.V0); }
                {
                    uint __addrPgxpHi = c.A0;
                    // The second argument to func_80050B4C is 0x800735E0, the start of the
                    // six-word state block that this method fills in below.
                    c.A1 = (uint)((int)c.A0 + (int)(-20));
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 4, -20, c.A1, __addrPgxpHi); }
                }
                // The companion word is copied into place before the call, so func_80050B4C sees
                // it at A0. Its upper two bytes are read back only after the call returns.
                mem.WriteU32(c.A0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); }
                c.RA = 2147814488u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // RA is set to the address just after this call site, so the callee sees the
                // return address it expects.
                func_80050B4C(c, m);
                {
                    uint __value = c.S0;
                    // Drops the upper half of the inverted value, so only the 16 mask bits remain
                    // before the upper bytes are merged in.
                    c.S0 = c.S0 & 65535u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(16, 16, 65535, c.S0, __value); }
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Bytes 2 and 3 of the companion word are read after the call, so any change the
                // call made to them is what gets recorded.
                c.V0 = mem.ReadU8(c.V0 + 13814u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = mem.ReadU8(c.V1 + 13815u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                // A0 now holds the buffer cursor. The packed word goes to the address it points
                // at, and the cursor moves on by one word.
                c.A0 = mem.ReadU32(c.A0 + 4294965364u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 4294965364u, c.A0); }
                {
                    uint __value = c.V0;
                    c.V0 = c.V0 << (16 & 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __value); }
                }
                {
                    uint __value = c.S0;
                    c.S0 = __value | c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(16, 16, 2, c.S0, __value, c.V0); }
                }
                {
                    uint __value = c.V1;
                    c.V1 = c.V1 << (24 & 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 24, c.V1, __value); }
                }
                {
                    uint __value = c.S0;
                    // Packed layout: the mask sits in bits 0-15, the byte at 0x800735F6 in bits
                    // 16-23 and the byte at 0x800735F7 in bits 24-31. Example: mask 0x0001 with
                    // bytes 0x7F and 0x7F packs to 0x7F7F0001.
                    c.S0 = __value | c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(16, 16, 3, c.S0, __value, c.V1); }
                }
                {
                    uint __addrPgxpHi = c.A0;
                    c.V0 = (uint)((int)c.A0 + (int)(4));
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, 4, c.V0, __addrPgxpHi); }
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU32(c.At + 4294965364u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 4294965364u, c.V0); }
                // The advanced cursor is stored first, and the packed word then goes to the
                // pre-increment address still held in A0.
                mem.WriteU32(c.A0, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.A0, c.S0); }
            }
            else
            {
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // Replay path: reads the cursor, advances it by 4, then loads the word at the old
                // cursor, which has the same layout the capture path writes.
                c.V1 = mem.ReadU32(c.V1 + 4294965364u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 4294965364u, c.V1); }
                {
                    uint __addrPgxpHi = c.V1;
                    c.V0 = (uint)((int)c.V1 + (int)(4));
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 4, c.V0, __addrPgxpHi); }
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU32(c.At + 4294965364u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 4294965364u, c.V0); }
                c.S0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.V1, c.S0); }
                c.V0 = 127u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                // The low two bytes of the companion word are not kept in the buffer, so replay
                // fills both of them with 0x7F.
                mem.WriteU8(c.At + 13812u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 13812u, c.V0); }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU8(c.At + 13813u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 13813u, c.V0); }
                {
                    uint __value = c.S0;
                    // Only the low byte of each shift is stored, so sign extension from the
                    // arithmetic shift has no effect. Example: packed 0x7F7F0001 gives 0x7F at
                    // 0x800735F6, 0x7F at 0x800735F7, and mask 0x0001.
                    c.V0 = (uint)((int)c.S0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 16, 16, c.V0, __value); }
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU8(c.At + 13814u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 13814u, c.V0); }
                {
                    uint __value = c.S0;
                    c.V0 = (uint)((int)c.S0 >> 24);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 16, 24, c.V0, __value); }
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU8(c.At + 13815u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 13815u, c.V0); }
            }
            {
                // Both paths meet here with the mask in the low 16 bits of S0. In the capture path
                // this repeats an earlier masking and leaves S0 unchanged.
                uint __value = c.S0;
                c.S0 = c.S0 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(16, 16, 65535, c.S0, __value); }
            }
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // V1 takes the previous call's mask before 0x800735E8 is overwritten with the new one.
            c.V1 = mem.ReadU32(c.V1 + 13800u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 13800u, c.V1); }
            c.V0 = 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // 0x800735EC is set to the constant 3 on every call.
            mem.WriteU32(c.At + 13804u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 13804u, c.V0); }
            {
                uint __value = 0u | c.V1;
                c.V0 = ~__value;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 0, 3, c.V0, 0u, c.V1); }
            }
            {
                uint __value = c.V0;
                // Newly set bits go to 0x800735E0, computed as new and not old. Example: old
                // 0x0003 and new 0x0005 give 0x0004.
                c.V0 = __value & c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 16, c.V0, __value, c.S0); }
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            mem.WriteU32(c.At + 13792u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 13792u, c.V0); }
            {
                uint __value = 0u | c.S0;
                c.V0 = ~__value;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 0, 16, c.V0, 0u, c.S0); }
            }
            {
                uint __value = c.V1;
                // Newly cleared bits go to 0x800735E4, computed as old and not new. With old
                // 0x0003 and new 0x0005 this gives 0x0002.
                c.V1 = __value & c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, __value, c.V0); }
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 + 13812u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 13812u, c.V0); }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // The current mask replaces the previous one only after both differences have been
            // computed from the previous value.
            mem.WriteU32(c.At + 13800u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.At + 13800u, c.S0); }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            mem.WriteU32(c.At + 13796u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At + 13796u, c.V1); }
            c.V1 = 4294901760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            {
                uint __value = c.V0;
                // Keeps bytes 2 and 3 of the companion word. 0x800735F0 becomes 0 when both bytes
                // equal 0x7F and 1 otherwise. Example: 0x7F7F1234 masks to 0x7F7F0000, matches,
                // and stores 0.
                c.V0 = __value & c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, __value, c.V1); }
            }
            c.V1 = 2139029504u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            if (c.V0 == c.V1)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU32(c.At + 13808u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 13808u, 0u); }
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU32(c.At + 13808u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 13808u, c.V0); }
            }
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            {
                uint __addrPgxpHi = c.A0;
                // A0 stays at 0x800735E8 for the whole loop, so all four records receive the same
                // values.
                c.A0 = (uint)((int)c.A0 + (int)(13800));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 13800, c.A0, __addrPgxpHi); }
            }
            {
                uint __addrPgxpHi = c.A0;
                // A1 walks the last word of each record, starting at 0x80073638 and stepping by
                // 24.
                c.A1 = (uint)((int)c.A0 + (int)(80));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 4, 80, c.A1, __addrPgxpHi); }
            }
            c.V1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            // Runs four times: A2 reads 1, 2, 3 and 4 after its increment, and the loop exits once
            // A2 is no longer below 4. Each pass fills the 24-byte record at 0x80073624 plus V1
            // with the words from 0x800735EC, 0x800735E8, 0x800735E0, 0x800735E4, 0x800735F0 and
            // 0x800735F4, in that order.
            while (true)
            {
                // Lets pending interrupts run on each pass.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                {
                    uint __value = c.At;
                    c.At = __value + c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, __value, c.V1); }
                }
                mem.WriteU32(c.At + 13864u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 13864u, c.V0); }
                c.V0 = mem.ReadU32(c.A0 + 4294967288u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4294967288u, c.V0); }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                {
                    uint __value = c.At;
                    c.At = __value + c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, __value, c.V1); }
                }
                mem.WriteU32(c.At + 13868u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 13868u, c.V0); }
                c.V0 = mem.ReadU32(c.A0 + 4294967292u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4294967292u, c.V0); }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                {
                    uint __value = c.At;
                    c.At = __value + c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, __value, c.V1); }
                }
                mem.WriteU32(c.At + 13872u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 13872u, c.V0); }
                c.V0 = mem.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4u, c.V0); }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                {
                    uint __value = c.At;
                    c.At = __value + c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, __value, c.V1); }
                }
                mem.WriteU32(c.At + 13860u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 13860u, c.V0); }
                c.V0 = mem.ReadU32(c.A0 + 12u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 12u, c.V0); }
                {
                    uint __value = c.A2;
                    c.A2 = c.A2 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, __value); }
                }
                mem.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
                c.V0 = mem.ReadU32(c.A0 + 8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 8u, c.V0); }
                {
                    uint __value = c.A1;
                    c.A1 = c.A1 + 24u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 24, c.A1, __value); }
                }
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                {
                    uint __value = c.At;
                    c.At = __value + c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 3, c.At, __value, c.V1); }
                }
                mem.WriteU32(c.At + 13876u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 13876u, c.V0); }
                {
                    uint __value = c.A2;
                    c.V0 = (uint)((int)c.A2 < (int)4 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, 4, c.V0, __value); }
                }
                if (c.V0 == 0u) break;
                {
                    uint __value = c.V1;
                    c.V1 = c.V1 + 24u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 24, c.V1, __value); }
                }
            }
            {
                uint __value = c.V1;
                c.V1 = c.V1 + 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 24, c.V1, __value); }
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 + 13800u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 13800u, c.V0); }
            c.V1 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // The flags at 0x800735F8 and 0x800735FC both start at 1, and the tests below then
            // clear them.
            mem.WriteU32(c.At + 13816u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At + 13816u, c.V1); }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            mem.WriteU32(c.At + 13820u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At + 13820u, c.V1); }
            {
                uint __value = c.V0;
                c.V0 = c.V0 & 61440u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 61440, c.V0, __value); }
            }
            c.V1 = 4294901760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // If any of mask bits 12 to 15 is set, V0 is nonzero with no bits above 15 while V1 is
            // 0xFFFF0000, so the comparison below always clears 0x800735FC. If none is set, V0
            // becomes the companion word's upper half and V1 becomes 0x7F7F0000, so the flag stays
            // 1 only when both upper bytes are 0x7F.
            if (c.V0 == 0u)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 + 13812u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 13812u, c.V0); }
                {
                    uint __value = c.V0;
                    c.V0 = __value & c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, __value, c.V1); }
                }
                c.V1 = 2139029504u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            }
            if (c.V0 != c.V1)
            {
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU32(c.At + 13820u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 13820u, 0u);  }
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 + 13820u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 13820u, c.V0); }
            bool clearFlag = true;
            // 0x800735F8 stays 1 only when 0x800735FC is still 1 and the mask has none of bits 0
            // to 7 or 12 to 15 set; bits 8 to 11 are ignored. Example: mask 0x0300 keeps the flag
            // at 1, while mask 0x0301 clears it.
            if (c.V0 != 0u)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 + 13800u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 13800u, c.V0); }
                {
                    uint __value = c.V0;
                    c.V0 = c.V0 & 61695u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 61695, c.V0, __value); }
                }
                clearFlag = c.V0 != 0u;
                c.V0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            if (clearFlag)
            {
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU32(c.At + 13816u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 13816u, 0u); }
                c.V0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // V0 is 2 on every path that reaches here, so 0x8006F774 always receives 2.
            mem.WriteU32(c.At + 4294965108u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 4294965108u, c.V0); }
            // Restores the registers saved at entry and releases the stack frame.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24u); }
            return;
        }
    }
}
