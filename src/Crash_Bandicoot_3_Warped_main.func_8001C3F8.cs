/*
 * Walks a zero-terminated byte string, looks up a 20-byte record in the block at A3 for each
 * ordinary byte, optionally draws it, and returns in V0 the largest value of pen x plus (FP << S6)
 * seen at any record. The pen x lives in the stack word at SP+32 and the line position in S2; a
 * byte of 126 starts an escape that moves one of them, changes the scale in FP or the word at
 * SP+104, sets the flag at SP+100, or selects a table word. Control moves by jumps between labels,
 * and every loop passes through an Interrupts.Poll call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Inputs, as the code reads them: A0 is a structure whose words at +188 and +280 are used, A1
    /// the string, A2 the starting pen x, and A3 the record block. The caller's stack words at +16,
    /// +20 and +24 are read here as SP+168, SP+172 and SP+176.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C3F8(CpuContext c, IMemory m)
    {
        // Reserves a 152-byte frame. Saved registers go in SP+112..148, SP+152 and SP+160 are the
        // caller's home slots for A0 and A2, and SP+16..48 hold outgoing arguments and the block
        // passed to the draw call.
        var SP = c.SP;
        c.SP = unchecked(c.SP - 152);
        // Every Pgxp.CpuTracking block hands PgxpCpu the register numbers and the new and old
        // values of the step beside it. Byte loads call Invalidate on the destination register
        // instead.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -152, c.SP, SP); }                    /* addiu $29,$29,-152 */
        m.WriteU32(c.SP + 112, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 112, c.S0); }        /* sw $16,112($29) */
        // S0 is the string cursor for the whole walk, and it is only ever advanced.
        c.S0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }                   /* or $16,$5,$0 */
        m.WriteU32(c.SP + 140, c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 140, c.S7); }        /* sw $23,140($29) */
        c.S7 = c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 7, c.S7); }                   /* or $23,$7,$0 */
        m.WriteU32(c.SP + 136, c.S6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 136, c.S6); }        /* sw $22,136($29) */
        // S6 comes from the caller's stack word at +20. It is the shift count used on every
        // height, width and scale value before that value reaches the pen or line position.
        c.S6 = m.ReadU32(c.SP + 172); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 172, c.S6); }     /* lw $22,172($29) */
        c.T0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }                         /* addiu $8,$0,1 */
        m.WriteU32(c.SP + 144, c.FP); if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 144, c.FP); }        /* sw $30,144($29) */
        // FP starts at 400 because GlyphDone multiplies each advance by FP and divides by 400. At
        // 400 the advance is unchanged, and at 200 it is halved.
        c.FP = 400; if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }                      /* addiu $30,$0,400 */
        // The flag at SP+100 starts at 1. Only the escape at ColorEscape changes it, and it is
        // passed to func_800192F8 as a stack argument.
        m.WriteU32(c.SP + 100, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 100, c.T0); }        /* sw $8,100($29) */
        c.T0 = c.FP; if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 30, c.T0); }                   /* or $8,$30,$0 */
        m.WriteU32(c.SP + 148, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 148, c.RA); }        /* sw $31,148($29) */
        m.WriteU32(c.SP + 132, c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 132, c.S5); }        /* sw $21,132($29) */
        m.WriteU32(c.SP + 128, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 128, c.S4); }        /* sw $20,128($29) */
        m.WriteU32(c.SP + 124, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 124, c.S3); }        /* sw $19,124($29) */
        m.WriteU32(c.SP + 120, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 120, c.S2); }        /* sw $18,120($29) */
        m.WriteU32(c.SP + 116, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 116, c.S1); }        /* sw $17,116($29) */
        m.WriteU32(c.SP + 152, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 152, c.A0); }         /* sw $4,152($29) */
        m.WriteU32(c.SP + 160, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 160, c.A2); }         /* sw $6,160($29) */
        // SP+96 holds the running maximum that is returned, so an empty string or a string that
        // draws nothing returns 0.
        m.WriteU32(c.SP + 96, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 96, 0); }                /* sw $0,96($29) */
        // SP+104 also starts at 400. It is shifted by S6 and subtracted from the line position
        // when the block's word at SP+36 is built.
        m.WriteU32(c.SP + 104, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 104, c.T0); }        /* sw $8,104($29) */
        // The pen x begins at A2, and line breaks reset it to the copy of A2 kept in SP+160.
        m.WriteU32(c.SP + 32, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 32, c.A2); }          /* sw $6,32($29) */
        c.V0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }                        /* lb $2,0($16) */
        c.S2 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }                      /* or $18,$0,$0 */
        // An empty string goes straight to the epilogue and returns 0.
        if (c.V0 == 0) goto Done;
        // S5 holds 126, the escape byte, for the whole function, and every dispatch compares
        // against it.
        c.S5 = 126; if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }                      /* addiu $21,$0,126 */
        uint SP1 = c.SP;
        // Two scratch buffers of 8 bytes each, at SP+80 and SP+88, receive the escape argument
        // bytes before they are passed to func_80048070.
        c.S4 = c.SP + 80; if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 29, 80, c.S4, SP1); }         /* addiu $20,$29,80 */
        uint SP2 = c.SP;
        c.S3 = c.SP + 88; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 29, 88, c.S3, SP2); }         /* addiu $19,$29,88 */
