/*
 * Streams a caller-supplied buffer of halfwords into one register block and then waits on that
 * block's status bits. The block's base address is read from the word at 0x80070000 - 11392. A0
 * gives the source address and A1 the byte count. The count is used up in chunks of at most 64
 * bytes. Each chunk is written halfword by halfword to the single port at base+424. Then bit 4 of
 * the control word at base+426 is set, _spu_Fw1ts_spyro is called, and the code spins until bit
 * 0x400 of base+430 clears. Finally bits 4–5 of base+426 are cleared, and the code waits until the
 * low 11 bits of base+430 match the value read at entry.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80058048(CpuContext c, IMemory m)
    {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory makes this
        // line throw InvalidCastException.
        var ps = (PSMemory)m;
        c.V0 = 2147942400u;
        // Each Pgxp block passes the register numbers (2 = V0, 3 = V1, 17 = S1, and so on) and the
        // values just computed to the precision tracker, and only does so while CpuTracking is on.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // 0x80070000 - 11392 is 0x8006D380. The word stored there is the base pointer for every
        // register access below, and it is reread before each later group of accesses instead of
        // being kept in a register.
        c.V0 = ps.ReadU32(c.V0 - 11392u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 11392u, c.V0);
        }
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // The halfword at 0x80070000 - 11368 is copied unchanged to base+422 a few lines below.
        c.V1 = ps.ReadU16(c.V1 - 11368u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.V1 - 11368u, c.V1);
        }
        uint _oldSP_3 = c.SP;
        // Opens a 48-byte frame. The saved registers go at offsets 24 through 40 and are read back
        // from the same offsets at exit.
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)-48, c.SP, _oldSP_3);
        }
        ps.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        }
        // S1 holds the bytes still to send, and S2 (set from A0 below) holds the advancing source
        // pointer. Both survive the calls because they are saved and restored around the routine.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 5, c.S1);
        }
        ps.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        }
        ps.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        }
        ps.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        }
        ps.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        }
        c.A1 = ps.ReadU16(c.V0 + 430u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, c.V0 + 430u, c.A1);
        }
        c.S2 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 4, c.S2);
        }
        ps.WriteU16(c.V0 + 422u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, c.V0 + 422u, c.V1);
        }
        // S3 keeps the low 11 bits of base+430 as read at entry. The final wait spins until the
        // register shows this value again.
        c.S3 = c.A1 & 0x7FF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(19, 5, (ushort)2047, c.S3, c.A1);
        }
        // RA is set to the resume address the called routine would see, matching the register
        // state a native call would leave.
        c.RA = 0x80058088;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        _spu_Fw1ts_spyro(c, m);
        // A zero byte count skips the whole transfer, and only the final clear-and-wait runs. V0 =
        // (S1 < 65) is computed on both paths because the chunk-size choice on the first pass
        // reads it.
        if (c.S1 == 0)
        {
            uint _oldS1_a = c.S1;
            c.V0 = c.S1 < 65u ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 17, (ushort)65, c.V0, _oldS1_a);
            }
        }
        else
        {
            uint _oldS1_b = c.S1;
            c.V0 = c.S1 < 65u ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 17, (ushort)65, c.V0, _oldS1_b);
            }
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Chunk size S0 is 64 when the remaining count is 65 or more, and otherwise the
                // whole remainder. Example: S1 = 150 gives chunks of 64, 64 and 22.
                if (c.V0 == 0)
                {
                    c.S0 = 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(16, c.S0);
                    }
                }
                else
                {
                    c.S0 = 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(16, c.S0);
                    }
                    c.S0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(16, 17, c.S0);
                    }
                }
                if ((int)c.S0 <= 0)
                {
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(3, 0, c.V1);
                    }
                }
                else
                {
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(3, 0, c.V1);
                    }
                    c.A0 = 2147942400u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    c.A0 = ps.ReadU32(c.A0 - 11392u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.A0 - 11392u, c.A0);
                    }
                    // The do-while runs at least once. V1 counts bytes in steps of 2 and the loop
                    // repeats while V1 < S0 (signed). An odd chunk rounds up: S0 = 5 writes three
                    // halfwords, at V1 = 0, 2 and 4. S2 is not rewound, so the next chunk
                    // continues from where this one stopped.
                    do
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU16(c.S2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.S2, c.V0);
                        }
                        uint _oldS2_41 = c.S2;
                        c.S2 = c.S2 + 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(18, 18, (short)2, c.S2, _oldS2_41);
                        }
                        uint _oldV1_42 = c.V1;
                        c.V1 = c.V1 + 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, (short)2, c.V1, _oldV1_42);
                        }
                        // Every halfword of the chunk goes to the same address, base+424. The
                        // address does not advance with V1.
                        ps.WriteU16(c.A0 + 424u, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.A0 + 424u, c.V0);
                        }
                        uint _lhsV1 = c.V1;
                        uint _rhsS0_a = c.S0;
                        c.V0 = ((int)_lhsV1 < (int)_rhsS0_a) ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 3, 16, c.V0, _lhsV1, _rhsS0_a);
                        }
                    } while (c.V0 != 0);
                }
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = ps.ReadU32(c.V1 - 11392u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V1 - 11392u, c.V1);
                }
                c.A0 = ps.ReadU16(c.V1 + 426u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.V1 + 426u, c.A0);
                }
                // 0xFFCF clears bits 4 and 5, then 0x10 sets bit 4 again. Example: 0x0035 becomes
                // 0x0005, then 0x0015. The other bits are written back as read.
                c.V0 = c.A0 & 0xFFCF;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 4, (ushort)65487, c.V0, c.A0);
                }
                c.A0 = c.V0 | 0x10;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(4, 2, (ushort)16, c.A0, c.V0);
                }
                ps.WriteU16(c.V1 + 426u, (ushort)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(4, c.V1 + 426u, c.A0);
                }
                c.RA = 0x800580F0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                _spu_Fw1ts_spyro(c, m);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = ps.ReadU32(c.V0 - 11392u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 11392u, c.V0);
                }
                c.V0 = ps.ReadU16(c.V0 + 430u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V0 + 430u, c.V0);
                }
                uint _oldV0_a = c.V0;
                c.V0 = c.V0 & 0x400;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)1024, c.V0, _oldV0_a);
                }
                // If bit 0x400 of base+430 is already clear, the bounded wait is skipped.
                if (c.V0 == 0)
                {
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(3, 0, c.V1);
                    }
                }
                else
                {
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(3, 0, c.V1);
                    }
                    uint _oldV1_48 = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)1, c.V1, _oldV1_48);
                    }
                    // V1 counts polls starting at 1. Each pass first checks V1 < 3841, then
                    // rereads base+430 and adds 1 while bit 0x400 is still set. After 3840 polls
                    // plus the first read, the check fails and the timeout path runs.
                    bool timedOut = false;
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = c.V1 < 3841u ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sltiu(2, 3, (ushort)3841, c.V0, c.V1);
                        }
                        if (c.V0 == 0)
                        {
                            // printf gets two fixed addresses in the program image: 0x80011434 in
                            // A0 and 0x80011454 in A1. After printing, the wait ends, and the
                            // chunk loop continues as if the bit had cleared.
                            c.A0 = 2147549184u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(4, c.A0);
                            }
                            uint _oldA0_69 = c.A0;
                            c.A0 = c.A0 + 5172u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 4, (short)5172, c.A0, _oldA0_69);
                            }
                            c.A1 = 2147549184u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(5, c.A1);
                            }
                            uint _oldA1_72 = c.A1;
                            c.A1 = c.A1 + 5204u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 5, (short)5204, c.A1, _oldA1_72);
                            }
                            c.RA = 0x80058138;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            printf(c, m);
                            timedOut = true;
                            break;
                        }
                        c.V0 = 2147942400u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.V0 = ps.ReadU32(c.V0 - 11392u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.V0 - 11392u, c.V0);
                        }
                        c.V0 = ps.ReadU16(c.V0 + 430u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V0 + 430u, c.V0);
                        }
                        uint _oldV0_b = c.V0;
                        c.V0 = c.V0 & 0x400;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 2, (ushort)1024, c.V0, _oldV0_b);
                        }
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        uint _oldV1_87 = c.V1;
                        c.V1 = c.V1 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, (short)1, c.V1, _oldV1_87);
                        }
                    }
                    if (!timedOut)
                    {
                        uint _oldV1_90 = c.V1;
                        c.V1 = c.V1 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, (short)1, c.V1, _oldV1_90);
                        }
                    }
                }
                // Subtracts the chunk just sent. S0 never exceeds S1, so the count reaches exactly
                // zero. Example: 150 becomes 86, then 22, then 0.
                uint _oldS1_55 = c.S1;
                uint _rhsS0 = c.S0;
                c.S1 = _oldS1_55 - _rhsS0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(17, 17, 16, c.S1, _oldS1_55, _rhsS0);
                }
                c.RA = 0x80058168;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // _spu_Fw1ts_spyro is called twice in a row after every chunk, once per call site.
                _spu_Fw1ts_spyro(c, m);
                c.RA = 0x80058170;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                _spu_Fw1ts_spyro(c, m);
                // The chunk loop ends only when the remaining count is zero. Otherwise V0 is
                // recomputed so that the next pass can pick its chunk size.
                if (c.S1 == 0)
                {
                    break;
                }
                uint _oldS1_c = c.S1;
                c.V0 = c.S1 < 65u ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 17, (ushort)65, c.V0, _oldS1_c);
                }
            }
            uint _oldS1_d = c.S1;
            c.V0 = c.S1 < 65u ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 17, (ushort)65, c.V0, _oldS1_d);
            }
        }
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = ps.ReadU32(c.V0 - 11392u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 11392u, c.V0);
        }
        c.A0 = ps.ReadU16(c.V0 + 426u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, c.V0 + 426u, c.A0);
        }
        c.V1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(3, 0, c.V1);
        }
        uint _oldA0_153 = c.A0;
        // Clears bits 4 and 5 of base+426 without setting either one, undoing the bit 4 set inside
        // the chunk loop.
        c.A0 = c.A0 & 0xFFCF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(4, 4, (ushort)65487, c.A0, _oldA0_153);
        }
        ps.WriteU16(c.V0 + 426u, (ushort)c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(4, c.V0 + 426u, c.A0);
        }
        // V0 still holds the base pointer read at the start of this block, so base+430 is read
        // without reloading the pointer.
        c.V0 = ps.ReadU16(c.V0 + 430u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.V0 + 430u, c.V0);
        }
        uint _oldS3_165 = c.S3;
        // S3 already fits in 11 bits, so masking it with 0xFFFF leaves it unchanged. A1 becomes
        // the target for the comparisons below.
        c.A1 = c.S3 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(5, 19, (ushort)65535, c.A1, _oldS3_165);
        }
        uint _oldV0_166 = c.V0;
        c.V0 = c.V0 & 0x7FF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, (ushort)2047, c.V0, _oldV0_166);
        }
        // If the low 11 bits already equal the value seen at entry, no wait happens.
        if (c.V0 == c.A1)
        {
            uint _oldV1_232 = c.V1;
            c.V1 = c.V1 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)1, c.V1, _oldV1_232);
            }
        }
        else
        {
            uint _oldV1_169 = c.V1;
            c.V1 = c.V1 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)1, c.V1, _oldV1_169);
            }
            bool timedOut = false;
            // Same bound as the earlier wait: up to 3840 further polls of base+430, stopping as
            // soon as its low 11 bits equal A1.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = c.V1 < 3841u ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 3, (ushort)3841, c.V0, c.V1);
                }
                // On timeout, printf gets 0x80011434 again, but a different second address,
                // 0x80011468, from the first wait. The routine then goes on to restore the
                // registers and return.
                if (c.V0 == 0)
                {
                    c.A0 = 2147549184u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    uint _oldA0_187 = c.A0;
                    c.A0 = c.A0 + 5172u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, (short)5172, c.A0, _oldA0_187);
                    }
                    c.A1 = 2147549184u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    uint _oldA1_190 = c.A1;
                    c.A1 = c.A1 + 5224u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, (short)5224, c.A1, _oldA1_190);
                    }
                    c.RA = 0x800581CC;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    printf(c, m);
                    timedOut = true;
                    break;
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = ps.ReadU32(c.V0 - 11392u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 11392u, c.V0);
                }
                c.V0 = ps.ReadU16(c.V0 + 430u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V0 + 430u, c.V0);
                }
                uint _oldV0_c = c.V0;
                c.V0 = c.V0 & 0x7FF;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)2047, c.V0, _oldV0_c);
                }
                // A1 still holds the target here, because only the timeout path writes A1 inside
                // this loop.
                if (c.V0 == c.A1)
                {
                    break;
                }
                uint _oldV1_218 = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)1, c.V1, _oldV1_218);
                }
            }
            if (!timedOut)
            {
                uint _oldV1_224 = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)1, c.V1, _oldV1_224);
                }
            }
        }
        // Restores RA and S0–S3 from the offsets where they were saved, then releases the 48-byte
        // frame.
        c.RA = ps.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        }
        c.S3 = ps.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        }
        c.S2 = ps.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        }
        c.S1 = ps.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        }
        c.S0 = ps.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        }
        uint _oldSP_56 = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)48, c.SP, _oldSP_56);
        }
    }
}
