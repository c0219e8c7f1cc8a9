using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class Crash_Bandicoot_3_Warped_main {
    // func _SsReadDeltaValue @ 0x80013654 (s0..s7 callee-saved, ra sret)

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SsReadDeltaValue(CpuContext c, IMemory m)
    {
        // Computes the address of the sequence record: the word at 0x8006D7F0 plus a0*4 selects
        // the record base, and a1 picks a 176-byte record inside it.
        var mp = (PSMemory)m;
        // 80013654: sll $a0, $a0, 16
        uint t80013660 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t80013660);
        // 80013658: sra $a0, $a0, 14
        uint t80013664 = c.A0;
        // Sign-extends the low 16 bits of a0 and multiplies by 4 in one step, making it a byte
        // offset into a table of 32-bit pointers. For example, a0 = 3 gives 12.
        c.A0 = (uint)((int)c.A0 >> 14);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 14, c.A0, t80013664);
        // 8001365c: sll $a1, $a1, 16
        uint t80013668 = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, t80013668);
        // 80013660: sra $a1, $a1, 16
        uint t8001366C = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, t8001366C);
        // 80013664: sll $v0, $a1, 1
        uint t80013670 = c.A1; c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, t80013670);
        // 80013668: addu $v0, $v0, $a1
        uint t8001366Cb; t8001366Cb = c.V0; uint t80013674 = c.A1; c.V0 = t8001366Cb + t80013674;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t8001366Cb, t80013674);
        // 8001366c: sll $v0, $v0, 2
        uint t80013668b; t80013668b = c.V0; c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t80013668b);
        // 80013670: subu $v0, $v0, $a1
        uint t8001367C; t8001367C = c.V0; uint t80013684 = c.A1; c.V0 = t8001367C - t80013684;
        // Together with the two lines before it, this gives v0 = a1*11. For example, a1 = 2 gives
        // 22.
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, t8001367C, t80013684);
        // 80013674: lui $at, 0x8007
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 80013678: addu $at, $at, $a0
        uint t8001367Cb; t8001367Cb = c.At; uint t80013684b; t80013684b = c.A0; c.At = t8001367Cb + t80013684b;
        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, t8001367Cb, t80013684b);
        // 8001367c: lw $v1, -0x2810($at)
        c.V1 = m.ReadU32(c.At - 10256u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.At - 10256u, c.V1);
        // 80013680: sll $v0, $v0, 4
        uint t80013678; t80013678 = c.V0; c.V0 = c.V0 << 4;
        // After this shift v0 = a1*176, so each record in the table is 176 bytes long.
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t80013678);
        // 80013684: addu $a1, $v1, $v0
        uint t80013688; t80013688 = c.V1; uint t8001368C; t8001368C = c.V0; c.A1 = t80013688 + t8001368C;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, t80013688, t8001368C);
        // 80013688: lw $v1, 0x0($a1)
        c.V1 = m.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
        // 80013690: addiu $v0, $v1, 0x1
        uint t80013690; t80013690 = c.V1; c.V0 = c.V1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, t80013690);
        // 80013694: sw $v0, 0x0($a1)
        m.WriteU32(c.A1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
        // 80013698: lbu $a0, 0x0($v1)
        c.A0 = m.ReadU8(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        // 8001369c: andi $v0, $a0, 0x80
        uint t800136A0; t800136A0 = c.A0; c.V0 = c.A0 & 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)128, c.V0, t800136A0);
        // A zero byte returns at once with v0 = 0 and leaves the time counter at offset 0x88
        // unchanged.
        if (c.A0 == 0u)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        // This shift sits in the branch delay slot, so it runs on both paths. Only the single-byte
        // path keeps this value.
        if (c.V0 == 0u)
        {
            // 800136a0: bnez $v0, 0x800136b8
            // 800136a4: sll $v0, $a0, 2
            uint t800136A4; t800136A4 = c.A0; c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, t800136A4);
        }
        else
        {
            // 800136a8: sll $v0, $a0, 2
            uint t8001369C; t8001369C = c.A0; c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, t8001369C);
            // 800136ac: andi $a0, $a0, 0x7f
            uint t80013694; t80013694 = c.A0; c.A0 = c.A0 & 127u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)127, c.A0, t80013694);
            while (true)
            {
                // 800136c0: lw $v1, 0x0($a1)
                Interrupts.Poll(c, m);
                c.V1 = m.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                // 800136c8: addiu $v0, $v1, 0x1
                uint t800136B0; t800136B0 = c.V1; c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, t800136B0);
                // 800136cc: sw $v0, 0x0($a1)
                m.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                // 800136d0: lbu $v1, 0x0($v1)
                c.V1 = m.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // 800136d4: nop 
                // 800136d8: sll $a0, $a0, 7
                uint t800136D0; t800136D0 = c.A0; c.A0 = c.A0 << 7;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 7, c.A0, t800136D0);
                // 800136dc: andi $v0, $v1, 0x7f
                uint t800136D8; t800136D8 = c.V1; c.V0 = c.V1 & 127u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)127, c.V0, t800136D8);
                // 800136e0: andi $v1, $v1, 0x80
                uint t800136DC; t800136DC = c.V1; c.V1 = c.V1 & 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)128, c.V1, t800136DC);
                // The break comes before the add at 800136e8, so the add after the loop supplies
                // the final byte's 7 bits. For example, bytes 0x81 0x00 give 1<<7 + 0 = 128.
                if (c.V1 == 0u) break;
                // 800136e4: bnez $v1, 0x800136b8
                // 800136e8: addu $a0, $a0, $v0
                uint t800136E0; t800136E0 = c.A0; uint t800136E8; t800136E8 = c.V0; c.A0 = t800136E0 + t800136E8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t800136E0, t800136E8);
            }
                // 800136ec: addu $a0, $a0, $v0
            uint t800136E4; t800136E4 = c.A0; uint t800136EC; t800136EC = c.V0; c.A0 = t800136E4 + t800136EC;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t800136E4, t800136EC);
            // 800136f0: sll $v0, $a0, 2
            uint t800136F0; t800136F0 = c.A0; c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, t800136F0);
        }
        // 800136f4: addu $v0, $v0, $a0
        uint t800136F4; t800136F4 = c.V0; uint t800136FC; t800136FC = c.A0; c.V0 = t800136F4 + t800136FC;
        // Together with the shift by 2 before it, this gives v0 = delta*5.
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t800136F4, t800136FC);
        // 800136f8: lw $v1, 0x88($a1)
        c.V1 = m.ReadU32(c.A1 + 136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 136u, c.V1);
        // 800136fc: sll $v0, $v0, 1
        uint t800136F8; t800136F8 = c.V0; c.V0 = c.V0 << 1;
        // Now v0 = delta*10, so each delta unit advances the time counter by 10. For example,
        // delta 128 adds 1280. The addition is unsigned and wraps on overflow. v0 is left holding
        // this scaled value when the method returns.
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t800136F8);
        // 80013704: addu $v1, $v1, $v0
        uint t80013704; t80013704 = c.V1; uint t80013708; t80013708 = c.V0; c.V1 = t80013704 + t80013708;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t80013704, t80013708);
        // 80013708: sw $v1, 0x88($a1)
        m.WriteU32(c.A1 + 136u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 136u, c.V1);
        // 8001370c: jr $ra
        // 80013710: nop 
        return;
    }
}