// LineStart is re-entered after each line move made by LineFeed or NewLine.
LineStart:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }                    /* lb $2,0($16) */
CharStart:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // Any byte other than 126, including bytes left after an escape, is handled at PlainChar.
        if (c.V0 != c.S5) goto PlainChar;
EscapeStart:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // Steps past the 126 and reads the escape code byte into V1.
        uint s0Old1 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old1); }                  /* addiu $16,$16,1 */
        c.V1 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }                /* lb $3,0($16) */
        c.V0 = 112; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }                  /* addiu $2,$0,112 */
        // Code 112 is handled inline here, and all other codes go through the comparison tree at
        // EscapeCode.
        if (c.V1 != c.V0) goto EscapeCode;
        uint s0Old2 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old2); }              /* addiu $16,$16,1 */
        c.V1 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }                    /* lb $3,0($16) */
        // Takes the byte after 112 as a selector and reads a word at the pointer in A0+188 minus 4
        // × (selector − 46). For example, selector 48 reads the word 8 bytes below that pointer,
        // and selector 46 reads the word at the pointer itself.
        c.T0 = m.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 152, c.T0); }     /* lw $8,152($29) */
        uint v1Old1 = c.V1;
        c.V1 = c.V1 - 46; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -46, c.V1, v1Old1); }            /* addiu $3,$3,-46 */
        c.V0 = m.ReadU32(c.T0 + 188); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 188, c.V0); }      /* lw $2,188($8) */
        uint v1Old2 = c.V1;
        c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, v1Old2); }         /* sll $3,$3,2 */
        uint lhs1 = c.V0;
        uint rhs1 = c.V1;
        c.V0 = lhs1 - rhs1; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs1, rhs1); }        /* subu $2,$2,$3 */
        c.V1 = m.ReadU32(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }        /* lw $3,0($2) */
        c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }                         /* addiu $2,$0,1 */
        uint s0Old3 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old3); }                  /* addiu $16,$16,1 */
        // If that word is 1, one more string byte is skipped. Otherwise only the code byte and the
        // selector byte are consumed.
        if (c.V1 != c.V0) goto PageChecked;
        uint lhs2 = c.S0;
        uint rhs2 = c.V0;
        c.S0 = lhs2 + rhs2; if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, lhs2, rhs2); }        /* addu $16,$16,$2 */
PageChecked:
        c.V0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }                    /* lb $2,0($16) */
        if (c.V0 == 0) goto Done;
        if (c.V0 != c.S5) goto PlainChar;
        goto EscapeStart;
