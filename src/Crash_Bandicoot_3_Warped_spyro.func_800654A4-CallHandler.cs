/*
 * Implements five routines over a MIPS-style CpuContext and PSMemory. Two routines map between a
 * value and one of two fixed addresses 240 bytes apart, bzero clears a byte range, one stores
 * three fixed words into a table, and func_80065564 picks a pad routine from bytes in the
 * structure that A0 points to. Arguments arrive in A0 and A1, and results leave in V0. When
 * Pgxp.CpuTracking is on, register changes are mirrored to PgxpCpu by register number, and byte
 * loads invalidate the tracked value. Loops call Interrupts.Poll on every pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800654A4(CpuContext c, IMemory m)
    {
        // A1 counts the slots already compared, A2 holds the result for the current slot (16, then
        // 32), and V1 holds the current slot address.
        c.A1 = (uint)(0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }  // or
        c.A2 = (uint)(16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }  // ori
        // The first slot address is 2147942400 + 8128. The second slot is 240 bytes higher.
        c.V1 = (uint)(2147942400u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }  // lui
        { uint _old = c.V1;
            c.V1 = (uint)(c.V1 + 8128u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)8128), c.V1, _old); } }  // addiu

        while (true)
        {
            Interrupts.Poll(c, m);
            // Trace: if A0 equals the first slot, the result is 16. If A0 equals the second slot,
            // the result is 32. Any other A0 ends the loop with 255.
            if (c.A0 == c.V1)  // beq
            {
                c.V0 = (uint)(c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }  // or
                return;
            }
            c.V0 = (uint)(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }        { uint _old = c.A2;
                c.A2 = (uint)(c.A2 + 16u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)16), c.A2, _old); } }        { uint _old = c.A1;
                c.A1 = (uint)(c.A1 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, _old); } }
            // The signed test against 2 caps the search at two slots. After the second miss, A1 is
            // 2 and the loop breaks.
            c.V0 = (uint)(((int)c.A1) < ((int)2) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, unchecked((short)2), c.V0, c.A1); }
            if (c.V0 != 0)  // bnez
            {
                { uint _old = c.V1;
                    c.V1 = (uint)(c.V1 + 240u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)240), c.V1, _old); } }
                continue;
            }
            break;
        }
        { uint _old = c.V1;
            // On a miss, V1 is left at the first slot plus 480 and V0 is 255, so callers see 255
            // as "no slot".
            c.V1 = (uint)(c.V1 + 240u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)240), c.V1, _old); } }
        c.V0 = (uint)(255u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }  // ori
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800654DC(CpuContext c, IMemory m)
    {
        // Starts from the same first slot address that func_800654A4 compares against.
        c.V0 = (uint)(2147942400u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }  // lui
        { uint _old = c.V0;
            c.V0 = (uint)(c.V0 + 8128u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)8128), c.V0, _old); } }
        { uint _old = c.A0;
            // Only bits 4–7 of A0 pick the slot, and A0 is left masked. For example, 0x15 masks to
            // 0x10, giving the first slot + 240. 0x0F masks to 0, keeping the first slot.
            c.A0 = (uint)(c.A0 & 240u);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)240), c.A0, _old); } }
        if (c.A0 != 0)  // bnez
        {
            { uint _old = c.V0;
                c.V0 = (uint)(c.V0 + 240u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)240), c.V0, _old); } }
        }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void bzero(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // A zero pointer returns V0 = 0 and writes nothing.
        if (c.A0 == 0)  // beqz
        {
            c.V0 = (uint)(0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }  // or
            return;
        }
        c.V0 = (uint)(0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }  // or
        // The length in A1 is tested as signed, so zero or any value with the top bit set writes
        // nothing and returns 0.
        if (((int)c.A1) <= ((int)0))  // blez
        {
            // V0 briefly holds A0 before being overwritten with 0, so the empty-length path
            // returns 0, not the pointer.
            c.V0 = (uint)(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }  // or
            c.V0 = (uint)(0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }  // or
            return;
        }
        // On the writing path, the return value is the start pointer.
        c.V0 = (uint)(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }  // or

        while (true)
        {
            Interrupts.Poll(c, m);
            // Writes one zero byte per pass. A0 advances only while bytes remain, so the last
            // write lands at the start + length − 1.
            ram.WriteU8(c.A0, (byte)(0u));  // sb
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0), 0u); }  // sb
            { uint _old = c.A1;
                c.A1 = (uint)(c.A1 - 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-1)), c.A1, _old); } }
            if (((int)c.A1) > ((int)0))  // bgtz
            {
                { uint _old = c.A0;
                    c.A0 = (uint)(c.A0 + 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, _old); } }
                continue;
            }
            break;
        }
        { uint _old = c.A0;
            // Leaves A0 one past the last cleared byte. Example: A0 = p, A1 = 3 clears p, p+1 and
            // p+2, and ends with A0 = p+3, A1 = 0, V0 = p.
            c.A0 = (uint)(c.A0 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, _old); } }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065530(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // Three values, each 2147876864 plus an offset, are stored to consecutive words at
        // 2147942400 − 4140, −4136 and −4132. V0 ends holding the last of them.
        c.V0 = (uint)(2147876864u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }  // lui
        { uint _old = c.V0;
            c.V0 = (uint)(c.V0 + 21860u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)21860), c.V0, _old); } }
        c.At = (uint)(2147942400u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }  // lui
        ram.WriteU32((c.At - 4140u), c.V0);  // sw
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.At - 4140u), c.V0); }  // sw
        c.V0 = (uint)(2147876864u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }  // lui
        { uint _old = c.V0;
            c.V0 = (uint)(c.V0 + 22904u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)22904), c.V0, _old); } }
        c.At = (uint)(2147942400u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }  // lui
        ram.WriteU32((c.At - 4136u), c.V0);  // sw
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.At - 4136u), c.V0); }  // sw
        c.V0 = (uint)(2147876864u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }  // lui
        { uint _old = c.V0;
            c.V0 = (uint)(c.V0 + 22072u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)22072), c.V0, _old); } }
        c.At = (uint)(2147942400u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }  // lui
        ram.WriteU32((c.At - 4132u), c.V0);  // sw
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.At - 4132u), c.V0); }  // sw
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065564(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        { uint _old = c.SP;
            // Opens a 24-byte frame and saves RA at SP+16, because the nested calls below
            // overwrite RA. It is restored before returning.
            c.SP = (uint)(c.SP - 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, _old); } }
        ram.WriteU32((c.SP + 16u), c.RA);  // sw
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 16u), c.RA); }  // sw
        // The word at A0+60 is itself a pointer. Its first byte is compared with 243.
        c.V0 = ram.ReadU32((c.A0 + 60u));  // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.A0 + 60u), c.V0); }  // lw
        c.V1 = ram.ReadU8(c.V0);  // lbu
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }  // lbu
        c.V0 = (uint)(243u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }  // ori
        bool paraModeOff = false;
        // A first byte of 243 together with a zero byte at A0+232 takes the mode-off path. A first
        // byte of 243 with a nonzero byte at A0+232 falls through to the mode byte check.
        if (c.V1 == c.V0)  // beq
        {
            c.V0 = ram.ReadU8((c.A0 + 232u));  // lbu
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }  // lbu
            paraModeOff = c.V0 == 0;  // beqz
        }
        if (paraModeOff)
        {
            SetParaModeOff(c, m);
        }
        else
        {
            // The byte at A0+70 selects the action. A value of 1 calls _padCmdParaMode_spyro with
            // A1 = 1. A value of 0 calls nothing, 254 takes the mode-off path, 255 calls nothing,
            // and 2–253 go to CallHandler.
            c.V1 = ram.ReadU8((c.A0 + 70u));  // lbu
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }  // lbu
            c.V0 = (uint)(1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }  // ori
            if (c.V1 == c.V0)  // beq
            {
                c.A1 = (uint)(1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }  // ori
                c.RA = (uint)(2147898856u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }  // addiu
                _padCmdParaMode_spyro(c, m);
            }
            else
            {
                c.V0 = (uint)(((int)c.V1) < ((int)2) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)2), c.V0, c.V1); }  // slti
                if (c.V0 != 0)  // bnez
                {
                    if (c.V1 != 0)  // bnez
                        CallHandler(c, m, ram);
                }
                else
                {
                    c.V0 = (uint)(254u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }  // ori
                    if (c.V1 == c.V0)  // beq
                    {
                        SetParaModeOff(c, m);
                    }
                    else
                    {
                        c.V0 = (uint)(255u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }  // ori
                        if (c.V1 != c.V0)  // beq
                            CallHandler(c, m, ram);
                    }
                }
            }
        }

        c.RA = ram.ReadU32((c.SP + 16u));  // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 16u), c.RA); }  // lw
        // V0 is 0 on return whatever branch ran, overwriting any callee result.
        c.V0 = (uint)(0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }  // or
        { uint _old = c.SP;
            c.SP = (uint)(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _old); } }
        return;

        static void SetParaModeOff(CpuContext c, IMemory m)
        {
            // Passes A1 = 0 to _padCmdParaMode_spyro, with A0 still pointing at the same
            // structure.
            c.A1 = (uint)(0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }  // or
            // RA is set to the fixed return address the callee code expects to find, because that
            // code may read or save RA.
            c.RA = (uint)(2147898872u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }  // addiu
            _padCmdParaMode_spyro(c, m);
        }

        static void CallHandler(CpuContext c, IMemory m, PSMemory ram)
        {
            // The word at A0+20 acts as a handler address. A nonzero value is called through
            // Dispatcher.Call. Zero falls back to _padSendAtLoadInfo_spyro with the same A0.
            c.V0 = ram.ReadU32((c.A0 + 20u));  // lw
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.A0 + 20u), c.V0); }  // lw
            if (c.V0 != 0)  // bnez
            {
                c.RA = (uint)(2147898904u);
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            // This fallback uses a different return address from the dispatched call above, so
            // each call site keeps its own RA value.
            c.RA = (uint)(2147898920u);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }  // addiu
            _padSendAtLoadInfo_spyro(c, m);
        }
    }
}
