/*
 * Copies the 32-bit word at offset 28 of the record in A0 into the global word at 0x80098F70. When
 * bit value 4 of A1 is clear, it then calls the routine at 0x8003505C with A0 advanced by 36. The
 * function builds a 24-byte stack frame that keeps RA across that call, and it mirrors every
 * register and memory step to PGXP when CPU tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    // Function start at 0x80021E60 RAM
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80021E60(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint oldSp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp);
        }
        c.V1 = 2148139008u; // lui $3, 0x800A
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        mem.WriteU32(c.SP + 16u, c.RA); // sw $31, 16($29)
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        }
        c.V0 = mem.ReadU32(c.A0 + 28u); // lw $2, 28($4)
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A0 + 28u, c.V0);
        }
        uint oldA1 = c.A1;
        // Only bit value 4 survives, and the caller's A1 is overwritten by the masked value.
        c.A1 = c.A1 & 4u; // andi $5, $5, 4
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(5, 5, (ushort)4, c.A1, oldA1);
        }
        if (c.A1 != 0u) // bnez $5
        {
            // 0x800A0000 minus 0x7090 gives 0x80098F70; both branches store the same value there,
            // so the global is set whatever the flag.
            mem.WriteU32(c.V1 - 28816u, c.V0); // sw $2, -0x7090($3)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 - 28816u, c.V0);
            }
        }
        else
        {
            mem.WriteU32(c.V1 - 28816u, c.V0); // sw $2, -0x7090($3)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 - 28816u, c.V0);
            }
            uint oldA0 = c.A0;
            // The callee receives the address 36 bytes into the record, so a record at 0x80100000
            // is passed as 0x80100024.
            c.A0 = c.A0 + 36u; // addiu $4, $4, 0x24
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, (short)36, c.A0, oldA0);
            }

            // 0x80021E84 is the function start plus 0x24, which is the return point after the call
            // and its delay slot.
            c.RA = 2147622532u; // jal 0x8003505C
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Dispatcher.Call(c, m, 2147700828u);
        }
        // RA comes back from the frame because the call overwrote it, and V0 still holds the
        // loaded word on the flag-set path.
        c.RA = mem.ReadU32(c.SP + 16u); // lw $31, 16($29)
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        }
        uint spBefore = c.SP;
        c.SP = c.SP + 24u; // addiu $29, $29, 0x18
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, spBefore);
        }
    }
}