EscapeCode:
        uint s0Old4 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old4); }                  /* addiu $16,$16,1 */
        uint v1Old3 = c.V1;
        // This branch tree sends 108 to LineFeed, 37 and 110 to NewLine, 99 to ColorEscape, 115 to
        // ScaleEscape, and 120 and 121 to OffsetEscape. Every other code goes to PlainChar.
        c.V0 = ((int) c.V1 < 113) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 113, c.V0, v1Old3); }    /* slti $2,$3,113 */
        if (c.V0 == 0)
        {
            c.V0 = 108; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }              /* addiu $2,$0,108 */
            goto EscapeHigh;
        }
        c.V0 = 108; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }              /* addiu $2,$0,108 */
        if (c.V1 == c.V0)
        {
            uint v1Old4 = c.V1;
            c.V0 = ((int) c.V1 < 109) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 109, c.V0, v1Old4); }    /* slti $2,$3,109 */
            goto LineFeed;
        }
        uint v1Old5 = c.V1;
        c.V0 = ((int) c.V1 < 109) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 109, c.V0, v1Old5); }    /* slti $2,$3,109 */
        if (c.V0 == 0)
        {
            c.V0 = 37; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }      /* addiu $2,$0,37 */
            goto EscapeMiddle;
        }
        c.V0 = 37; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }      /* addiu $2,$0,37 */
        if (c.V1 == c.V0)
        {
            c.V0 = 99; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }      /* addiu $2,$0,99 */
            goto NewLine;
        }
        c.V0 = 99; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }      /* addiu $2,$0,99 */
        if (c.V1 != c.V0) goto PlainChar;
        goto ColorEscape;
EscapeMiddle:
        c.V0 = 110; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }      /* addiu $2,$0,110 */
        if (c.V1 != c.V0) goto PlainChar;
        goto NewLine;
EscapeHigh:
        c.V0 = 115; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }      /* addiu $2,$0,115 */
        uint lhs3 = c.V1;
        uint rhs3 = c.V0;
        c.V0 = ((int) lhs3 < (int) rhs3) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, lhs3, rhs3); }         /* slt $2,$3,$2 */
        if (lhs3 == rhs3) goto ScaleEscape;
        if (c.V0 != 0)
        {
            uint v1Old6 = c.V1;
            c.V0 = ((int) c.V1 < 122) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 122, c.V0, v1Old6); } /* slti $2,$3,122 */
            goto PlainChar;
        }
        uint v1Old7 = c.V1;
        c.V0 = ((int) c.V1 < 122) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 122, c.V0, v1Old7); } /* slti $2,$3,122 */
        if (c.V0 == 0)
        {
            uint v1Old8 = c.V1;
            c.V0 = ((int) c.V1 < 120) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 120, c.V0, v1Old8); }    /* slti $2,$3,120 */
            goto PlainChar;
        }
        uint v1Old9 = c.V1;
        c.V0 = ((int) c.V1 < 120) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 120, c.V0, v1Old9); }    /* slti $2,$3,120 */
        // A1 is the write index into the argument buffer, and OffsetEscape starts it at zero.
        c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }      /* or $5,$0,$0 */
        if (c.V0 != 0) goto PlainChar;
        goto OffsetEscape;
ColorEscape:
        c.V0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }                /* lb $2,0($16) */
        uint s0Old5 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old5); }                    /* addiu $16,$16,1 */
        c.V1 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }                /* lb $3,0($16) */
        uint v0Old1 = c.V0;
        c.V0 = c.V0 ^ 49; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 49, c.V0, v0Old1); }       /* xori $2,$2,49 */
        uint v0Old2 = c.V0;
        c.V0 = (c.V0 < 1) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 1, c.V0, v0Old2); }    /* sltiu $2,$2,1 */
        m.WriteU32(c.SP + 100, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 100, c.V0); }    /* sw $2,100($29) */
        if (c.V1 == c.S5) goto EscapeStart;
        goto PlainChar;
