/*
 * Takes an object pointer (A0), a record pointer (A1), a string index (A2), a pass-through value
 * (A3) and a fifth argument from the caller's stack. It first calls func_8003C3D0 with values
 * derived from the object. Only if that returns nonzero does it pick the indexed NUL-terminated
 * string from the record and have func_80048120 fill the stack area from SP+32 up to the saved
 * registers at SP+232. It then trims trailing spaces from that text and hands it to func_8001C3F8
 * once or twice. Every register step is mirrored to PgxpCpu when Pgxp.CpuTracking is set, and each
 * loop pass polls interrupts.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C824(CpuContext ctx, IMemory mem) {
        var m = (PSMemory)mem;
        var t_ = ctx.SP;
        // The 264-byte frame holds the saved registers at SP+232..SP+260, the outgoing stack
        // arguments at SP+16..SP+28, and a scratch text area from SP+32 up to SP+231.
        ctx.SP = ctx.SP - 264; if( Pgxp.CpuTracking ) PgxpCpu.Addi(29, 29, -264, ctx.SP, t_);
        m.WriteU32(ctx.SP + 240, ctx.S2 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(18, ctx.SP + 240, ctx.S2 );
        // S2 keeps the object pointer for the whole function; S0, S1 and S6 likewise keep the
        // record pointer, the string index and the fourth argument across the calls below.
        ctx.S2 = ctx.A0; if( Pgxp.CpuTracking ) PgxpCpu.Move(18, 4, ctx.S2);
        m.WriteU32(ctx.SP + 232, ctx.S0 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(16, ctx.SP + 232, ctx.S0 );
        ctx.S0 = ctx.A1; if( Pgxp.CpuTracking ) PgxpCpu.Move(16, 5, ctx.S0);
        m.WriteU32(ctx.SP + 236, ctx.S1 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(17, ctx.SP + 236, ctx.S1 );
        ctx.S1 = ctx.A2; if( Pgxp.CpuTracking ) PgxpCpu.Move(17, 6, ctx.S1);
        m.WriteU32(ctx.SP + 256, ctx.S6 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(22, ctx.SP + 256, ctx.S6 );
        ctx.S6 = ctx.A3; if( Pgxp.CpuTracking ) PgxpCpu.Move(22, 7, ctx.S6);
        ctx.A3 = 0x2670_0000; if( Pgxp.CpuTracking ) PgxpCpu.Lui(7, ctx.A3);
        t_ = ctx.A3;
        // A3 becomes the 32-bit multiplier 0x26705EBF used in the multiply-high scaling below.
        ctx.A3 = ctx.A3 | 0x5EBF; if( Pgxp.CpuTracking ) PgxpCpu.Ori(7, 7, 0x5EBF, ctx.A3, t_);
        t_ = ctx.S2;
        ctx.A0 = ctx.S2 + 96; if( Pgxp.CpuTracking ) PgxpCpu.Addi(4, 18, 96, ctx.A0, t_);
        ctx.A1 = 0x8006_0000; if( Pgxp.CpuTracking ) PgxpCpu.Lui(5, ctx.A1);
        m.WriteU32(ctx.SP + 252, ctx.S5 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(21, ctx.SP + 252, ctx.S5 );
        // The fifth argument sits at the caller's SP+16, which is SP+280 once this frame's 264
        // bytes are subtracted.
        ctx.S5 = m.ReadU32(ctx.SP + 280); if( Pgxp.CpuTracking ) PgxpCpu.Lw(21, ctx.SP + 280, ctx.S5);
        t_ = ctx.A1;
        // A1 ends as 0x80065CF0 and is the second argument of func_8003C3D0; SP+16 below gets
        // 0x80065CB0, 64 bytes lower.
        ctx.A1 = ctx.A1 + 23792; if( Pgxp.CpuTracking ) PgxpCpu.Addi(5, 5, 23792, ctx.A1, t_);
        m.WriteU32(ctx.SP + 260, ctx.RA ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(31, ctx.SP + 260, ctx.RA );
        m.WriteU32(ctx.SP + 248, ctx.S4 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(20, ctx.SP + 248, ctx.S4 );
        m.WriteU32(ctx.SP + 244, ctx.S3 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(19, ctx.SP + 244, ctx.S3 );
        ctx.V1 = m.ReadU32(ctx.S2 + 120); if( Pgxp.CpuTracking ) PgxpCpu.Lw(3, ctx.S2 + 120, ctx.V1);
        ctx.A2 = m.ReadU8(ctx.S2 + 288); if( Pgxp.CpuTracking ) PgxpCpu.Invalidate(6);
        t_ = ctx.A1;
        ctx.V0 = ctx.A1 - 64; if( Pgxp.CpuTracking ) PgxpCpu.Addi(2, 5, -64, ctx.V0, t_);
        m.WriteU32(ctx.SP + 16, ctx.V0 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(2, ctx.SP + 16, ctx.V0 );
        ctx.V0 = 0x3C00; if( Pgxp.CpuTracking ) PgxpCpu.Const(2, ctx.V0);
        uint o_, r_;
        // Takes the absolute value of the word at object+120 before scaling, so the scaled result
        // is never negative except for int.MinValue, which stays negative after negation.
        if( ( (int)ctx.V1 ) < 0 ) {
            o_ = 0; r_ = ctx.V1; ctx.V1 = o_ - r_; if( Pgxp.CpuTracking ) PgxpCpu.Sub(3, 0, 3, ctx.V1, o_, r_);
        }
        {var add__ = ctx.V1;
        var and__ = ctx.A3;
        // Signed 64-bit product; only the high word (HI) is used afterwards, giving
        // value*0x26705EBF/2^32.
        var mult__ = ((long)((int)(add__)) * (long)((int)(and__)));
        ctx.LO = (uint)(mult__); ctx.HI = (uint)(mult__ >> 32); if( Pgxp.CpuTracking ) PgxpCpu.Mult(3, 7, ctx.HI, ctx.LO, add__, and__, true); }
        t_ = ctx.A2;
        ctx.A2 = ctx.A2 - 6; if( Pgxp.CpuTracking ) PgxpCpu.Addi(6, 6, -6, ctx.A2, t_);
        ctx.A3 = m.ReadU32(ctx.A1 + 100); if( Pgxp.CpuTracking ) PgxpCpu.Lw(7, ctx.A1 + 100, ctx.A3);
        t_ = ctx.A2;
        // Sets the flag to 1 only when the byte at object+288 is 6 or 7, because subtracting 6
        // wraps smaller bytes to huge unsigned values; for example 7 gives 1 and passes, while 5
        // gives 0xFFFFFFFF and fails.
        ctx.A2 = ((uint)(ctx.A2) < 2) ? 1u : 0; if( Pgxp.CpuTracking ) PgxpCpu.Sltiu(6, 6, 2, ctx.A2, t_);
        m.WriteU32(ctx.SP + 24, ctx.V0 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(2, ctx.SP + 24, ctx.V0 );
        m.WriteU32(ctx.SP + 20, ctx.A3 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(7, ctx.SP + 20, ctx.A3 );
        ctx.V0 = m.ReadU32(ctx.S2 + 172); if( Pgxp.CpuTracking ) PgxpCpu.Lw(2, ctx.S2 + 172, ctx.V0);
        t_ = ctx.V1;
        // Sign word of the absolute value: 0, or -1 only in the int.MinValue case; subtracting it
        // below rounds a negative quotient toward zero.
        ctx.V1 = (uint)(((int)ctx.V1) >> 31); if( Pgxp.CpuTracking ) PgxpCpu.Sra(3, 3, 31, ctx.V1, t_);
        t_ = ctx.V0;
        ctx.V0 = ctx.V0 >> 18; if( Pgxp.CpuTracking ) PgxpCpu.Srl(2, 2, 18, ctx.V0, t_);
        t_ = ctx.V0;
        ctx.V0 = ctx.V0 ^ (0x0001); if( Pgxp.CpuTracking ) PgxpCpu.Ori(2, 2, 0x0001, ctx.V0, t_);
        t_ = ctx.V0;
        // The stack argument at SP+28 is 1 when bit 18 of the word at object+172 is clear and 0
        // when it is set.
        ctx.V0 = ctx.V0 & (0x0001); if( Pgxp.CpuTracking ) PgxpCpu.Andi(2, 2, 0x0001, ctx.V0, t_);
        m.WriteU32(ctx.SP + 28, ctx.V0 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(2, ctx.SP + 28, ctx.V0 );
        ctx.T0 = ctx.HI; if( Pgxp.CpuTracking ) PgxpCpu.Mfhi(8, ctx.T0, ctx.HI);
        t_ = ctx.T0;
        ctx.V0 = (uint)(((int)ctx.T0) >> 12); if( Pgxp.CpuTracking ) PgxpCpu.Sra(2, 8, 12, ctx.V0, t_);
        {var sub__ = ctx.V0;
        var subLhs__ = ctx.V1;
        // S3 = (HI >> 12) - sign; for example an absolute value of 1,048,576 gives HI = 157,445,
        // then 157,445 >> 12 = 38, so S3 = 38.
        ctx.S3 = sub__ - subLhs__; if( Pgxp.CpuTracking ) PgxpCpu.Sub(19, 2, 3, ctx.S3, sub__, subLhs__); }
        ctx.A3 = ctx.S3; if( Pgxp.CpuTracking ) PgxpCpu.Move(7, 19, ctx.A3);
        ctx.RA = 0x8001C8D4; if( Pgxp.CpuTracking ) PgxpCpu.Const(31, ctx.RA);
        // Called with A0 = object+96, A1 = 0x80065CF0, A2 = the 6-or-7 flag and A3 = S3, plus the
        // four stack words at SP+16..SP+28.
        func_8003C3D0(ctx, m);
        // A zero result skips all text work and goes straight to the register restore.
        if( ctx.V0 == 0 ) {
            ctx.A1 = ctx.S0; if( Pgxp.CpuTracking ) PgxpCpu.Move(5, 16, ctx.A1);
        } else {
            ctx.A1 = ctx.S0; if( Pgxp.CpuTracking ) PgxpCpu.Move(5, 16, ctx.A1);
            t_ = ctx.A1;
            // The strings of the record begin 12 bytes past its start.
            ctx.S0 = ctx.A1 + 12; if( Pgxp.CpuTracking ) PgxpCpu.Addi(16, 5, 12, ctx.S0, t_);
            // With an index of zero or less, S0 stays on the first string.
            if( ( (int)ctx.S1 ) <= 0 ) {
                ctx.V1 = 0; if( Pgxp.CpuTracking ) PgxpCpu.Move(3, 0, ctx.V1);
            } else {
                ctx.V1 = 0; if( Pgxp.CpuTracking ) PgxpCpu.Move(3, 0, ctx.V1);
                // Walks bytes and counts NUL terminators, leaving the loop on the S1-th one; a
                // nonzero byte never ends the loop because V1 < S1 holds. For example, with S1 = 2
                // and bytes "ab\0cd\0ef\0", it stops at the NUL at offset 5.
                while( true ) {
                    Interrupts.Poll(ctx, mem);
                    ctx.V0 = m.ReadU8(ctx.S0); if( Pgxp.CpuTracking ) PgxpCpu.Invalidate(2);
                    if( ctx.V0 != 0 ) {
                        {var val_ = ctx.V1;
                        var thr_ = ctx.S1;
                        ctx.V0 = ( (int)val_ < (int)thr_ ) ? 1u : 0; if( Pgxp.CpuTracking ) PgxpCpu.Slt(2, 3, 17, ctx.V0, val_, thr_); }
                    } else {
                        {var val_ = ctx.V1;
                        var thr_ = ctx.S1;
                        ctx.V0 = ( (int)val_ < (int)thr_ ) ? 1u : 0; if( Pgxp.CpuTracking ) PgxpCpu.Slt(2, 3, 17, ctx.V0, val_, thr_); }
                        t_ = ctx.V1;
                        ctx.V1 = ctx.V1 + 1; if( Pgxp.CpuTracking ) PgxpCpu.Addi(3, 3, 1, ctx.V1, t_);
                        ctx.V0 = ( ( (int)ctx.V1 ) < ( (int)ctx.S1 ) ) ? 1u : 0; if( Pgxp.CpuTracking ) PgxpCpu.Slt(2, 3, 17, ctx.V0, ctx.V1, ctx.S1);
                    }
                    if( ctx.V0 == 0 ) {
                        break;
                    }
                    t_ = ctx.S0;
                    ctx.S0 = ctx.S0 + 1; if( Pgxp.CpuTracking ) PgxpCpu.Addi(16, 16, 1, ctx.S0, t_);
                }
                t_ = ctx.S0;
                // Steps past that terminator, so S0 points at string number S1 (offset 6, "ef", in
                // the example).
                ctx.S0 = ctx.S0 + 1; if( Pgxp.CpuTracking ) PgxpCpu.Addi(16, 16, 1, ctx.S0, t_);
            }
            // The value at object+264 shifted right by 8 selects a table entry; when it is zero,
            // the word at record+8 is used instead.
            ctx.V0 = m.ReadU32(ctx.S2 + 264); if( Pgxp.CpuTracking ) PgxpCpu.Lw(2, ctx.S2 + 264, ctx.V0);
            ctx.V1 = m.ReadU32(ctx.S2 + 12); if( Pgxp.CpuTracking ) PgxpCpu.Lw(3, ctx.S2 + 12, ctx.V1);
            t_ = ctx.V0;
            ctx.V0 = ctx.V0 >> 8; if( Pgxp.CpuTracking ) PgxpCpu.Srl(2, 2, 8, ctx.V0, t_);
            ctx.A0 = m.ReadU32(ctx.V1 + 36); if( Pgxp.CpuTracking ) PgxpCpu.Lw(4, ctx.V1 + 36, ctx.A0);
            if( ctx.V0 != 0 ) {
                t_ = ctx.V0;
                ctx.V0 = ctx.V0 << 2; if( Pgxp.CpuTracking ) PgxpCpu.Sll(2, 2, 2, ctx.V0, t_);
            } else {
                t_ = ctx.V0;
                ctx.V0 = ctx.V0 << 2; if( Pgxp.CpuTracking ) PgxpCpu.Sll(2, 2, 2, ctx.V0, t_);
                ctx.V0 = m.ReadU32(ctx.A1 + 8); if( Pgxp.CpuTracking ) PgxpCpu.Lw(2, ctx.A1 + 8, ctx.V0);
                t_ = ctx.V0;
                ctx.V0 = ctx.V0 << 2; if( Pgxp.CpuTracking ) PgxpCpu.Sll(2, 2, 2, ctx.V0, t_);
            }
            {var addLhs__ = ctx.A0;
            var add__ = ctx.V0;
            // S1 = address of the chosen 4-byte entry in the table whose base is the word at
            // offset 36 of the structure that object+12 points to.
            ctx.S1 = addLhs__ + add__; if( Pgxp.CpuTracking ) PgxpCpu.Add(17, 4, 2, ctx.S1, addLhs__, add__); }
            t_ = ctx.S1;
            // func_800142B4 gets the address one word past that entry, with 1 and 0 as its other
            // arguments.
            ctx.A0 = ctx.S1 + 4; if( Pgxp.CpuTracking ) PgxpCpu.Addi(4, 17, 4, ctx.A0, t_);
            ctx.A1 = 1; if( Pgxp.CpuTracking ) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0; if( Pgxp.CpuTracking ) PgxpCpu.Move(6, 0, ctx.A2);
            ctx.RA = 0x8001C940; if( Pgxp.CpuTracking ) PgxpCpu.Const(31, ctx.RA);
            func_800142B4(ctx, m);
            // The pointer at object+188 is read with negative offsets: -16 and -20 go to the stack
            // arguments, and -8 and -12 become A2 and A3.
            ctx.A3 = m.ReadU32(ctx.S2 + 188); if( Pgxp.CpuTracking ) PgxpCpu.Lw(7, ctx.S2 + 188, ctx.A3);
            ctx.V1 = m.ReadU32(ctx.A3 - 16); if( Pgxp.CpuTracking ) PgxpCpu.Lw(3, ctx.A3 - 16, ctx.V1);
            t_ = ctx.SP;
            ctx.A0 = ctx.SP + 32; if( Pgxp.CpuTracking ) PgxpCpu.Addi(4, 29, 32, ctx.A0, t_);
            m.WriteU32(ctx.SP + 16, ctx.V1 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(3, ctx.SP + 16, ctx.V1 );
            ctx.V1 = m.ReadU32(ctx.S2 + 188); if( Pgxp.CpuTracking ) PgxpCpu.Lw(3, ctx.S2 + 188, ctx.V1);
            ctx.A1 = ctx.S0; if( Pgxp.CpuTracking ) PgxpCpu.Move(5, 16, ctx.A1);
            ctx.V1 = m.ReadU32(ctx.V1 - 20); if( Pgxp.CpuTracking ) PgxpCpu.Lw(3, ctx.V1 - 20, ctx.V1);
            ctx.S0 = ctx.A0; if( Pgxp.CpuTracking ) PgxpCpu.Move(16, 4, ctx.S0);
            m.WriteU32(ctx.SP + 20, ctx.V1 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(3, ctx.SP + 20, ctx.V1 );
            ctx.A2 = m.ReadU32(ctx.A3 - 8); if( Pgxp.CpuTracking ) PgxpCpu.Lw(6, ctx.A3 - 8, ctx.A2);
            ctx.A3 = m.ReadU32(ctx.A3 - 12); if( Pgxp.CpuTracking ) PgxpCpu.Lw(7, ctx.A3 - 12, ctx.A3);
            // S4 keeps func_800142B4's result because V0 is overwritten by the next call and the
            // result is later passed as a stack argument.
            ctx.S4 = ctx.V0; if( Pgxp.CpuTracking ) PgxpCpu.Move(20, 2, ctx.S4);
            ctx.RA = 0x8001C978; if( Pgxp.CpuTracking ) PgxpCpu.Const(31, ctx.RA);
            func_80048120(ctx, m);
            // If the callee left RA different from the return address set just above, the function
            // returns at once, skipping the register restore at the end.
            if( ctx.RA != 0x8001C978 ) {
                return;
            }
            // Finds the terminating NUL of the text in the scratch area; V1 ends on it, or on the
            // buffer start when the text is empty.
            ctx.V0 = m.ReadU8(ctx.SP + 32); if( Pgxp.CpuTracking ) PgxpCpu.Invalidate(2);
            if( ctx.V0 == 0 ) {
                ctx.V1 = ctx.S0; if( Pgxp.CpuTracking ) PgxpCpu.Move(3, 16, ctx.V1);
            } else {
                ctx.V1 = ctx.S0; if( Pgxp.CpuTracking ) PgxpCpu.Move(3, 16, ctx.V1);
                t_ = ctx.V1;
                ctx.V1 = ctx.V1 + 1; if( Pgxp.CpuTracking ) PgxpCpu.Addi(3, 3, 1, ctx.V1, t_);
                while( true ) {
                    Interrupts.Poll(ctx, mem);
                    ctx.V0 = m.ReadU8(ctx.V1); if( Pgxp.CpuTracking ) PgxpCpu.Invalidate(2);
                    if( ctx.V0 == 0 ) {
                        break;
                    }
                    t_ = ctx.V1;
                    ctx.V1 = ctx.V1 + 1; if( Pgxp.CpuTracking ) PgxpCpu.Addi(3, 3, 1, ctx.V1, t_);
                }
                t_ = ctx.V1;
                ctx.V1 = ctx.V1 + 1; if( Pgxp.CpuTracking ) PgxpCpu.Addi(3, 3, 1, ctx.V1, t_);
                t_ = ctx.V1;
                ctx.V1 = ctx.V1 - 1; if( Pgxp.CpuTracking ) PgxpCpu.Addi(3, 3, -1, ctx.V1, t_);
            }
            // Empty text is left as is; otherwise V1 moves to the last character before trimming.
            if( ctx.V1 == ctx.S0 ) {
                t_ = ctx.V1;
                ctx.V1 = ctx.V1 - 1; if( Pgxp.CpuTracking ) PgxpCpu.Addi(3, 3, -1, ctx.V1, t_);
            } else {
                t_ = ctx.V1;
                ctx.V1 = ctx.V1 - 1; if( Pgxp.CpuTracking ) PgxpCpu.Addi(3, 3, -1, ctx.V1, t_);
                if( ctx.V1 == ctx.S0 ) {
                    ctx.A0 = 32; if( Pgxp.CpuTracking ) PgxpCpu.Const(4, ctx.A0);
                } else {
                    ctx.A0 = 32; if( Pgxp.CpuTracking ) PgxpCpu.Const(4, ctx.A0);
                    // Steps back over spaces (32) but stops at the buffer start without testing
                    // it, so the first character always remains. For example, "AB  " stops on 'B'
                    // at offset 1.
                    do {
                        Interrupts.Poll(ctx, mem);
                        ctx.V0 = m.ReadU8(ctx.V1); if( Pgxp.CpuTracking ) PgxpCpu.Invalidate(2);
                        if( ctx.V0 != ctx.A0 ) {
                            break;
                        }
                        t_ = ctx.V1;
                        ctx.V1 = ctx.V1 - 1; if( Pgxp.CpuTracking ) PgxpCpu.Addi(3, 3, -1, ctx.V1, t_);
                    } while( ctx.V1 != ctx.S0 );
                }
                // Terminates just after the last kept character, giving "AB" in that example.
                m.WriteU8(ctx.V1 + 1, (byte)0 ); if( Pgxp.CpuTracking ) PgxpCpu.InvalidateMem(ctx.V1 + 1, 0);
            }
            // A positive fifth argument uses 0 as the offset; zero or negative fifth arguments get
            // the offset from a first func_8001C3F8 pass.
            if( ( (int)ctx.S5 ) > 0 ) {
                ctx.V0 = 0; if( Pgxp.CpuTracking ) PgxpCpu.Move(2, 0, ctx.V0);
            } else {
                ctx.V0 = 0; if( Pgxp.CpuTracking ) PgxpCpu.Move(2, 0, ctx.V0);
                ctx.A0 = ctx.S2; if( Pgxp.CpuTracking ) PgxpCpu.Move(4, 18, ctx.A0);
                ctx.A1 = ctx.S0; if( Pgxp.CpuTracking ) PgxpCpu.Move(5, 16, ctx.A1);
                ctx.A2 = 0; if( Pgxp.CpuTracking ) PgxpCpu.Move(6, 0, ctx.A2);
                ctx.A3 = ctx.S1; if( Pgxp.CpuTracking ) PgxpCpu.Move(7, 17, ctx.A3);
                m.WriteU32(ctx.SP + 16, ctx.S4 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(20, ctx.SP + 16, ctx.S4 );
                m.WriteU32(ctx.SP + 20, ctx.S3 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(19, ctx.SP + 20, ctx.S3 );
                m.WriteU32(ctx.SP + 24, 0 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(0, ctx.SP + 24, 0 );
                ctx.RA = 0x8001C9F8; if( Pgxp.CpuTracking ) PgxpCpu.Const(31, ctx.RA);
                // This first pass gets the same arguments as the final call except that its third
                // argument and the word at SP+24 are both 0.
                func_8001C3F8(ctx, m);
                if( ctx.S5 == 0 ) {
                    {var subLhs__ = 0u;
                    var sub__ = ctx.V0;
                    // For a fifth argument of zero, the result is negated and halved with rounding
                    // toward zero: 101 becomes -101, adding the sign bit gives -100, and shifting
                    // gives -50.
                    ctx.V0 = subLhs__ - sub__; if( Pgxp.CpuTracking ) PgxpCpu.Sub(2, 0, 2, ctx.V0, subLhs__, sub__); }
                    {ctx.V1 = ctx.V0 >> (int)(31); if( Pgxp.CpuTracking ) PgxpCpu.Srl(3, 2, 31, ctx.V1, ctx.V0);}
                    {var addLhs__ = ctx.V0;
                    var add__ = ctx.V1;
                    ctx.V0 = addLhs__ + add__; if( Pgxp.CpuTracking ) PgxpCpu.Add(2, 2, 3, ctx.V0, addLhs__, add__); }
                    {t_ = ctx.V0;
                    ctx.V0 = (uint)(((int)ctx.V0) >> 1); if( Pgxp.CpuTracking ) PgxpCpu.Sra(2, 2, 1, ctx.V0, t_);}
                } else {
                    {var subLhs__ = 0u;
                    var sub__ = ctx.V0;
                    // For a negative fifth argument, the result is only negated.
                    ctx.V0 = subLhs__ - sub__; if( Pgxp.CpuTracking ) PgxpCpu.Sub(2, 0, 2, ctx.V0, subLhs__, sub__); }
                }
            }
            ctx.A0 = ctx.S2; if( Pgxp.CpuTracking ) PgxpCpu.Move(4, 18, ctx.A0);
            ctx.A1 = ctx.S0; if( Pgxp.CpuTracking ) PgxpCpu.Move(5, 16, ctx.A1);
            ctx.A2 = ctx.V0; if( Pgxp.CpuTracking ) PgxpCpu.Move(6, 2, ctx.A2);
            ctx.A3 = ctx.S1; if( Pgxp.CpuTracking ) PgxpCpu.Move(7, 17, ctx.A3);
            m.WriteU32(ctx.SP + 16, ctx.S4 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(20, ctx.SP + 16, ctx.S4 );
            m.WriteU32(ctx.SP + 20, ctx.S3 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(19, ctx.SP + 20, ctx.S3 );
            m.WriteU32(ctx.SP + 24, ctx.S6 ); if( Pgxp.CpuTracking ) PgxpCpu.Sw(22, ctx.SP + 24, ctx.S6 );
            ctx.RA = 0x8001CA38; if( Pgxp.CpuTracking ) PgxpCpu.Const(31, ctx.RA);
            // Final call: object, trimmed text, the computed offset and the table-entry address,
            // with stack words func_800142B4's result, S3 and the original fourth argument.
            func_8001C3F8(ctx, m);
        }
        // Restores the saved registers and releases the frame in the reverse of the prologue
        // layout.
        ctx.RA = m.ReadU32(ctx.SP + 260); if( Pgxp.CpuTracking ) PgxpCpu.Lw(31, ctx.SP + 260, ctx.RA);
        ctx.S6 = m.ReadU32(ctx.SP + 256); if( Pgxp.CpuTracking ) PgxpCpu.Lw(22, ctx.SP + 256, ctx.S6);
        ctx.S5 = m.ReadU32(ctx.SP + 252); if( Pgxp.CpuTracking ) PgxpCpu.Lw(21, ctx.SP + 252, ctx.S5);
        ctx.S4 = m.ReadU32(ctx.SP + 248); if( Pgxp.CpuTracking ) PgxpCpu.Lw(20, ctx.SP + 248, ctx.S4);
        ctx.S3 = m.ReadU32(ctx.SP + 244); if( Pgxp.CpuTracking ) PgxpCpu.Lw(19, ctx.SP + 244, ctx.S3);
        ctx.S2 = m.ReadU32(ctx.SP + 240); if( Pgxp.CpuTracking ) PgxpCpu.Lw(18, ctx.SP + 240, ctx.S2);
        ctx.S1 = m.ReadU32(ctx.SP + 236); if( Pgxp.CpuTracking ) PgxpCpu.Lw(17, ctx.SP + 236, ctx.S1);
        ctx.S0 = m.ReadU32(ctx.SP + 232); if( Pgxp.CpuTracking ) PgxpCpu.Lw(16, ctx.SP + 232, ctx.S0);
        t_ = ctx.SP;
        ctx.SP = ctx.SP + 264; if( Pgxp.CpuTracking ) PgxpCpu.Addi(29, 29, 264, ctx.SP, t_);
    }
}
