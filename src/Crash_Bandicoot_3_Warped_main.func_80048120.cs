/*
 * Formats a NUL-terminated, printf-style format string into a byte buffer in emulated memory.
 * Literal bytes are copied as they are. Each '%' specification is parsed into flags, width,
 * precision and modifiers, then rendered from the next four-byte argument word. A 12-byte
 * specification record, the argument pointer and the format cursor all live in the method's own
 * 0x248-byte stack frame. Number digits are built backwards into a scratch area just below that
 * record, and every rendered field goes through one shared padding-and-copy tail, which calls
 * memmove_main with destination, source and count. On return V0 holds the number of bytes written
 * before the terminating NUL.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Register contract, as the body uses it: A0 is the output buffer and A1 the format
        /// string. A2, A3 and the caller's stack words after them are the arguments, consumed in
        /// order. V0 returns the output length. RA and S0–S6 are saved in the prologue and restored
        /// at L_Finish.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048120(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory makes it throw
            // InvalidCastException before anything is written.
            var s = (PSMemory)m;
            // A1–A3 are spilled into the caller's home slots just above the entry SP, so A2, A3
            // and any further stack arguments form one contiguous run of words the argument
            // pointer can walk. Each step is followed by a PgxpCpu call, made only when
            // Pgxp.CpuTracking is on, that mirrors the same register or memory effect into
            // tracking state.
            s.WriteU32(c.SP + 0x4, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x4, c.A1);
            s.WriteU32(c.SP + 0x8, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 0x8, c.A2);
            s.WriteU32(c.SP + 0xC, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 0xC, c.A3);
            { uint _pb = c.SP; c.SP = c.SP - 0x248; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x248)), c.SP, _pb); }
            // S3 is callee-saved, so its caller value is stored before S3 is reused for the rest
            // of the call.
            s.WriteU32(c.SP + 0x234, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x234, c.S3);
            // S3 holds the output buffer base; every output address below is S3 + S2, where S2
            // counts the bytes written so far.
            c.S3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            {uint _base = c.SP; c.V0 = c.SP + 0x250; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x250), c.V0, _base);}
            // RA and the remaining S registers are saved at the top of the frame; L_Finish reloads
            // them from the same offsets, so the two sets must change together.
            s.WriteU32(c.SP + 0x244, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x244, c.RA);
            s.WriteU32(c.SP + 0x240, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x240, c.S6);
            s.WriteU32(c.SP + 0x23C, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x23C, c.S5);
            s.WriteU32(c.SP + 0x238, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x238, c.S4);
            s.WriteU32(c.SP + 0x230, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x230, c.S2);
            s.WriteU32(c.SP + 0x22C, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x22C, c.S1);
            s.WriteU32(c.SP + 0x228, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x228, c.S0);
            // SP+0x24C is A1's home slot (entry SP + 4), rewritten after the frame was made. From
            // here on it is the format cursor and always holds the address of the character
            // currently in A1.
            s.WriteU32(c.SP + 0x24C, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x24C, c.A1);
            // V0 was set to SP+0x250, which is entry SP + 8, the home slot of A2. Stored at
            // SP+0x220 it becomes the argument pointer; each conversion reads one word through it
            // and advances it by 4.
            s.WriteU32(c.SP + 0x220, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x220, c.V0);
            // A1 holds the current format character throughout parsing and is reloaded from the
            // cursor after every advance.
            c.A1 = s.ReadU8(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            // An empty format skips all parsing: S2 stays 0, L_Finish writes only the terminator
            // at S3[0] and the call returns 0.
            if (c.A1 == 0x0)
            {
                c.S2 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            }
            else
            {
                c.S2 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                // S5, S6 and S4 keep '-', '+' and ' ' for the whole loop because V0 and V1 are
                // reused for many temporaries; S2 starts at 0 in both branches.
                c.S5 = 0x2D; if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                c.S6 = 0x2B; if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                c.S4 = 0x20; if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                // V0 = '%' is set before the loop and again at the bottom of each pass, since the
                // loop's first test compares A1 against V0.
                c.V0 = 0x25; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Main loop: each pass handles either one literal byte or one whole '%'
                // specification; L_NextChar then advances and leaves the loop on NUL.
                while (true)
                {
                    // Each loop in this method polls the runtime's interrupt handling once per
                    // pass, so long formats keep servicing pending interrupts.
                    Interrupts.Poll(c, m);
                    // Any byte other than '%' is copied unchanged. V0 = S3 + S2 is its target; the
                    // write and the S2 increment follow the inner block.
                    if (c.A1 != c.V0)
                    {
                        {uint _a = c.S3, _b = c.S2; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, _a, _b);}
                    }
                    else
                    {
                        {uint _a = c.S3, _b = c.S2; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, _a, _b);}
                        // Each specification starts from a fixed 12-byte template at 0x8005E198
                        // (0x80060000 - 0x1E68), copied word by word into SP+0x210..0x21B. Because
                        // of this copy, flags, width and precision never carry over from the
                        // previous specification.
                        c.A1 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        {uint _id = c.A1; c.A1 = c.A1 - 0x1E68; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-0x1E68)), c.A1, _id);}
                        c.V0 = s.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        c.V1 = s.ReadU32(c.A1 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0x4, c.V1);
                        c.A0 = s.ReadU32(c.A1 + 0x8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x8, c.A0);
                        // Record layout used below: SP+0x210 is the flags word, SP+0x214 the width
                        // and SP+0x218 the precision. Byte SP+0x211, which lies inside the flags
                        // word, doubles as the sign or prefix character; the flag bits used are
                        // 0x1 through 0x80.
                        s.WriteU32(c.SP + 0x210, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x210, c.V0);
                        s.WriteU32(c.SP + 0x214, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x214, c.V1);
                        s.WriteU32(c.SP + 0x218, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 0x218, c.A0);
                        // A2 = '#' and V1 = '0' are comparison constants for the flag loop; V0 is
                        // still '%' at this point.
                        c.A2 = 0x23; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V1 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        // Flag loop: each pass advances the cursor by one and classifies the new
                        // character. It exits only on a character other than '-', '+', ' ', '#' or
                        // '0'.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // A0 keeps the cursor value from before the increment, so A0 + 1 is
                            // the character now in A1. The '*' branches below rely on A0 + 2 being
                            // the character after it.
                            c.A0 = s.ReadU32(c.SP + 0x24C); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x24C, c.A0);
                            {uint _ab = c.A0; c.V0 = c.A0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(0x1)), c.V0, _ab);}
                            s.WriteU32(c.SP + 0x24C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x24C, c.V0);
                            c.A1 = s.ReadU8(c.A0 + 0x1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            // '-' sets flag 0x1, which selects left justification in L_EmitField
                            // and later cancels zero padding.
                            if (c.A1 == c.S5)
                            {
                                c.V0 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x210, c.V0);
                                {uint _id = c.V0; c.V0 = c.V0 | 0x1; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x1)), c.V0, _id);}
                                s.WriteU32(c.SP + 0x210, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x210, c.V0);
                            }
                            else if (c.A1 == c.S6)
                            {
                                // '+' sets flag 0x2; signed decimal output then puts '+' before
                                // non-negative values.
                                c.V0 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x210, c.V0);
                                {uint _id = c.V0; c.V0 = c.V0 | 0x2; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x2)), c.V0, _id);}
                                s.WriteU32(c.SP + 0x210, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x210, c.V0);
                            }
                            else if (c.A1 == c.S4)
                            {
                                // ' ' sets no flag bit. The space itself is written into the sign
                                // byte, so a non-negative signed value gets a leading space. '+'
                                // still wins, because the '+' sign is applied later, at conversion
                                // time.
                                s.WriteU8(c.SP + 0x211, (byte)c.A1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x211, c.A1);
                            }
                            else if (c.A1 == c.A2)
                            {
                                // '#' sets flag 0x4, the alternate form: a '0' before octal
                                // digits, '0' plus the conversion character before hex digits, or
                                // a length-prefixed string.
                                c.V0 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x210, c.V0);
                                {uint _id = c.V0; c.V0 = c.V0 | 0x4; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x4)), c.V0, _id);}
                                s.WriteU32(c.SP + 0x210, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x210, c.V0);
                            }
                            else
                            {
                                // '0' sets flag 0x8 (zero padding); any other character ends the
                                // flag loop.
                                if (c.A1 != c.V1)
                                {
                                    // V0 = '*' is loaded on both exits so the test after the loop
                                    // can tell a '*' width from digits.
                                    c.V0 = 0x2A; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    break;
                                }
                                c.V0 = 0x2A; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x210, c.V0);
                                {uint _id = c.V0; c.V0 = c.V0 | 0x8; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x8)), c.V0, _id);}
                                s.WriteU32(c.SP + 0x210, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x210, c.V0);
                            }
                        }
                        // The width is given as decimal digits; V0 = A1 - '0' is the digit value
                        // the loop tests.
                        if (c.A1 != c.V0)
                        {
                            {uint _id = c.A1; c.V0 = c.A1 - 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-0x30)), c.V0, _id);}
                            while (true)
                            {
                                {uint _id = c.V0; c.V0 = c.V0 < 0xA ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0xA), c.V0, _id);}
                                // The unsigned test V0 < 10 also rejects characters below '0',
                                // because their subtraction wraps to a large value. With no
                                // digits, the template width stays in place.
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0x2E; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    break;
                                }
                                // V0 is set to '.' on both exits for the precision test that
                                // follows.
                                c.V0 = 0x2E; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                Interrupts.Poll(c, m);
                                // Computes width = width * 10 + digit as ((w << 2) + w) << 1, then
                                // - '0' + A1. For width 1 and the character '2' this gives 10 - 48
                                // + 50 = 12.
                                c.V1 = s.ReadU32(c.SP + 0x214); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x214, c.V1);
                                {uint _id = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _id);}
                                {uint _a = c.V0, _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _a, _b);}
                                {uint _id = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _id);}
                                {uint _id = c.V0; c.V0 = c.V0 - 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-0x30)), c.V0, _id);}
                                {uint _a = c.V0, _b = c.A1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _a, _b);}
                                s.WriteU32(c.SP + 0x214, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x214, c.V0);
                                // The cursor advances, and the next character is read at the
                                // pre-increment pointer + 1, keeping A1 equal to the character at
                                // the cursor.
                                c.V1 = s.ReadU32(c.SP + 0x24C); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x24C, c.V1);
                                {uint _ab = c.V1; c.V0 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x1)), c.V0, _ab);}
                                s.WriteU32(c.SP + 0x24C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x24C, c.V0);
                                c.A1 = s.ReadU8(c.V1 + 0x1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                {uint _ab = c.A1; c.V0 = c.A1 - 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-0x30)), c.V0, _ab);}
                            }
                        }
                        else
                        {
                            {uint _id = c.A1; c.V0 = c.A1 - 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-0x30)), c.V0, _id);}
                            // For a '*' width, the next argument word is read through the argument
                            // pointer, which then advances by 4.
                            c.V1 = s.ReadU32(c.SP + 0x220); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x220, c.V1);
                            {uint _sb = c.V1; c.V0 = c.V1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x4)), c.V0, _sb);}
                            s.WriteU32(c.SP + 0x220, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x220, c.V0);
                            c.V0 = s.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            // A negative '*' width is stored, then replaced by its negation with
                            // flag 0x1 set, so -5 becomes width 5 with left justification.
                            if ((int)(c.V0) >= 0)
                            {
                                s.WriteU32(c.SP + 0x214, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x214, c.V0);
                            }
                            else
                            {
                                s.WriteU32(c.SP + 0x214, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x214, c.V0);
                                c.V1 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x210, c.V1);
                                {uint _b = c.V0; c.V0 = 0u - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, _b);}
                                s.WriteU32(c.SP + 0x214, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x214, c.V0);
                                {uint _id = c.V1; c.V1 = c.V1 | 0x1; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(0x1)), c.V1, _id);}
                                s.WriteU32(c.SP + 0x210, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x210, c.V1);
                            }
                            {uint _ab = c.A0; c.V0 = c.A0 + 0x2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(0x2)), c.V0, _ab);}
                            // The cursor jumps to A0 + 2, the character after '*', and V0 becomes
                            // '.' for the precision test.
                            s.WriteU32(c.SP + 0x24C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x24C, c.V0);
                            c.A1 = s.ReadU8(c.A0 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            c.V0 = 0x2E; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        // A '.' starts a precision, parsed like the width but into SP+0x218.
                        if (c.A1 == c.V0)
                        {
                            // Steps past the '.' and reads the character after it.
                            c.A0 = s.ReadU32(c.SP + 0x24C); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x24C, c.A0);
                            {uint _ab = c.A0; c.V0 = c.A0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(0x1)), c.V0, _ab);}
                            s.WriteU32(c.SP + 0x24C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x24C, c.V0);
                            c.A1 = s.ReadU8(c.A0 + 0x1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            c.V0 = 0x2A; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Decimal precision digits accumulate into SP+0x218 with the same
                            // times-ten step as the width. A '.' followed by no digits leaves the
                            // template precision.
                            if (c.A1 != c.V0)
                            {
                                {uint _id = c.A1; c.V0 = c.A1 - 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-0x30)), c.V0, _id);}
                                while (true)
                                {
                                    {uint _id = c.V0; c.V0 = c.V0 < 0xA ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0xA), c.V0, _id);}
                                    if (c.V0 == 0) break;
                                    Interrupts.Poll(c, m);
                                    c.V1 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x218, c.V1);
                                    {uint _id = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _id);}
                                    {uint _a = c.V0, _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _a, _b);}
                                    {uint _id = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _id);}
                                    {uint _id = c.V0; c.V0 = c.V0 - 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-0x30)), c.V0, _id);}
                                    {uint _a = c.V0, _b = c.A1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _a, _b);}
                                    s.WriteU32(c.SP + 0x218, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x218, c.V0);
                                    c.V1 = s.ReadU32(c.SP + 0x24C); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x24C, c.V1);
                                    {uint _ab = c.V1; c.V0 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x1)), c.V0, _ab);}
                                    s.WriteU32(c.SP + 0x24C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x24C, c.V0);
                                    c.A1 = s.ReadU8(c.V1 + 0x1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                    {uint _ab = c.A1; c.V0 = c.A1 - 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-0x30)), c.V0, _ab);}
                                }
                            }
                            else
                            {
                                {uint _id = c.A1; c.V0 = c.A1 - 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-0x30)), c.V0, _id);}
                                // A '*' precision takes the next argument word unchanged,
                                // including negative values, and moves the cursor past the '*'.
                                c.V1 = s.ReadU32(c.SP + 0x220); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x220, c.V1);
                                {uint _sb = c.V1; c.V0 = c.V1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x4)), c.V0, _sb);}
                                s.WriteU32(c.SP + 0x220, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x220, c.V0);
                                c.V0 = s.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                s.WriteU32(c.SP + 0x218, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x218, c.V0);
                                {uint _ab = c.A0; c.V0 = c.A0 + 0x2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(0x2)), c.V0, _ab);}
                                s.WriteU32(c.SP + 0x24C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x24C, c.V0);
                                c.A1 = s.ReadU8(c.A0 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            }
                            // Flag 0x10 (precision given) is set only when the stored precision is
                            // non-negative, so a negative '*' precision acts as if none were
                            // given.
                            c.V0 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x218, c.V0);
                            if ((int)(c.V0) >= 0)
                            {
                                c.V0 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x210, c.V0);
                                {uint _id = c.V0; c.V0 = c.V0 | 0x10; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x10)), c.V0, _id);}
                                s.WriteU32(c.SP + 0x210, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x210, c.V0);
                            }
                        }
                        c.V1 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x210, c.V1);
                        {uint _id = c.V1; c.V0 = c.V1 & 0x1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x1)), c.V0, _id);}
                        // Both branches set S1 to SP+0x210, the end of the scratch area. Numeric
                        // conversions write digits downward from there, so S1 always ends on the
                        // first byte of the field.
                        if (c.V0 == 0)
                        {
                            {uint _base = c.SP; c.S1 = c.SP + 0x210; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)0x210), c.S1, _base);}
                        }
                        else
                        {
                            {uint _base = c.SP; c.S1 = c.SP + 0x210; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)0x210), c.S1, _base);}
                            // With left justification, zero padding is cleared by masking with
                            // 0xFFFFFFF7, so any right-hand padding is spaces.
                            c.V0 = 0xFFFFFFF7; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            {uint _a = c.V1, _b = c.V0; c.V0 = _a & _b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, _a, _b);}
                            s.WriteU32(c.SP + 0x210, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x210, c.V0);
                        }
                        {uint _id = c.A1; c.V1 = c.A1 - 0x4C; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, unchecked((short)(-0x4C)), c.V1, _id);}
                        // Modifier and conversion loop. V1 = A1 - 'L' indexes a 45-entry jump
                        // table covering the characters 'L' (0x4C) through 'x' (0x78).
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            {uint _id = c.V1; c.V0 = c.V1 < 0x2D ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)0x2D), c.V0, _id);}
                            // Characters outside that range, including NUL and '%', take the
                            // L_80048878 path.
                            if (c.V0 == 0)
                            {
                                {uint _id = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _id);}
                                goto L_80048878;
                            }
                            {uint _id = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _id);}
                            // The table entry sits at 0x80010B5C + 4 * V1 in emulated memory. The
                            // word loaded from it is a code address, which the switch maps back
                            // onto labels in this method.
                            c.At = 0x80010000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            {uint _a = c.At, _b = c.V0; c.At = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, _a, _b);}
                            c.V0 = s.ReadU32(c.At + 0xB5C); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 0xB5C, c.V0);
                            switch (c.V0)
                            {
                                // These three entries only OR a modifier bit (0x20, 0x40 or 0x80)
                                // into the flags. The break leads to storing the flags and reading
                                // the next character, so several modifiers can come before the
                                // conversion.
                                case 0x800483E8:
                                    c.V0 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x210, c.V0);
                                    {uint _id = c.V0; c.V0 = c.V0 | 0x20; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x20)), c.V0, _id);}
                                    break;
                                case 0x800483F4:
                                    c.V0 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x210, c.V0);
                                    {uint _id = c.V0; c.V0 = c.V0 | 0x40; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x40)), c.V0, _id);}
                                    break;
                                case 0x80048400:
                                    c.V0 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x210, c.V0);
                                    {uint _id = c.V0; c.V0 = c.V0 | 0x80; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x80)), c.V0, _id);}
                                    break;
                                // The remaining known entries are whole conversions and leave the
                                // loop by goto.
                                case 0x8004842C: goto L_8004842C;
                                case 0x8004847C: goto L_8004847C;
                                case 0x80048594: goto L_80048594;
                                case 0x80048684: goto L_80048684;
                                case 0x80048698: goto L_80048698;
                                case 0x800486A8: goto L_800486A8;
                                case 0x800487A0: goto L_800487A0;
                                case 0x800487C0: goto L_800487C0;
                                case 0x80048844: goto L_80048844;
                                case 0x80048878: goto L_80048878;
                                // These five targets leave formatting entirely through the
                                // byte-load labels at the end of the method.
                                case 0x80049138: goto L_80049138;
                                case 0x80049144: goto L_80049144;
                                case 0x80049150: goto L_80049150;
                                case 0x8004915C: goto L_8004915C;
                                case 0x80049168: goto L_80049168;
                                // Any other table word is passed to Dispatcher.Call as a code
                                // address, and the method returns right after that call.
                                default:
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                            }
                            // Stores the flags after a modifier, advances the cursor and
                            // recomputes the table index for the next character.
                            s.WriteU32(c.SP + 0x210, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x210, c.V0);
                            c.V1 = s.ReadU32(c.SP + 0x24C); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x24C, c.V1);
                            {uint _ab = c.V1; c.V0 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x1)), c.V0, _ab);}
                            s.WriteU32(c.SP + 0x24C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x24C, c.V0);
                            c.A1 = s.ReadU8(c.V1 + 0x1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            {uint _id = c.A1; c.V1 = c.A1 - 0x4C; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, unchecked((short)(-0x4C)), c.V1, _id);}
                        }
                    // Signed decimal conversion: the next argument word is taken into A0.
                    L_8004842C:
                        c.V1 = s.ReadU32(c.SP + 0x220); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x220, c.V1);
                        {uint _sb = c.V1; c.V0 = c.V1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x4)), c.V0, _sb);}
                        s.WriteU32(c.SP + 0x220, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x220, c.V0);
                        c.A0 = s.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
                        c.V1 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x210, c.V1);
                        {uint _id = c.V1; c.V0 = c.V1 & 0x20; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x20)), c.V0, _id);}
                        // With modifier bit 0x20, the value is cut to its low 16 bits and
                        // sign-extended by shifting left 16 and arithmetically right 16, so
                        // 0x0001FFFF becomes -1. Without it, A0 keeps all 32 bits.
                        if (c.V0 == 0)
                        {
                            {uint _id = c.A0; c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, _id);}
                        }
                        else
                        {
                            {uint _id = c.A0; c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, _id);}
                            {uint _id = c.V0; c.A0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, _id);}
                        }
                        // Non-negative values get '+' in the sign byte when flag 0x2 is set;
                        // otherwise the byte keeps what the template or a ' ' flag left there.
                        if ((int)(c.A0) >= 0)
                        {
                            {uint _id = c.V1; c.V0 = c.V1 & 0x2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x2)), c.V0, _id);}
                            if (c.V0 != 0)
                            {
                                s.WriteU8(c.SP + 0x211, (byte)c.S6); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x211, c.S6);
                            }
                        }
                        else
                        {
                            {uint _id = c.V1; c.V0 = c.V1 & 0x2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x2)), c.V0, _id);}
                            {uint _b = c.A0; c.A0 = 0u - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0u, _b);}
                            // Negative values are negated to their magnitude and marked with '-'.
                            // 0x80000000 negates to itself, which the unsigned digit loop then
                            // prints as 2147483648.
                            s.WriteU8(c.SP + 0x211, (byte)c.S5); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x211, c.S5);
                        }
                        // Jumps past the unsigned path's sign-byte reset, so the sign chosen here
                        // is kept.
                        goto L_Decimal;
                    // Unsigned decimal conversion; under 0x20 the value is zero-extended from 16
                    // bits instead of sign-extended.
                    L_8004847C:
                        c.V1 = s.ReadU32(c.SP + 0x220); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x220, c.V1);
                        {uint _sb = c.V1; c.V0 = c.V1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x4)), c.V0, _sb);}
                        s.WriteU32(c.SP + 0x220, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x220, c.V0);
                        c.A0 = s.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
                        c.V0 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x210, c.V0);
                        {uint _id = c.V0; c.V0 = c.V0 & 0x20; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(0x20)), c.V0, _id);}
                        if (c.V0 != 0)
                        {
                            {uint _ab1 = c.A0; c.A0 = c.A0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)0xFFFF), c.A0, _ab1);}
                        }
                        // Unsigned output never carries a sign, so the sign byte is cleared; this
                        // also cancels a ' ' flag.
                        s.WriteU8(c.SP + 0x211, (byte)0x0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x211, 0x0u);
                    // Shared decimal rendering of the magnitude in A0, with the sign in byte
                    // SP+0x211. Without an explicit precision (0x10 clear), zero padding (0x8)
                    // turns the width into a minimum digit count, less one when a sign will be
                    // added.
                    L_Decimal:
                        c.V1 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x210, c.V1);
                        {uint _id = c.V1; c.V0 = c.V1 & 0x10; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x10)), c.V0, _id);}
                        if (c.V0 != 0)
                        {
                            {uint _id = c.V1; c.V0 = c.V1 & 0x8; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x8)), c.V0, _id);}
                        }
                        else
                        {
                            {uint _id = c.V1; c.V0 = c.V1 & 0x8; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x8)), c.V0, _id);}
                            if (c.V0 != 0)
                            {
                                c.V1 = s.ReadU32(c.SP + 0x214); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x214, c.V1);
                                c.V0 = s.ReadU8(c.SP + 0x211); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 == 0)
                                {
                                    s.WriteU32(c.SP + 0x218, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x218, c.V1);
                                }
                                else
                                {
                                    // Example: width 6 with a sign gives precision 5, so the sign
                                    // plus five digits exactly fill the field and L_EmitField adds
                                    // no spaces.
                                    s.WriteU32(c.SP + 0x218, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x218, c.V1);
                                    {uint _id = c.V1; c.V0 = c.V1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-0x1)), c.V0, _id);}
                                    s.WriteU32(c.SP + 0x218, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x218, c.V0);
                                }
                            }
                            c.V0 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x218, c.V0);
                            // Without an explicit precision, the digit minimum is raised to at
                            // least 1, so a value of 0 still prints one '0'. An explicit precision
                            // of 0 is kept and prints nothing for 0.
                            if ((int)(c.V0) > 0)
                            {
                                c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                s.WriteU32(c.SP + 0x218, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x218, c.V0);
                            }
                        }
                        // A zero value writes no digits (S0 = 0); the precision padding below
                        // supplies any zeros.
                        if (c.A0 == 0)
                        {
                            c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        }
                        else
                        {
                            c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            // A1 = 0xCCCCCCCD, the reciprocal used to divide by 10 with a multiply
                            // instead of a divide.
                            c.A1 = 0xCCCC0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            {uint _id = c.A1; c.A1 = c.A1 | 0xCCCD; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)(0xCCCD)), c.A1, _id);}
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                {uint _a = c.A0, _b = c.A1; ulong _res = (ulong)_a * (ulong)_b; c.LO = (uint)_res; c.HI = (uint)(_res >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 5, c.HI, c.LO, _a, _b, false);}
                                {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                                {uint _id = c.S0; c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, _id);}
                                // HI is the upper 32 bits of A0 * 0xCCCCCCCD, and shifting it
                                // right by 3 gives A0 / 10 for every 32-bit A0. For 305 the
                                // quotient is 30 and the remainder 305 - 300 = 5, written as '5'.
                                c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                                {uint _id = c.T0; c.V1 = c.T0 >> 3; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 8, 3, c.V1, _id);}
                                {uint _id = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _id);}
                                {uint _a = c.V0, _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _a, _b);}
                                {uint _id = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _id);}
                                {uint _a = c.A0, _b = c.V0; c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, _a, _b);}
                                {uint _id = c.V0; c.V0 = c.V0 + 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x30), c.V0, _id);}
                                // A0 takes the quotient; the loop stops once the digit for a zero
                                // quotient has been produced.
                                c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                                if (c.A0 == 0) break;
                                // Each digit goes one byte lower than the one before, so the
                                // digits end up in reading order: 305 fills SP+0x20D..0x20F with
                                // '3','0','5' and leaves S0 = 3.
                                s.WriteU8(c.S1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
                            }
                            // The final, most significant digit is written after the break.
                            s.WriteU8(c.S1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
                        }
                        // When there are fewer digits than the precision, '0' bytes are added in
                        // front until S0 equals it; for example, 7 with precision 3 becomes "007".
                        c.V0 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x218, c.V0);
                        {uint _a = c.S0, _b = c.V0; c.V0 = (int)_a < (int)_b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _a, _b);}
                        if (c.V0 != 0)
                        {
                            c.V1 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                            // The decrement-then-increment pair after this loop leaves S1 on the
                            // last zero written, which is the first byte of the field.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                s.WriteU8(c.S1, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V1);
                                c.V0 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x218, c.V0);
                                {uint _id = c.S0; c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, _id);}
                                {uint _a = c.S0, _b = c.V0; c.V0 = (int)_a < (int)_b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _a, _b);}
                                if (c.V0 == 0) break;
                                {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                            }
                            {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                            {uint _id = c.S1; c.S1 = c.S1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x1), c.S1, _id);}
                        }
                        // A non-zero sign byte ('+', '-' or ' ') goes in front of the digits and
                        // is counted in S0.
                        c.V0 = s.ReadU8(c.SP + 0x211); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != 0)
                        {
                            {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                            s.WriteU8(c.S1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
                            {uint _id = c.S0; c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, _id);}
                        }
                        // At this point S1 points to the field's first byte and S0 holds its
                        // length.
                        goto L_EmitField;
                    // Octal conversion: the next argument is taken, masked to 16 bits under 0x20.
                    L_80048594:
                        c.V1 = s.ReadU32(c.SP + 0x220); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x220, c.V1);
                        {uint _sb = c.V1; c.V0 = c.V1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x4)), c.V0, _sb);}
                        s.WriteU32(c.SP + 0x220, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x220, c.V0);
                        c.A0 = s.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
                        c.V1 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x210, c.V1);
                        {uint _id = c.V1; c.V0 = c.V1 & 0x20; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x20)), c.V0, _id);}
                        if (c.V0 == 0)
                        {
                            {uint _id = c.V1; c.V0 = c.V1 & 0x10; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x10)), c.V0, _id);}
                        }
                        else
                        {
                            {uint _id = c.V1; c.V0 = c.V1 & 0x10; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x10)), c.V0, _id);}
                            {uint _ab1 = c.A0; c.A0 = c.A0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)0xFFFF), c.A0, _ab1);}
                        }
                        // Without an explicit precision, zero padding copies the width into the
                        // precision with no sign or prefix adjustment, then the minimum is raised
                        // to at least 1.
                        if (c.V0 != 0)
                        {
                            {uint _id = c.V1; c.V0 = c.V1 & 0x8; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x8)), c.V0, _id);}
                        }
                        else
                        {
                            {uint _id = c.V1; c.V0 = c.V1 & 0x8; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x8)), c.V0, _id);}
                            if (c.V0 != 0)
                            {
                                c.V0 = s.ReadU32(c.SP + 0x214); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x214, c.V0);
                                s.WriteU32(c.SP + 0x218, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x218, c.V0);
                            }
                            c.V0 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x218, c.V0);
                            if ((int)(c.V0) > 0)
                            {
                                c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                s.WriteU32(c.SP + 0x218, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x218, c.V0);
                            }
                        }
                        if (c.A0 == 0)
                        {
                            c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        }
                        else
                        {
                            c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            // Emits one octal digit per pass from the low three bits. For example,
                            // 8 gives '0' and then '1', which read as "10"; S0 ends as the digit
                            // count.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                                {uint _id = c.A0; c.V0 = c.A0 & 0x7; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)(0x7)), c.V0, _id);}
                                {uint _id = c.V0; c.V0 = c.V0 + 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x30), c.V0, _id);}
                                s.WriteU8(c.S1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
                                {uint _id = c.A0; c.A0 = c.A0 >> 3; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 3, c.A0, _id);}
                                if (c.A0 == 0) break;
                                {uint _id = c.S0; c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, _id);}
                            }
                            {uint _id = c.S0; c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, _id);}
                        }
                        // Alternate form (0x4) puts a '0' before the digits when there are any and
                        // the leading digit is not already '0'. For a zero value nothing is added
                        // here, and the precision step supplies the '0'.
                        c.V0 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x210, c.V0);
                        {uint _id = c.V0; c.V0 = c.V0 & 0x4; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(0x4)), c.V0, _id);}
                        if (c.V0 != 0)
                        {
                            if (c.S0 == 0)
                            {
                                c.V0 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V1 = s.ReadU8(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                                    s.WriteU8(c.S1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
                                    {uint _id = c.S0; c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, _id);}
                                }
                            }
                        }
                        // Zero padding to the precision happens after the '#' prefix and counts
                        // it, so the prefix takes the place of one padding zero.
                        c.V0 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x218, c.V0);
                        {uint _a = c.S0, _b = c.V0; c.V0 = (int)_a < (int)_b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _a, _b);}
                        c.V1 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        if (c.V0 != 0)
                        {
                            {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                s.WriteU8(c.S1, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V1);
                                c.V0 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x218, c.V0);
                                {uint _id = c.S0; c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, _id);}
                                {uint _a = c.S0, _b = c.V0; c.V0 = (int)_a < (int)_b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _a, _b);}
                                if (c.V0 == 0) break;
                                {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                            }
                            {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                            {uint _id = c.S1; c.S1 = c.S1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x1), c.S1, _id);}
                        }
                        goto L_EmitField;
                    // This entry forces precision 8 and sets flags 0x10 and 0x40, then continues
                    // into the first digit table, so the value always shows at least eight hex
                    // digits.
                    L_80048684:
                        c.V1 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x210, c.V1);
                        c.V0 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        s.WriteU32(c.SP + 0x218, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x218, c.V0);
                        {uint _id = c.V1; c.V1 = c.V1 | 0x50; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(0x50)), c.V1, _id);}
                        s.WriteU32(c.SP + 0x210, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x210, c.V1);
                    // A3 = 0x80010B34, a 16-byte table of digit characters indexed by nibble.
                    L_80048698:
                        c.A3 = 0x80010000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                        {uint _base = c.A3; c.A3 = c.A3 + 0xB34; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)0xB34), c.A3, _base);}
                        goto L_HexDigits;
                    // A3 = 0x80010B48, a second 16-byte digit table; the two entry points differ
                    // only in which table they use.
                    L_800486A8:
                        c.A3 = 0x80010000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                        {uint _base = c.A3; c.A3 = c.A3 + 0xB48; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)0xB48), c.A3, _base);}
                    // Hex rendering: the next argument is taken, masked to 16 bits under 0x20.
                    L_HexDigits:
                        c.V1 = s.ReadU32(c.SP + 0x220); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x220, c.V1);
                        {uint _sb = c.V1; c.V0 = c.V1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x4)), c.V0, _sb);}
                        s.WriteU32(c.SP + 0x220, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x220, c.V0);
                        c.A0 = s.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
                        c.V1 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x210, c.V1);
                        {uint _id = c.V1; c.V0 = c.V1 & 0x20; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x20)), c.V0, _id);}
                        if (c.V0 == 0)
                        {
                            {uint _id = c.V1; c.V0 = c.V1 & 0x10; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x10)), c.V0, _id);}
                        }
                        else
                        {
                            {uint _id = c.V1; c.V0 = c.V1 & 0x10; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x10)), c.V0, _id);}
                            {uint _ab1 = c.A0; c.A0 = c.A0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)0xFFFF), c.A0, _ab1);}
                        }
                        if (c.V0 != 0)
                        {
                            {uint _id = c.V1; c.V0 = c.V1 & 0x8; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x8)), c.V0, _id);}
                        }
                        else
                        {
                            {uint _id = c.V1; c.V0 = c.V1 & 0x8; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x8)), c.V0, _id);}
                            // Without an explicit precision, zero padding uses the width as the
                            // precision, minus 2 when '#' is set so the two prefix bytes still
                            // fit. Width 10 with '#' gives eight digits.
                            if (c.V0 == 0)
                            {
                                {uint _id = c.V1; c.V0 = c.V1 & 0x4; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x4)), c.V0, _id);}
                            }
                            else
                            {
                                {uint _id = c.V1; c.V0 = c.V1 & 0x4; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x4)), c.V0, _id);}
                                c.A2 = s.ReadU32(c.SP + 0x214); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x214, c.A2);
                                if (c.V0 == 0)
                                {
                                    s.WriteU32(c.SP + 0x218, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 0x218, c.A2);
                                }
                                else
                                {
                                    s.WriteU32(c.SP + 0x218, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 0x218, c.A2);
                                    {uint _id = c.A2; c.V0 = c.A2 - 0x2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)(-0x2)), c.V0, _id);}
                                    s.WriteU32(c.SP + 0x218, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x218, c.V0);
                                }
                            }
                            // The digit minimum is raised to at least 1 when no explicit precision
                            // was given.
                            c.V0 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x218, c.V0);
                            if ((int)(c.V0) > 0)
                            {
                                c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                s.WriteU32(c.SP + 0x218, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x218, c.V0);
                            }
                        }
                        if (c.A0 == 0)
                        {
                            c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        }
                        else
                        {
                            c.S0 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            // Each pass takes the low nibble, shifts A0 right by 4 and looks up
                            // the digit character at A3 + nibble. 0x1F3 yields the nibbles 3, F
                            // and 1, with S0 = 3.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                                {uint _id = c.A0; c.V0 = c.A0 & 0xF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)(0xF)), c.V0, _id);}
                                {uint _id = c.A0; c.A0 = c.A0 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 4, c.A0, _id);}
                                {uint _a = c.A3, _b = c.V0; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, _a, _b);}
                                c.V0 = s.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                {uint _id = c.S0; c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, _id);}
                                // The last digit is stored after the break, as in the decimal
                                // loop.
                                if (c.A0 == 0) break;
                                s.WriteU8(c.S1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
                            }
                            s.WriteU8(c.S1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
                        }
                        // Zero padding to the precision, the same as for decimal.
                        c.V0 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x218, c.V0);
                        {uint _a = c.S0, _b = c.V0; c.V0 = (int)_a < (int)_b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _a, _b);}
                        if (c.V0 != 0)
                        {
                            c.V1 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                s.WriteU8(c.S1, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V1);
                                c.V0 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x218, c.V0);
                                {uint _id = c.S0; c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, _id);}
                                {uint _a = c.S0, _b = c.V0; c.V0 = (int)_a < (int)_b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _a, _b);}
                                if (c.V0 == 0) break;
                                {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                            }
                            {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                            {uint _id = c.S1; c.S1 = c.S1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x1), c.S1, _id);}
                        }
                        // Without '#', the field is ready. With it, the conversion character in A1
                        // and then '0' are placed in front and S0 grows by 2, so the field begins
                        // with '0' followed by that character; this prefix is not counted against
                        // the precision.
                        c.V0 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x210, c.V0);
                        {uint _id = c.V0; c.V0 = c.V0 & 0x4; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(0x4)), c.V0, _id);}
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            goto L_EmitField;
                        }
                        c.V0 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                        s.WriteU8(c.S1, (byte)c.A1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.A1);
                        {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                        {uint _id = c.S0; c.S0 = c.S0 + 0x2; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x2), c.S0, _id);}
                        s.WriteU8(c.S1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
                        goto L_EmitField;
                    // Single-character conversion: the low byte of the next argument is the whole
                    // field, one byte just below SP+0x210.
                    L_800487A0:
                        c.V0 = s.ReadU32(c.SP + 0x220); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x220, c.V0);
                        {uint _id = c.S1; c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-0x1)), c.S1, _id);}
                        {uint _sb = c.V0; c.V1 = c.V0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(0x4)), c.V1, _sb);}
                        s.WriteU32(c.SP + 0x220, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x220, c.V1);
                        c.V0 = s.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        c.S0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        s.WriteU8(c.S1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
                        goto L_EmitField;
                    // String conversion: S1 is set to the argument itself, so the field is copied
                    // straight from the caller's string rather than from the scratch area.
                    L_800487C0:
                        c.V0 = s.ReadU32(c.SP + 0x220); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x220, c.V0);
                        {uint _sb = c.V0; c.V1 = c.V0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(0x4)), c.V1, _sb);}
                        s.WriteU32(c.SP + 0x220, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x220, c.V1);
                        c.V1 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x210, c.V1);
                        c.S1 = s.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0, c.S1);
                        {uint _id = c.V1; c.V0 = c.V1 & 0x4; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x4)), c.V0, _id);}
                        // With '#', the string's first byte is a length count and the text starts
                        // after it.
                        if (c.V0 == 0)
                        {
                            {uint _ab1 = c.V1; c.V0 = c.V1 & 0x10; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x10)), c.V0, _ab1);}
                        }
                        else
                        {
                            {uint _ab1 = c.V1; c.V0 = c.V1 & 0x10; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x10)), c.V0, _ab1);}
                            c.S0 = s.ReadU8(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                            if (c.V0 == 0)
                            {
                                {uint _id = c.S1; c.S1 = c.S1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x1), c.S1, _id);}
                                goto L_EmitField;
                            }
                            {uint _id = c.S1; c.S1 = c.S1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x1), c.S1, _id);}
                            // An explicit precision smaller than that count truncates the field to
                            // the precision.
                            c.V1 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x218, c.V1);
                            {uint _a = c.V1, _b = c.S0; c.V0 = (int)_a < (int)_b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, _a, _b);}
                            if (c.V0 == 0) goto L_EmitField;
                            c.S0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                            goto L_EmitField;
                        }
                        // Without '#', the field length comes from a helper called with the string
                        // in A0.
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        }
                        else
                        {
                            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            // RA is loaded with the return address a real call would leave before
                            // the helper runs.
                            c.RA = 0x8004881C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // With no precision, func_800480C0's return value in V0 becomes the
                            // field length.
                            func_800480C0(c, m);
                            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            goto L_EmitField;
                        }
                        // With a precision, func_8004897C receives the string, 0 and the precision
                        // in A0, A1 and A2. A non-zero result is taken as an address inside the
                        // string, and the length is that address minus the start.
                        c.A2 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x218, c.A2);
                        c.A1 = 0x0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.RA = 0x80048830; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8004897C(c, m);
                        // A zero result means the full precision is used as the length.
                        if (c.V0 != 0)
                        {
                            {uint _a = c.V0, _b = c.S1; c.S0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 17, c.S0, _a, _b);}
                            goto L_EmitField;
                        }
                        {uint _a = c.V0, _b = c.S1; c.S0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 17, c.S0, _a, _b);}
                        c.S0 = s.ReadU32(c.SP + 0x218); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x218, c.S0);
                        goto L_EmitField;
                    // Count-store conversion: writes the number of bytes output so far (S2)
                    // through the pointer argument, as 16 bits under 0x20 and 32 bits otherwise,
                    // and produces no output.
                    L_80048844:
                        c.V0 = s.ReadU32(c.SP + 0x220); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x220, c.V0);
                        {uint _sb = c.V0; c.V1 = c.V0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(0x4)), c.V1, _sb);}
                        s.WriteU32(c.SP + 0x220, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x220, c.V1);
                        c.V1 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x210, c.V1);
                        c.S1 = s.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0, c.S1);
                        {uint _id = c.V1; c.V0 = c.V1 & 0x20; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x20)), c.V0, _id);}
                        if (c.V0 != 0)
                        {
                            s.WriteU16(c.S1, (ushort)c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S1, c.S2);
                            goto L_NextChar;
                        }
                        s.WriteU32(c.S1, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1, c.S2);
                        goto L_NextChar;
                    // Reached for characters with no conversion. "%%" outputs one '%' through the
                    // literal path. Any other character, including the NUL of a cut-off
                    // specification, ends formatting here and goes straight to the terminator.
                    L_80048878:
                        c.V0 = 0x25; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.A1 != c.V0)
                        {
                            {uint _a = c.S3, _b = c.S2; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, _a, _b);}
                            goto L_Finish;
                        }
                        {uint _a = c.S3, _b = c.S2; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, _a, _b);}
                    }
                    // Writes the literal byte at S3 + S2 and counts it.
                    s.WriteU8(c.V0, (byte)c.A1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A1);
                    {uint _id = c.S2; c.S2 = c.S2 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x1), c.S2, _id);}
                    goto L_NextChar;
                // Field output: S1 points to S0 bytes, and SP+0x214 holds the minimum width. A
                // field at least that wide is copied with no padding.
                L_EmitField:
                    c.V0 = s.ReadU32(c.SP + 0x214); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x214, c.V0);
                    {uint _a = c.S0, _b = c.V0; c.V0 = (int)_a < (int)_b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _a, _b);}
                    if (c.V0 == 0)
                    {
                        {uint _a = c.S3, _b = c.S2; c.A0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 18, c.A0, _a, _b);}
                    }
                    else
                    {
                        {uint _a = c.S3, _b = c.S2; c.A0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 18, c.A0, _a, _b);}
                        c.V0 = s.ReadU32(c.SP + 0x210); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x210, c.V0);
                        {uint _id = c.V0; c.V0 = c.V0 & 0x1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(0x1)), c.V0, _id);}
                        // Left-justified fields are copied first and padded afterwards.
                        if (c.V0 != 0)
                        {
                            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            goto L_CopyField;
                        }
                        // Right justification writes spaces and decrements the stored width each
                        // time until it equals S0. Width 5 with length 2 writes three spaces and
                        // advances S2 by 3.
                        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        {uint _a = c.S2, _b = c.S3; c.V1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 19, c.V1, _a, _b);}
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            s.WriteU8(c.V1, (byte)c.S4); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.S4);
                            {uint _id = c.V1; c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x1), c.V1, _id);}
                            c.V0 = s.ReadU32(c.SP + 0x214); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x214, c.V0);
                            {uint _id = c.V0; c.V0 = c.V0 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-0x1)), c.V0, _id);}
                            s.WriteU32(c.SP + 0x214, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x214, c.V0);
                            {uint _a = c.S0, _b = c.V0; c.V0 = (int)_a < (int)_b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _a, _b);}
                            if (c.V0 == 0) break;
                            {uint _id = c.S2; c.S2 = c.S2 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x1), c.S2, _id);}
                        }
                        {uint _id = c.S2; c.S2 = c.S2 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x1), c.S2, _id);}
                        {uint _a = c.S3, _b = c.S2; c.A0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 18, c.A0, _a, _b);}
                    }
                    // The copy source is the field start in S1; A0 already holds S3 + S2.
                    c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                // memmove_main moves A2 = S0 bytes from S1 to S3 + S2; the field may sit in the
                // scratch area or in the caller's string.
                L_CopyField:
                    c.A2 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    c.RA = 0x800488F0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    memmove_main(c, m);
                    // After the copy, S2 counts the field. If the width is still larger, trailing
                    // spaces are added until S0 reaches it; only left-justified fields get here,
                    // because the right-justified path already lowered the width to S0.
                    c.V0 = s.ReadU32(c.SP + 0x214); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x214, c.V0);
                    {uint _a = c.S0, _b = c.V0; c.V0 = (int)_a < (int)_b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _a, _b);}
                    if (c.V0 == 0)
                    {
                        {uint _a = c.S2, _b = c.S0; c.S2 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 16, c.S2, _a, _b);}
                    }
                    else
                    {
                        {uint _a = c.S2, _b = c.S0; c.S2 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 16, c.S2, _a, _b);}
                        {uint _a = c.S2, _b = c.S3; c.V1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 19, c.V1, _a, _b);}
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            s.WriteU8(c.V1, (byte)c.S4); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.S4);
                            {uint _id = c.V1; c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x1), c.V1, _id);}
                            c.V0 = s.ReadU32(c.SP + 0x214); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x214, c.V0);
                            {uint _id = c.S0; c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, _id);}
                            {uint _a = c.S0, _b = c.V0; c.V0 = (int)_a < (int)_b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _a, _b);}
                            if (c.V0 == 0) break;
                            {uint _id = c.S2; c.S2 = c.S2 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x1), c.S2, _id);}
                        }
                        {uint _id = c.S2; c.S2 = c.S2 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x1), c.S2, _id);}
                    }
                // Advances the cursor past the character just handled and reads the next one; a
                // NUL ends the main loop.
                L_NextChar:
                    c.V1 = s.ReadU32(c.SP + 0x24C); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x24C, c.V1);
                    {uint _ab = c.V1; c.V0 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x1)), c.V0, _ab);}
                    s.WriteU32(c.SP + 0x24C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x24C, c.V0);
                    c.A1 = s.ReadU8(c.V1 + 0x1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    if (c.A1 == 0) break;
                    c.V0 = 0x25; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                c.V0 = 0x25; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        // Writes a NUL at S3 + S2; this terminator is not included in the count.
        L_Finish:
            {uint _a = c.S3, _b = c.S2; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 18, c.V0, _a, _b);}
            s.WriteU8(c.V0, (byte)0x0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0x0u);
            // V0 returns S2, the number of bytes written before the terminator.
            c.V0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            // Restores RA and S0–S6 from the offsets saved in the prologue, then pops the
            // 0x248-byte frame.
            c.RA = s.ReadU32(c.SP + 0x244); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x244, c.RA);
            c.S6 = s.ReadU32(c.SP + 0x240); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x240, c.S6);
            c.S5 = s.ReadU32(c.SP + 0x23C); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x23C, c.S5);
            c.S4 = s.ReadU32(c.SP + 0x238); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x238, c.S4);
            c.S3 = s.ReadU32(c.SP + 0x234); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x234, c.S3);
            c.S2 = s.ReadU32(c.SP + 0x230); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x230, c.S2);
            c.S1 = s.ReadU32(c.SP + 0x22C); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x22C, c.S1);
            c.S0 = s.ReadU32(c.SP + 0x228); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x228, c.S0);
            {uint _pb = c.SP; c.SP = c.SP + 0x248; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x248)), c.SP, _pb);}
            return;

        // These entries load the byte at V1 + 0 through V1 + 4 into V0, then share
        // L_ReturnToCaller.
        L_80049138:
            c.V0 = s.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            goto L_ReturnToCaller;
        L_80049144:
            c.V0 = s.ReadU8(c.V1 + 0x1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            goto L_ReturnToCaller;
        L_80049150:
            c.V0 = s.ReadU8(c.V1 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            goto L_ReturnToCaller;
        L_8004915C:
            c.V0 = s.ReadU8(c.V1 + 0x3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            goto L_ReturnToCaller;
        L_80049168:
            c.V0 = s.ReadU8(c.V1 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Restores RA, S1 and S0 from a 0x20-byte frame at SP, pops that frame and leaves the
        // method.
        L_ReturnToCaller:
            c.RA = s.ReadU32(c.SP + 0x18); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
            c.S1 = s.ReadU32(c.SP + 0x14); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = s.ReadU32(c.SP + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            {uint _pb = c.SP; c.SP = c.SP + 0x20; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x20)), c.SP, _pb);}
        }
    }
}