ScaleEscape:
        c.V1 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }                    /* lb $3,0($16) */
        uint s0Old6 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old6); }                      /* addiu $16,$16,1 */
        c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }                       /* or $5,$0,$0 */
        c.A0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }                    /* lb $4,0($16) */
        uint s0Old7 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old7); }                /* addiu $16,$16,1 */
        // If a 126 comes right after the selector, the argument is empty and the buffer receives
        // only the terminating zero.
        if (c.A0 == c.S5) goto ScaleCopied;
        c.A2 = 126; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }                       /* addiu $6,$0,126 */
ScaleCopyLoop:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // The copy stores the current byte and then reads the next one. On finding 126 it steps
        // past it, so S0 ends just after the terminator.
        uint lhs4 = c.S4;
        uint rhs4 = c.A1;
        c.V0 = lhs4 + rhs4; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 5, c.V0, lhs4, rhs4); }       /* addu $2,$20,$5 */
        uint a1Old1 = c.A1;
        c.A1 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, a1Old1); }                  /* addiu $5,$5,1 */
        m.WriteU8(c.V0, (byte)c.A0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.A0); } /* sb $4,0($2) */
        c.A0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }            /* lb $4,0($16) */
        if (c.A0 == c.A2) goto ScaleCopyEnd;
        uint s0Old8 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old8); }              /* addiu $16,$16,1 */
        goto ScaleCopyLoop;
ScaleCopyEnd:
        uint s0Old9 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old9); }                  /* addiu $16,$16,1 */
ScaleCopied:
        uint lhs5 = c.S4;
        uint rhs5 = c.A1;
        c.V0 = lhs5 + rhs5; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 5, c.V0, lhs5, rhs5); }         /* addu $2,$20,$5 */
        // Zero-terminates the copied bytes so func_80048070 receives a terminated buffer in A0.
        m.WriteU8(c.V0, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0); }      /* sb $0,0($2) */
        uint v1Old10 = c.V1;
        c.V1 = c.V1 & 255; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 255, c.V1, v1Old10); }    /* andi $3,$3,255 */
        c.V0 = 120; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }                       /* addiu $2,$0,120 */
        c.A0 = c.S4; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }                   /* or $4,$20,$0 */
        // A selector of 120 makes the call's result the new FP scale. Any other selector stores
        // the result in SP+104 instead.
        if (c.V1 != c.V0) goto ScaleVertical;
        // Each RA constant is the return address that the matching jal would store.
        c.RA = 2147599828; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }               /* jal 0x80048070 */
        func_80048070(c, m);
        c.FP = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 2, c.FP); }                   /* or $30,$2,$0 */
        goto AfterArgument;
ScaleVertical:
        c.RA = 2147599844; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }           /* jal 0x80048070 */
        func_80048070(c, m);
        m.WriteU32(c.SP + 104, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 104, c.V0); }    /* sw $2,104($29) */
        goto AfterArgument;
OffsetEscape:
        c.A0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }                    /* lb $4,0($16) */
        c.V1 = m.ReadU8(c.S0 - 1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }                    /* lb $3,-1($16) */
        uint s0Old10 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old10); }                  /* addiu $16,$16,1 */
        // The copy into the buffer at SP+88 follows the same steps and terminator rule as the
        // ScaleEscape copy.
        if (c.A0 == c.S5) goto OffsetCopied;
        c.A2 = 126; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }               /* addiu $6,$0,126 */
OffsetCopyLoop:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        uint lhs6 = c.S3;
        uint rhs6 = c.A1;
        c.V0 = lhs6 + rhs6; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 5, c.V0, lhs6, rhs6); }       /* addu $2,$19,$5 */
        uint a1Old2 = c.A1;
        c.A1 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, a1Old2); }                  /* addiu $5,$5,1 */
        m.WriteU8(c.V0, (byte)c.A0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.A0); } /* sb $4,0($2) */
        c.A0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }            /* lb $4,0($16) */
        if (c.A0 == c.A2) goto OffsetCopyEnd;
        uint s0Old11 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old11); }              /* addiu $16,$16,1 */
        goto OffsetCopyLoop;
