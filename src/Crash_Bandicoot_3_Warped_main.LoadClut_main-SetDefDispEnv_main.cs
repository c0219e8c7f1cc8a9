/*
 * These routines fill small records in emulated memory through a shared CpuContext, using MIPS
 * calling rules. Arguments arrive in A0–A3, and a fifth one sits on the caller's stack. Results
 * return in V0. S registers and RA are saved in a stack frame and restored before return.
 * LoadClut_main and LoadClut2_main build an 8-byte rectangle on their own stack and pass it, with
 * the caller's data pointer, to LoadImage_main. They then return GetClut_main's result for the
 * same x and y. SetDefDrawEnv_main and SetDefDispEnv_main write default fields into a
 * caller-supplied structure and return its address. When Pgxp.CpuTracking is on, every register or
 * memory step is mirrored to PgxpCpu using MIPS register numbers (29 is SP, 2 is V0, 4–7 are
 * A0–A3, 16–20 are S0–S4, 31 is RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Expects a data pointer in A0 and x, y in A1, A2, and leaves in V0 the low 16 bits of
    /// GetClut_main(x, y). The 40-byte frame holds the rectangle at SP+16..23, saved S0 at +24,
    /// saved S1 at +28 and saved RA at +32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadClut_main(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        
        uint T_BFBD3028 = c.SP;
        
        // Allocates the frame; the matching +40 at the end must stay equal, or the caller's SP and
        // every restored register would be read from the wrong slots.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -40, c.SP, T_BFBD3028);
        
        // A0 is parked in V0 because A0 is overwritten with the rectangle's address before the
        // pointer is handed on as A1.
        c.V0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2, 4, c.V0);
        
        memory.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        
        // x and y go into S0 and S1 because they must survive the LoadImage_main call for reuse as
        // GetClut_main's arguments. The caller's S0 and S1 are stored first so they can be
        // restored.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 5, c.S0);
        
        memory.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        
        c.S1 = c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 6, c.S1);
        
        uint T_BFBD30A8 = c.SP;
        
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, 16, c.A0, T_BFBD30A8);
        
        c.A1 = c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 2, c.A1);
        
        c.V0 = 256u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        
        // Rectangle layout is x at +16, y at +18, width 256 at +20 and height 1 at +22. Halfword
        // stores keep only the low 16 bits, so an x of 0x10040 is stored as 0x0040.
        memory.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        
        memory.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        
        memory.WriteU16(c.SP + 16u, (ushort)c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + 16u, c.S0);
        
        memory.WriteU16(c.SP + 18u, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 18u, c.S1);
        
        memory.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        
        // RA is loaded with a fixed guest return address, as a MIPS call would leave it, so that a
        // callee saving RA stores the value the guest code expects.
        c.RA = 2147795212u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        
        LoadImage_main(c, m);
        
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 16, c.A0);
        
        c.A1 = c.S1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 17, c.A1);
        
        c.RA = 2147795224u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        
        GetClut_main(c, m);
        
        uint T_5A711D48 = c.V0;
        
        // Masks the result to the low 16 bits with zero extension, so 0xFFFF7C10 becomes 0x7C10.
        c.V0 = c.V0 &  65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 65535, c.V0, T_5A711D48);
        
        // Restores RA, S1 and S0 from the frame before SP is raised, because these reads are
        // addressed relative to the lowered SP.
        c.RA = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        
        c.S1 = memory.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        
        c.S0 = memory.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        
        uint T_D8ED5C2B = c.SP;
        
        c.SP = c.SP + 40u ;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 40, c.SP, T_D8ED5C2B);
    }
    
    /// <summary>
    /// Same sequence as LoadClut_main, except that the rectangle is 16 wide instead of 256 and the
    /// guest return-address constants differ.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadClut2_main(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        
        uint T_58784682 = c.SP;
        
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -40, c.SP, T_58784682);
        
        c.V0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2, 4, c.V0);
        
        memory.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        
        c.S0 = c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 5, c.S0);
        
        memory.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        
        c.S1 = c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 6, c.S1);
        
        uint T_438E1F82 = c.SP;
        
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, 16, c.A0, T_438E1F82);
        
        c.A1 = c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 2, c.A1);
        
        // Width 16 is the only stored value that differs from LoadClut_main.
        c.V0 = 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        
        memory.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        
        memory.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        
        memory.WriteU16(c.SP + 16u, (ushort)c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + 16u, c.S0);
        
        memory.WriteU16(c.SP + 18u, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 18u, c.S1);
        
        memory.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        
        c.RA = 2147795312u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        
        LoadImage_main(c, m);
        
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 16, c.A0);
        
        c.A1 = c.S1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 17, c.A1);
        
        c.RA = 2147795324u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        
        GetClut_main(c, m);
        
        uint T_9C147C07 = c.V0;
        
        c.V0 = c.V0 &  65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 65535, c.V0, T_9C147C07);
        
        c.RA = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        
        c.S1 = memory.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        
        c.S0 = memory.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        
        uint T_D0160179 = c.SP;
        
        c.SP = c.SP + 40u ;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 40, c.SP, T_D0160179);
    }
    
    /// <summary>
    /// Fills the structure at A0 from x in A1, y in A2, width in A3 and height taken as a fifth
    /// argument from the caller's stack, then returns the structure's address in V0. S0–S4 and RA
    /// are saved at SP+16..36 and restored at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDefDrawEnv_main(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        
        uint T_0DA75CC8 = c.SP;
        
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -40, c.SP, T_0DA75CC8);
        
        memory.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        
        // After the 40-byte frame, the caller's SP+16 (the first stack-passed argument slot) is
        // SP+56 here.
        c.S2 = memory.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 56u, c.S2);
        
        memory.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        
        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 4, c.S1);
        
        memory.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        
        c.S3 = c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(19, 5, c.S3);
        
        memory.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        
        c.S4 = c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(20, 6, c.S4);
        
        memory.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        
        memory.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        
        c.S0 = c.A3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 7, c.S0);
        
        c.RA = 2147795400u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        
        // func_8004BFD4 receives A0–A3 exactly as this method got them. Only its V0 result is used
        // afterward, to pick the height limit below.
        func_8004BFD4(c, m);
        
        c.V1 = 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(3, c.V1);
        
        // The stores read from S registers, not A registers, since the A registers may have been
        // changed by the call. x, y and width go to +0, +2 and +4; height goes to +6 in either
        // branch.
        memory.WriteU16(c.S1, (ushort)c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(19, c.S1, c.S3);
        
        memory.WriteU16(c.S1 + 2u, (ushort)c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(20, c.S1 + 2u, c.S4);
        
        memory.WriteU16(c.S1 + 4u, (ushort)c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.S1 + 4u, c.S0);
        
        // Halfwords +12..+19 and bytes +25..+27 are cleared, and byte +22 is set to 1.
        memory.WriteU16(c.S1 + 12u, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.S1 + 12u, 0u);
        
        memory.WriteU16(c.S1 + 14u, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.S1 + 14u, 0u);
        
        memory.WriteU16(c.S1 + 16u, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.S1 + 16u, 0u);
        
        memory.WriteU16(c.S1 + 18u, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.S1 + 18u, 0u);
        
        memory.WriteU8(c.S1 + 25u, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.S1 + 25u, 0u);
        
        memory.WriteU8(c.S1 + 26u, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.S1 + 26u, 0u);
        
        memory.WriteU8(c.S1 + 27u, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.S1 + 27u, 0u);
        
        memory.WriteU8(c.S1 + 22u, (byte)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.S1 + 22u, c.V1);
        
        // The callee's V0 chooses the limit for the byte at +23. If V0 is 0, a height of 240 gives
        // 1 and 480 gives 0 (limit 257). Otherwise 256 gives 1 and 512 gives 0 (limit 289).
        if (c.V0 == 0u)
        {
            memory.WriteU16(c.S1 + 6u, (ushort)c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(18, c.S1 + 6u, c.S2);
            
            // The comparison is signed, so a height with bit 31 set counts as negative and also
            // yields 1.
            c.V0 = (uint)(((int)c.S2 <  257 ? 1 : 0) != 0 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 18, 257, c.V0, c.S2);
        }
        else
        {
            memory.WriteU16(c.S1 + 6u, (ushort)c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(18, c.S1 + 6u, c.S2);
            
            c.V0 = (uint)(((int)c.S2 <  289 ? 1 : 0) != 0 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 18, 289, c.V0, c.S2);
        }
        
        memory.WriteU8(c.S1 + 23u, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.S1 + 23u, c.V0);
        
        // Copying the structure address into V0 makes it the return value. The remaining stores go
        // through V0, which is the same address as S1.
        c.V0 = c.S1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2, 17, c.V0);
        
        c.V1 = 10u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(3, c.V1);
        
        // x and y are written a second time at +8 and +10. The halfword at +20 gets 10, and the
        // byte at +24 is cleared.
        memory.WriteU16(c.V0 + 8u, (ushort)c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(19, c.V0 + 8u, c.S3);
        
        memory.WriteU16(c.V0 + 10u, (ushort)c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(20, c.V0 + 10u, c.S4);
        
        memory.WriteU16(c.V0 + 20u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.V0 + 20u, c.V1);
        
        memory.WriteU8(c.V0 + 24u, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V0 + 24u, 0u);
        
        // Restores RA and S4 down to S0 from the frame before SP is raised, so the caller gets its
        // own registers back.
        c.RA = memory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        
        c.S4 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        
        c.S3 = memory.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        
        c.S2 = memory.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        
        c.S1 = memory.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        
        c.S0 = memory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        
        uint T_F2B3B318 = c.SP;
        
        c.SP = c.SP + 40u ;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 40, c.SP, T_F2B3B318);
    }
    
    /// <summary>
    /// Leaf routine with no frame. RA is never touched, so it returns straight to the caller. It
    /// fills the structure at A0 with x from A1, y from A2, width from A3 and a height read from
    /// the caller's stack, and returns the address in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDefDispEnv_main(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        
        // With no frame, the fifth argument sits at SP+16 directly. It is loaded first and written
        // last, at +6.
        c.V1 = memory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.SP + 16u, c.V1);
        
        c.V0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2, 4, c.V0);
        
        memory.WriteU16(c.V0, (ushort)c.A1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(5, c.V0, c.A1);
        
        memory.WriteU16(c.V0 + 2u, (ushort)c.A2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(6, c.V0 + 2u, c.A2);
        
        memory.WriteU16(c.V0 + 4u, (ushort)c.A3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(7, c.V0 + 4u, c.A3);
        
        // Clears the four halfwords at +8..+15 and the four bytes at +16..+19, so only the first
        // eight bytes carry the arguments.
        memory.WriteU16(c.V0 + 8u, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.V0 + 8u, 0u);
        
        memory.WriteU16(c.V0 + 10u, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.V0 + 10u, 0u);
        
        memory.WriteU16(c.V0 + 12u, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.V0 + 12u, 0u);
        
        memory.WriteU16(c.V0 + 14u, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.V0 + 14u, 0u);
        
        memory.WriteU8(c.V0 + 17u, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V0 + 17u, 0u);
        
        memory.WriteU8(c.V0 + 16u, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V0 + 16u, 0u);
        
        memory.WriteU8(c.V0 + 19u, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V0 + 19u, 0u);
        
        memory.WriteU8(c.V0 + 18u, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V0 + 18u, 0u);
        
        // Height is truncated to its low 16 bits like the other fields; 0x100F0 is stored as
        // 0x00F0.
        memory.WriteU16(c.V0 + 6u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.V0 + 6u, c.V1);
    }
}
