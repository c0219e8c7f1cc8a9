/*
 * Three setup routines run against the emulated CPU context `c` and guest memory `m`, each inside
 * a 32-byte stack frame that keeps the caller's return address at SP+24. `func_80012294_spyro`
 * sends a command through the CD routines and seeds a few words and bytes around 0x8020371C.
 * `func_80012320` stores one helper's result and passes it, with constants, to two further
 * helpers. `func_8001238C` fills a 48-entry table at 0x80203720 from two source tables, and
 * returns 1. Values move between calls in the usual MIPS way: arguments go in A0–A3 (and on the
 * stack from SP+16) and results come back in V0, so the order of register writes around each call
 * matters.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012294_spyro(CpuContext c, IMemory m)
    {
        // `q` is the same memory object, cast to `PSMemory` for its typed reads and writes; the
        // direct cast throws if `m` is some other `IMemory`.
        var q = (PSMemory)m;
        // Function: func_80012294_spyro
        // Address: 0x80012294
        // => addiu $sp, $sp, -0x20
        uint r0 = c.SP;
        // Reserve 32 bytes: SP+16 holds an argument byte and SP+24 the saved return address, and
        // both must stay inside this frame until it is released at the end.
        c.SP = (uint)(c.SP + (-32));
        // Each Pgxp line reports the step just before it to the tracker, and only when
        // `CpuTracking` is on; it is handed values, not `c`, so the emulated registers come only
        // from the line it follows.
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-32, c.SP, r0); }
        // => li $v0, 0x80
        c.V0 = (uint)128;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // => sw $ra, 0x18($sp)
        q.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA); }
        // => sb $v0, 0x10($sp)
        q.WriteU8(c.SP + 16, (byte)c.V0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 16, c.V0); }
        // Before each call, `c.RA` is set to the address after the call site, the value a
        // jump-and-link would leave, so callees that save and restore RA see the expected return
        // address.
        c.RA = 0x800122A8;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CdInit_spyro(c, m);
        // => addiu $a0, $zero, 0xE
        c.A0 = (uint)14;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
        // => addiu $a1, $sp, 0x10
        uint r1 = c.SP;
        // `CdControl_spyro` receives A0 = 14, A1 = SP+16 (pointing at the 0x80 byte stored above)
        // and A2 = 0.
        c.A1 = (uint)(c.SP + 16);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)16, c.A1, r1); }
        // => move $a2, $zero
        c.A2 = 0;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2); }
        c.RA = 0x800122B8;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CdControl_spyro(c, m);
        // => lui $a0, 0x8001
        c.A0 = unchecked((uint)(32769 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
        // => addiu $a0, $a0, 0x5A8C
        uint r3 = c.A0;
        // A0 becomes 0x80010000 + 0x5A8C = 0x80015A8C, the only argument set for
        // `CdReadCallback_spyro`.
        c.A0 = (uint)(c.A0 + 23180);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)23180, c.A0, r3); }
        c.RA = 0x800122C8;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CdReadCallback_spyro(c, m);
        // => lui $v1, 0x8020
        c.V1 = unchecked((uint)(32800 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
        // => addiu $v1, $v1, 0x371C
        uint r6 = c.V1;
        // V1 = 0x80200000 + 0x371C = 0x8020371C serves as a base: the word 64 is stored at it, and
        // further down bytes are stored at V1+0x21C = 0x80203938.
        c.V1 = (uint)(c.V1 + 14108);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)14108, c.V1, r6); }
        // => li $v0, 0x40
        c.V0 = (uint)64;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // => sw $v0, 0x0($v1)
        q.WriteU32(c.V1 + 0, c.V0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1, c.V0); }
        // => li $v0, 0x7F
        c.V0 = (uint)127;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // => lui $at, 0x8020
        c.At = unchecked((uint)(32800 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At); }
        // => sw $zero, 0x392C($at)
        q.WriteU32(c.At + 14636, 0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.At + 14636, 0); }
        // => lui $at, 0x8020
        c.At = unchecked((uint)(32800 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At); }
        // => sw $zero, 0x3930($at)
        q.WriteU32(c.At + 14640, 0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.At + 14640, 0); }
        // => lui $at, 0x8020
        c.At = unchecked((uint)(32800 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At); }
        // => sb $v0, 0x393A($at)
        q.WriteU8(c.At + 14650, (byte)c.V0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At + 14650, c.V0); }
        // => sb $v0, 0x21C($v1)
        q.WriteU8(c.V1 + 540, (byte)c.V0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 540, c.V0); }
        // => lui $at, 0x8020
        c.At = unchecked((uint)(32800 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At); }
        // => sb $zero, 0x393B($at)
        q.WriteU8(c.At + 14651, (byte)0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At + 14651, 0); }
        // => lui $at, 0x8020
        c.At = unchecked((uint)(32800 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At); }
        // => sb $zero, 0x3939($at)
        q.WriteU8(c.At + 14649, (byte)0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.At + 14649, 0); }
        // => addiu $a0, $v1, 0x21C
        uint r17 = c.V1;
        // A0 = 0x8020371C + 0x21C = 0x80203938, the first of those four bytes, so `CdMix_spyro`
        // gets the address of the values just written.
        c.A0 = (uint)(c.V1 + 540);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 3, (short)540, c.A0, r17); }
        c.RA = 0x80012310;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CdMix_spyro(c, m);
        // => lw $ra, 0x18($sp)
        c.RA = q.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA); }
        // => addiu $sp, $sp, 0x20
        uint r20 = c.SP;
        c.SP = (uint)(c.SP + 32);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, r20); }
        return;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012320(CpuContext c, IMemory m)
    {
        var q = (PSMemory)m;
        // Function: func_80012320
        // Address: 0x80012320
        // => addiu $sp, $sp, -0x20
        uint r0 = c.SP;
        c.SP = (uint)(c.SP + (-32));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-32, c.SP, r0); }
        // => lui $a0, 0x8001
        c.A0 = unchecked((uint)(32769 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
        // => addiu $a0, $a0, 0xDFC
        uint r1 = c.A0;
        // A0 = 0x80010000 + 0xDFC = 0x80010DFC is the only argument set for `func_80015A50`, whose
        // V0 result is kept below.
        c.A0 = (uint)(c.A0 + 3580);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)3580, c.A0, r1); }
        // => sw $ra, 0x18($sp)
        q.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA); }
        c.RA = 0x80012338;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        func_80015A50(c, m);
        // => li $a2, 0x800
        c.A2 = (uint)2048;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
        // => lui $v1, 0x8020
        c.V1 = unchecked((uint)(32800 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
        // => addiu $v1, $v1, 0x2E38
        uint r5 = c.V1;
        // V1 = 0x80200000 + 0x2E38 = 0x80202E38. The result of `func_80015A50` is stored there and
        // then read straight back into A0, so the first argument of the next call is that same
        // result.
        c.V1 = (uint)(c.V1 + 11832);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)11832, c.V1, r5); }
        // => sw $v0, 0x0($v1)
        q.WriteU32(c.V1 + 0, c.V0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1, c.V0); }
        // => li $v0, 0x258
        c.V0 = (uint)600;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // => lw $a0, 0x0($v1)
        c.A0 = q.ReadU32(c.V1 + 0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V1, c.A0); }
        // => lui $a1, 0x8001
        c.A1 = unchecked((uint)(32769 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
        // => lw $a1, 0x1430($a1)
        c.A1 = q.ReadU32(c.A1 + 5168);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1 + 5168, c.A1); }
        // => move $a3, $zero
        c.A3 = 0;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3); }
        // => sw $v0, 0x10($sp)
        q.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0); }
        c.RA = 0x80012364;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        func_80015AFC(c, m);
        // => lui $a0, 0x8020
        c.A0 = unchecked((uint)(32800 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
        // => addiu $a0, $a0, 0x6938
        uint r10 = c.A0;
        // For the second call, A0 = 0x80200000 + 0x6938 = 0x80206938 and A2 = 624 (0x270). A1 is
        // loaded again from 0x80011430 because argument registers are not preserved across
        // `func_80015AFC`.
        c.A0 = (uint)(c.A0 + 26936);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)26936, c.A0, r10); }
        // => lui $a1, 0x8001
        c.A1 = unchecked((uint)(32769 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
        // => lw $a1, 0x1430($a1)
        c.A1 = q.ReadU32(c.A1 + 5168);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1 + 5168, c.A1); }
        // => li $a2, 0x270
        c.A2 = (uint)624;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
        c.RA = 0x8001237C;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        func_80015F54(c, m);
        // => lw $ra, 0x18($sp)
        c.RA = q.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA); }
        // => addiu $sp, $sp, 0x20
        uint r17 = c.SP;
        c.SP = (uint)(c.SP + 32);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, r17); }
        return;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001238C(CpuContext c, IMemory m)
    {
        var q = (PSMemory)m;
        // Function: func_8001238C
        // Address: 0x8001238C
        // => addiu $sp, $sp, -0x20
        uint r0 = c.SP;
        c.SP = (uint)(c.SP + (-32));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-32, c.SP, r0); }
        // => lui $a0, 0x8001
        c.A0 = unchecked((uint)(32769 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
        // => addiu $a0, $a0, 0xE10
        uint r1 = c.A0;
        // A0 = 0x80010E10 goes to `func_80015A50`. Its V0 result is written to the first word of
        // the base table below, so it becomes the base value for row 0.
        c.A0 = (uint)(c.A0 + 3600);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)3600, c.A0, r1); }
        // => sw $ra, 0x18($sp)
        q.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA); }
        c.RA = 0x800123A4;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        func_80015A50(c, m);
        // => lui $v1, 0x8020
        c.V1 = unchecked((uint)(32800 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
        // => addiu $v1, $v1, -0x6F10
        uint r4 = c.V1;
        // V1 = 0x80200000 − 0x6F10 = 0x801F90F0, the start of six base words (0x801F90F0 to
        // 0x801F9104), one read per row through A3.
        c.V1 = (uint)(c.V1 - 28432);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)-28432, c.V1, r4); }
        // => move $t0, $zero
        c.T0 = 0;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 0, c.T0); }
        // => lui $t2, 0x8020
        c.T2 = unchecked((uint)(32800 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2); }
        // => addiu $t2, $t2, -0x7234
        uint r8 = c.T2;
        // T2 = 0x80200000 − 0x7234 = 0x801F8DCC, the start of a 6×8 table of offset words, 32
        // bytes per row.
        c.T2 = (uint)(c.T2 - 29236);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(10, 10, (short)-29236, c.T2, r8); }
        // => move $a3, $v1
        c.A3 = c.V1;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 3, c.A3); }
        // => sw $v0, 0x0($v1)
        q.WriteU32(c.V1 + 0, c.V0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1, c.V0); }
        // The outer loop runs T0 = 0..5, one row per pass: T0 is the row number, T2 the row's
        // start in the offset table, and A3 the address of the row's base word.
        while (true)
        {
            // `Interrupts.Poll` runs at the top of every pass of both loops, so pending interrupts
            // are serviced throughout the 48 inner passes.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // => move $a1, $zero
            c.A1 = 0;
            if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1); }
            // => sll $t1, $t0, 0x3
            uint r11 = c.T0;
            // T1 = row × 8, the index of the row's first entry.
            c.T1 = (uint)(c.T0 << (3 & 0x1F));
            if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(9, 8, 3, c.T1, r11); }
            // => move $a2, $t2
            c.A2 = c.T2;
            if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 10, c.A2); }
            // The inner loop runs A1 = 0..7 over the columns. Each pass writes one 8-byte entry at
            // 0x80203720 + index × 8, where index = row × 8 + column: first the row's base word,
            // then the base plus that column's offset word.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // => addu $a0, $t1, $a1
                uint r16 = c.T1;
                uint r17 = c.A1;
                c.A0 = (uint)(r16 + r17);
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 9, 5, c.A0, r16, r17); }
                // => addiu $a1, $a1, 0x1
                uint r18 = c.A1;
                // A1 is incremented after the index in A0 has been formed but before the loop
                // test, so the entry uses the current column while the test sees the next one.
                c.A1 = (uint)(c.A1 + 1);
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, c.A1, r18); }
                // => lw $v0, 0x0($a3)
                c.V0 = q.ReadU32(c.A3 + 0);
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A3, c.V0); }
                // => sll $a0, $a0, 0x3
                uint r22 = c.A0;
                // Example: row 1, column 2 gives index 10 and byte offset 80, so the writes land
                // at 0x80203770 and 0x80203774, using the base word at 0x801F90F4 and the offset
                // word at 0x801F8DCC + 32 + 8 = 0x801F8DF4.
                c.A0 = (uint)(c.A0 << (3 & 0x1F));
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 3, c.A0, r22); }
                // => lui $at, 0x8020
                c.At = unchecked((uint)(32800 << 16));
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At); }
                // => addu $at, $at, $a0
                uint r23 = c.At;
                uint r24 = c.A0;
                c.At = (uint)(r23 + r24);
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 4, c.At, r23, r24); }
                // => sw $v0, 0x3720($at)
                q.WriteU32(c.At + 14112, c.V0);
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 14112, c.V0); }
                // => lw $v0, 0x0($a3)
                c.V0 = q.ReadU32(c.A3 + 0);
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A3, c.V0); }
                // => lw $v1, 0x0($a2)
                c.V1 = q.ReadU32(c.A2 + 0);
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A2, c.V1); }
                // => addu $v0, $v0, $v1
                uint r26 = c.V0;
                uint r27 = c.V1;
                c.V0 = (uint)(r26 + r27);
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, r26, r27); }
                // => lui $at, 0x8020
                c.At = unchecked((uint)(32800 << 16));
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At); }
                // => addu $at, $at, $a0
                uint r28 = c.At;
                uint r29 = c.A0;
                c.At = (uint)(r28 + r29);
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(1, 1, 4, c.At, r28, r29); }
                // => sw $v0, 0x3724($at)
                q.WriteU32(c.At + 14116, c.V0);
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 14116, c.V0); }
                // => slti $v0, $a1, 0x8
                uint r33 = c.A1;
                // This signed compare ends the inner loop after the column-7 pass, once A1 reaches
                // 8; A2 steps to the next offset word only when the loop goes on.
                c.V0 = (uint)((int)c.A1 < 8 ? 1 : 0);
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, (short)8, c.V0, r33); }
                if (c.V0 == 0) { break; }
                // => addiu $a2, $a2, 0x4
                uint r42 = c.A2;
                c.A2 = (uint)(c.A2 + 4);
                if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, (short)4, c.A2, r42); }
            }
            // => addiu $a2, $a2, 0x4
            uint r44 = c.A2;
            // A2 also moves 4 bytes after the last column, so over a row it advances 32 bytes, the
            // same step T2 takes to the next row.
            c.A2 = (uint)(c.A2 + 4);
            if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, (short)4, c.A2, r44); }
            // => addiu $t2, $t2, 0x20
            uint r45 = c.T2;
            c.T2 = (uint)(c.T2 + 32);
            if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(10, 10, (short)32, c.T2, r45); }
            // => addiu $t0, $t0, 0x1
            uint r43 = c.T0;
            c.T0 = (uint)(c.T0 + 1);
            if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 8, (short)1, c.T0, r43); }
            // => slti $v0, $t0, 0x6
            uint r46 = c.T0;
            // The outer loop ends after row 5, once T0 reaches 6; otherwise A3 steps to the next
            // base word.
            c.V0 = (uint)((int)c.T0 < 6 ? 1 : 0);
            if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 8, (short)6, c.V0, r46); }
            if (c.V0 == 0) { break; }
            // => addiu $a3, $a3, 0x4
            uint r49 = c.A3;
            c.A3 = (uint)(c.A3 + 4);
            if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)4, c.A3, r49); }
        }
        // => addiu $a3, $a3, 0x4
        uint r53 = c.A3;
        // After the last row, A3 still advances by 4, ending at 0x801F9108.
        c.A3 = (uint)(c.A3 + 4);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)4, c.A3, r53); }
        // => li $v0, 0x40
        c.V0 = (uint)64;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // => lui $at, 0x8020
        c.At = unchecked((uint)(32800 << 16));
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At); }
        // => sw $v0, 0x371C($at)
        q.WriteU32(c.At + 14108, c.V0);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 14108, c.V0); }
        // => lw $ra, 0x18($sp)
        c.RA = q.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA); }
        // => li $v0, 0x1
        c.V0 = (uint)1;
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // => addiu $sp, $sp, 0x20
        uint r60 = c.SP;
        c.SP = (uint)(c.SP + 32);
        if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, r60); }
        return;
    }
}