OffsetCopyEnd:
        uint s0Old12 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old12); }                  /* addiu $16,$16,1 */
OffsetCopied:
        uint lhs7 = c.S3;
        uint rhs7 = c.A1;
        c.V0 = lhs7 + rhs7; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 5, c.V0, lhs7, rhs7); }         /* addu $2,$19,$5 */
        m.WriteU8(c.V0, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0); }      /* sb $0,0($2) */
        uint v1Old11 = c.V1;
        c.V1 = c.V1 & 255; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 255, c.V1, v1Old11); }   /* andi $3,$3,255 */
        c.V0 = 120; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }                       /* addiu $2,$0,120 */
        c.A0 = c.S3; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }                   /* or $4,$19,$0 */
        // For code 120 the call's result is added to the pen x at SP+32, and for 121 it is added
        // to the line position S2. For example, 121,53,126 adds func_80048070's result for the
        // string 53 to S2.
        if (c.V1 != c.V0) goto OffsetVertical;
        c.RA = 2147599932; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }               /* jal 0x80048070 */
        func_80048070(c, m);
        c.V1 = m.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 32, c.V1); }      /* lw $3,32($29) */
        uint lhs8 = c.V1;
        uint rhs8 = c.V0;
        c.V1 = lhs8 + rhs8; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs8, rhs8); }        /* addu $3,$3,$2 */
        m.WriteU32(c.SP + 32, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 32, c.V1); }      /* sw $3,32($29) */
        goto AfterArgument;
OffsetVertical:
        c.RA = 2147599960; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }               /* jal 0x80048070 */
        func_80048070(c, m);
        uint lhs9 = c.S2;
        uint rhs9 = c.V0;
        c.S2 = lhs9 + rhs9; if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 18, 2, c.S2, lhs9, rhs9); }        /* addu $18,$18,$2 */
AfterArgument:
        c.V0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }                    /* lb $2,0($16) */
        if (c.V0 != c.S5) goto PlainChar;
        goto EscapeStart;
LineFeed:
        c.V0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }                    /* lb $2,0($16) */
        if (c.V0 == 0) goto Done;
        c.V0 = (uint)(short) m.ReadU16(c.S7 + 26); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S7 + 26, c.V0); }   /* lh $2,26($23) */
        uint shift1 = c.S6;
        uint value1 = c.V0;
        c.V0 = value1 << ((int) shift1 & 31); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int) shift1 & 31, c.V0, value1); }               /* sll $2,$2,$22 */
        uint lhs10 = c.S2;
        uint rhs10 = c.V0;
        c.S2 = lhs10 - rhs10; if (Pgxp.CpuTracking) { PgxpCpu.Sub(18, 18, 2, c.S2, lhs10, rhs10); }       /* subu $18,$18,$2 */
        goto LineStart;
NewLine:
        c.V0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }                    /* lb $2,0($16) */
        if (c.V0 == 0) goto Done;
        c.V0 = (uint)(short) m.ReadU16(c.S7 + 26); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S7 + 26, c.V0); }   /* lh $2,26($23) */
        c.T0 = m.ReadU32(c.SP + 160); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 160, c.T0); }    /* lw $8,160($29) */
        uint shift2 = c.S6;
        uint value2 = c.V0;
        c.V0 = value2 << ((int) shift2 & 31); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int) shift2 & 31, c.V0, value2); }               /* sll $2,$2,$22 */
        uint lhs11 = c.S2;
        uint rhs11 = c.V0;
        c.S2 = lhs11 - rhs11; if (Pgxp.CpuTracking) { PgxpCpu.Sub(18, 18, 2, c.S2, lhs11, rhs11); }       /* subu $18,$18,$2 */
        m.WriteU32(c.SP + 32, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 32, c.T0); }      /* sw $8,32($29) */
        goto LineStart;
PlainChar:
        c.A0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }                /* lb $4,0($16) */
        c.V0 = 10; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }                   /* addiu $2,$0,10 */
        if (c.A0 != c.V0) goto NotLineBreak;
        c.V0 = 38; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }                   /* addiu $2,$0,38 */
        c.V0 = (uint)(short) m.ReadU16(c.S7 + 26); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S7 + 26, c.V0); }   /* lh $2,26($23) */
        c.T0 = m.ReadU32(c.SP + 160); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 160, c.T0); }    /* lw $8,160($29) */
        uint shift3 = c.S6;
        uint value3 = c.V0;
        c.V0 = value3 << ((int) shift3 & 31); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int) shift3 & 31, c.V0, value3); }               /* sll $2,$2,$22 */
        uint lhs12 = c.S2;
        uint rhs12 = c.V0;
        c.S2 = lhs12 - rhs12; if (Pgxp.CpuTracking) { PgxpCpu.Sub(18, 18, 2, c.S2, lhs12, rhs12); }       /* subu $18,$18,$2 */
        m.WriteU32(c.SP + 32, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 32, c.T0); }      /* sw $8,32($29) */
        goto Advance;
NotLineBreak:
        c.V0 = 38; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }                   /* addiu $2,$0,38 */
        if (c.A0 == c.V0)
        {
            uint shift4 = c.S6;
            uint value4 = c.FP;
            c.V0 = value4 << ((int) shift4 & 31); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 30, (int) shift4 & 31, c.V0, value4); }     /* sll $2,$30,$22 */
            goto Done;
        }
        uint shift5 = c.S6;
        uint value5 = c.FP;
        // A1 is the pen x plus the scale shifted by S6. It is stored at SP+44 and compared against
        // the running maximum.
        c.V0 = value5 << ((int) shift5 & 31); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 30, (int) shift5 & 31, c.V0, value5); } /* sll $2,$30,$22 */
        c.V1 = m.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 32, c.V1); }  /* lw $3,32($29) */
        c.T0 = m.ReadU32(c.SP + 104); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 104, c.T0); } /* lw $8,104($29) */
        uint lhs13 = c.V1;
        uint rhs13 = c.V0;
        c.A1 = lhs13 + rhs13; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 3, 2, c.A1, lhs13, rhs13); }       /* addu $5,$3,$2 */
        uint a0Old1 = c.A0;
        // Computes 20 × byte − 632, which puts byte 32's record at A3+8 and each following byte 20
        // bytes further on. For example, byte 65 gives A3+668.
        c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, a0Old1); }      /* sll $2,$4,2 */
        uint lhs14 = c.V0;
        uint rhs14 = c.A0;
        c.V0 = lhs14 + rhs14; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lhs14, rhs14); }        /* addu $2,$2,$4 */
        uint v0Old3 = c.V0;
        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, v0Old3); }      /* sll $2,$2,2 */
        uint v0Old4 = c.V0;
        c.V0 = c.V0 - 632; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -632, c.V0, v0Old4); }          /* addiu $2,$2,-632 */
        uint lhs15 = c.S7;
        uint rhs15 = c.V0;
        c.S1 = lhs15 + rhs15; if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 23, 2, c.S1, lhs15, rhs15); }       /* addu $17,$23,$2 */
        uint shift6 = c.S6;
        uint value6 = c.T0;
        c.V1 = value6 << ((int) shift6 & 31); if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 8, (int) shift6 & 31, c.V1, value6); }               /* sll $3,$8,$22 */
        m.WriteU32(c.SP + 44, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 44, c.A1); }      /* sw $5,44($29) */
        // SP+48 gets the line position plus the record's signed halfword at +18 shifted by S6.
        // SP+36 gets that value minus SP+104 shifted by S6.
        c.V0 = (uint)(short) m.ReadU16(c.S1 + 18); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 18, c.V0); }   /* lh $2,18($17) */
        c.T0 = m.ReadU32(c.SP + 96); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 96, c.T0); }     /* lw $8,96($29) */
        uint shift7 = c.S6;
        uint value7 = c.V0;
        c.V0 = value7 << ((int) shift7 & 31); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int) shift7 & 31, c.V0, value7); }               /* sll $2,$2,$22 */
        uint lhs16 = c.S2;
        uint rhs16 = c.V0;
        c.V0 = lhs16 + rhs16; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, lhs16, rhs16); }        /* addu $2,$18,$2 */
        m.WriteU32(c.SP + 48, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 48, c.V0); }    /* sw $2,48($29) */
        uint lhs17 = c.V0;
        uint rhs17 = c.V1;
        c.V0 = lhs17 - rhs17; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs17, rhs17); }        /* subu $2,$2,$3 */
        m.WriteU32(c.SP + 36, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 36, c.V0); }    /* sw $2,36($29) */
        uint lhs18 = c.T0;
        uint rhs18 = c.A1;
        // Keeps the signed maximum of A1 in SP+96. This is the function's return value.
        c.V0 = ((int) lhs18 < (int) rhs18) ? 1U : 0U; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 5, c.V0, lhs18, rhs18); }        /* slt $2,$8,$5 */
        if (c.V0 == 0) goto WidthChecked;
        m.WriteU32(c.SP + 96, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 96, c.A1); }     /* sw $5,96($29) */
WidthChecked:
        c.T0 = m.ReadU32(c.SP + 176); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 176, c.T0); }    /* lw $8,176($29) */
        if (c.T0 == 0) goto GlyphDone;
        // A record whose first word is zero is not drawn, but it still advances the pen.
        c.V0 = m.ReadU32(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }        /* lw $2,0($17) */
        uint s1Old1 = c.S1;
        c.A0 = c.S1 + 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 4, c.A0, s1Old1); }            /* addiu $4,$17,4 */
        if (c.V0 == 0) goto GlyphDone;
        uint s7Old1 = c.S7;
        c.A1 = c.S7 + 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 23, 4, c.A1, s7Old1); }  /* addiu $5,$23,4 */
        c.RA = 2147600236; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }       /* jal 0x80019090 */
        // func_80019090 receives the record address plus 4 in A0 and A3+4 in A1.
        func_80019090(c, m);
        c.T0 = m.ReadU32(c.SP + 176); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 176, c.T0); } /* lw $8,176($29) */
        // Builds the call to func_800192F8. A0 is the original A0, A1 the record, A2 the word at
        // A0+280, and A3 the caller's word at +16. The stack slots hold a pointer to SP+32, the
        // caller's word at +24, the flag from SP+100, and zero.
        c.A0 = m.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 152, c.A0); } /* lw $4,152($29) */
        c.A3 = m.ReadU32(c.SP + 168); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 168, c.A3); } /* lw $7,168($29) */
        m.WriteU32(c.SP + 20, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 20, c.T0); } /* sw $8,20($29) */
        c.T0 = m.ReadU32(c.SP + 100); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 100, c.T0); } /* lw $8,100($29) */
        uint spOld1 = c.SP;
        c.V0 = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 32, c.V0, spOld1); }   /* addiu $2,$29,32 */
        m.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); } /* sw $2,16($29) */
        m.WriteU32(c.SP + 28, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28, 0); }    /* sw $0,28($29) */
        m.WriteU32(c.SP + 24, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 24, c.T0); } /* sw $8,24($29) */
        c.T0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }                /* or $8,$4,$0 */
        c.A2 = m.ReadU32(c.T0 + 280); if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.T0 + 280, c.A2); } /* lw $6,280($8) */
        c.A1 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }               /* or $5,$17,$0 */
        c.RA = 2147600288; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }       /* jal 0x800192F8 */
        func_800192F8(c, m);
GlyphDone:
        c.V0 = (uint)(short) m.ReadU16(c.S1 + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 16, c.V0); }   /* lh $2,16($17) */
        uint shift8 = c.S6;
        uint value8 = c.V0;
        c.V0 = value8 << ((int) shift8 & 31); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int) shift8 & 31, c.V0, value8); }               /* sll $2,$2,$22 */
        uint lhs19 = c.V0;
        uint rhs19 = c.FP;
        // Only the low 32 bits of this product are kept, so the division below works on a 32-bit
        // signed value.
        long product1 = (long)(int)lhs19 * (long)(int)rhs19;
        c.LO = (uint)product1; c.HI = (uint)(product1 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 30, c.HI, c.LO, lhs19, rhs19, true); }/* mult $2,$30 */
        c.V0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }                 /* mflo $2 */
        // Multiplying by 0x51EB851F, keeping HI and shifting right by 7 divides by 400. For
        // example, an advance of 2000 gives HI 640, and 640 >> 7 = 5, which is 2000 / 400.
        c.V1 = 1374355456; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }                  /* lui $3,0x51eb */
        uint v1Old12 = c.V1;
        c.V1 = c.V1 | 34079; if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 34079, c.V1, v1Old12); } /* ori $3,$3,34079 */
        uint lhs20 = c.V0;
        uint rhs20 = c.V1;
        long product2 = (long)(int)lhs20 * (long)(int)rhs20;
        c.LO = (uint)product2; c.HI = (uint)(product2 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs20, rhs20, true); }/* mult $2,$3 */
        uint v0Old5 = c.V0;
        // Subtracting the sign word (−1 for negative values) rounds a negative quotient toward
        // zero, as signed division does.
        c.V0 = (uint)((int) c.V0 >> 31); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, v0Old5); }        /* sra $2,$2,31 */
        c.V1 = c.HI; if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }                 /* mfhi $3 */
        uint v1Old13 = c.V1;
        c.A0 = (uint)((int) c.V1 >> 7); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 3, 7, c.A0, v1Old13); }        /* sra $4,$3,7 */
        c.V1 = m.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 32, c.V1); }  /* lw $3,32($29) */
        uint lhs21 = c.A0;
        uint rhs21 = c.V0;
        c.A0 = lhs21 - rhs21; if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs21, rhs21); }        /* subu $4,$4,$2 */
        uint lhs22 = c.V1;
        uint rhs22 = c.A0;
        c.V1 = lhs22 + rhs22; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, lhs22, rhs22); }        /* addu $3,$3,$4 */
        m.WriteU32(c.SP + 32, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 32, c.V1); }  /* sw $3,32($29) */
Advance:
        uint s0Old13 = c.S0;
        c.S0 += 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, s0Old13); }                  /* addiu $16,$16,1 */
        c.V0 = m.ReadU8(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }                    /* lb $2,0($16) */
        if (c.V0 != 0) goto CharStart;
Done:
        c.V0 = m.ReadU32(c.SP + 96); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 96, c.V0); }     /* lw $2,96($29) */
        c.RA = m.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 148, c.RA); }   /* lw $31,148($29) */
        c.FP = m.ReadU32(c.SP + 144); if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 144, c.FP); }   /* lw $30,144($29) */
        c.S7 = m.ReadU32(c.SP + 140); if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 140, c.S7); }   /* lw $23,140($29) */
        c.S6 = m.ReadU32(c.SP + 136); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 136, c.S6); }   /* lw $22,136($29) */
        c.S5 = m.ReadU32(c.SP + 132); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 132, c.S5); }   /* lw $21,132($29) */
        c.S4 = m.ReadU32(c.SP + 128); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 128, c.S4); }   /* lw $20,128($29) */
        c.S3 = m.ReadU32(c.SP + 124); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 124, c.S3); }   /* lw $19,124($29) */
        c.S2 = m.ReadU32(c.SP + 120); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 120, c.S2); }   /* lw $18,120($29) */
        c.S1 = m.ReadU32(c.SP + 116); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 116, c.S1); }   /* lw $17,116($29) */
        c.S0 = m.ReadU32(c.SP + 112); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 112, c.S0); }   /* lw $16,112($29) */
        uint spOld2 = c.SP;
        c.SP = c.SP + 152; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 152, c.SP, spOld2); }        /* addiu $29,$29,152 */
    }
}
