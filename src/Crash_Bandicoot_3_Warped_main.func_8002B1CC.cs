/*
 * Decodes a packed argument in A1, updates a record pointed to by A0, and returns a status in V0.
 * Bits 4–9 of A1 select a code whose entry in a 38-word table is matched against known label
 * addresses. Most matched cases write a value at offset 284 of the record and set bits in its flag
 * word at offset 168, while codes outside 1–38 skip straight to the final stage. Bits 1–3 of A1,
 * plus one, give a second selector in A3, which the final stage uses to choose an extra write and
 * the return value. Register updates are mirrored into PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002B1CC(CpuContext c, IMemory m)
        {
            // The memory object must be a PSMemory; any other IMemory implementation makes this
            // cast throw InvalidCastException.
            var ram = (PSMemory)m;
            // A zero argument leaves A3 at 0, which makes the final stage return 0 with no extra
            // write. In both paths A2 keeps the record pointer used for every later offset.
            if (c.A1 == 0)
            {
                c.A2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            }
            else
            {
                c.A2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                uint argFlags = c.A1;
                c.V0 = c.A1 & 14;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 14, c.V0, argFlags);
                uint maskedPair = c.V0;
                c.V0 = c.V0 >> 1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, maskedPair);
                uint pairIndex = c.V0;
                // A3 ranges from 1 to 8 here. For example, A1 = 37 gives 37 & 14 = 4, shifted to
                // 2, so A3 = 3.
                c.A3 = c.V0 + 1;
                if (!Pgxp.CpuTracking) goto L0;
                PgxpCpu.Addi(7, 2, 1, c.A3, pairIndex);
                goto L0;
            }
            // Only reached when A1 is zero, since the other path jumps past this line.
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        L0:


            uint argCode = c.A1;
            // 1008 keeps bits 4–9, so the code is 0..63. Subtracting one makes code 0 wrap to
            // 4294967295, which the unsigned compare rejects along with codes above 38.
            c.V0 = c.A1 & 1008;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 1008, c.V0, argCode);
            uint maskedCode = c.V0;
            c.V0 = c.V0 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, maskedCode);
            uint codeValue = c.V0;
            c.V1 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, codeValue);
            uint codeIndex = c.V1;
            c.V0 = (c.V1 < 38u ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 38, c.V0, codeIndex);
            if (c.V0 == 0)
            {
                // Out-of-range codes skip every case and go to the A3 stage without touching the
                // record.
                c.V0 = 2147549184u;
                if (!Pgxp.CpuTracking) goto L20;
                PgxpCpu.Lui(2, c.V0);
                goto L20;
            }
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tableHi = c.V0;
            // The table starts at 2147549184 + 1096 and the index is scaled by 4 bytes. For
            // example, A1 = 37 gives code 2, index 1, and reads the entry at base + 4.
            c.V0 = c.V0 + 1096;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1096, c.V0, tableHi);
            uint indexWord = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, indexWord);
            uint scaledIndex = c.V1;
            uint tableBase = c.V0;
            c.V1 = scaledIndex + tableBase;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, scaledIndex, tableBase);
            c.V0 = ram.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            uint handler = c.V0;
            // The loaded word is matched by a binary search over fixed address values, and each
            // match jumps to the label holding that case's work.
            if (handler <= 2147660416u)
            {
                if (handler <= 2147660352u)
                {
                    if (handler <= 2147660328u)
                    {
                        if (handler == 2147660316u) goto L1;
                        if (handler == 2147660328u) goto L2;
                    }
                    else
                    {
                        if (handler == 2147660340u) goto L3;
                        if (handler == 2147660352u) goto L4;
                    }
                }
                else if (handler <= 2147660376u)
                {
                    if (handler == 2147660364u) goto L5;
                    if (handler == 2147660376u) goto L6;
                }
                else
                {
                    if (handler == 2147660388u) goto L7;
                    if (handler == 2147660416u) goto L9;
                }
            }
            else if (handler <= 2147660512u)
            {
                if (handler <= 2147660440u)
                {
                    if (handler == 2147660428u) goto L10;
                    if (handler == 2147660440u) goto L11;
                }
                else
                {
                    if (handler == 2147660452u) goto L12;
                    if (handler == 2147660512u) goto L14;
                }
            }
            else if (handler <= 2147660556u)
            {
                if (handler == 2147660532u) goto L15;
                if (handler == 2147660556u) goto L16;
            }
            else
            {
                if (handler == 2147660568u) goto L17;
                if (handler == 2147660592u) goto L19;
                if (handler == 2147660624u) goto L20;
            }
            // A table value that matches no known address is run through Dispatcher.Call, and the
            // method returns at once, skipping the A3 stage.
            Dispatcher.Call(c, m, c.V0);
            return;
        // This case and the similar ones below load the flag word into V0 and a case-specific
        // constant into V1, then share L18 to store both.
        L1:
            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 1792;
            if (!Pgxp.CpuTracking) goto L18;
            PgxpCpu.Const(3, c.V1);
            goto L18;
        L2:
            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 3072;
            if (!Pgxp.CpuTracking) goto L18;
            PgxpCpu.Const(3, c.V1);
            goto L18;
        L3:
            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 7680;
            if (!Pgxp.CpuTracking) goto L18;
            PgxpCpu.Const(3, c.V1);
            goto L18;
        L4:
            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 7936;
            if (!Pgxp.CpuTracking) goto L18;
            PgxpCpu.Const(3, c.V1);
            goto L18;
        L5:
            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 8448;
            if (!Pgxp.CpuTracking) goto L18;
            PgxpCpu.Const(3, c.V1);
            goto L18;
        L6:
            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 8960;
            if (!Pgxp.CpuTracking) goto L18;
            PgxpCpu.Const(3, c.V1);
            goto L18;
        // Reached from the table or from the A3 stage when A3 is 4. V0 = 1 is what the method
        // returns through L8, replacing the 6 set before the jump.
        L7:
            Interrupts.Poll(c, m);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 168u, c.V1);
            c.A0 = 2304;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // Shared tail for L7 and the A3 = 6 path. A0 must already hold the value for offset 284
        // and V1 the current flag word. Bit 1024 is set and the method returns without going back
        // to L20.
        L8:

            Interrupts.Poll(c, m);
            ram.WriteU32(c.A2 + 284, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 284, c.A0);
            uint flagsBefore = c.V1;
            c.V1 = c.V1 | 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1024, c.V1, flagsBefore);
            ram.WriteU32(c.A2 + 168, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 168, c.V1);
            return;
        L9:

            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 3328;
            if (!Pgxp.CpuTracking) goto L18;
            PgxpCpu.Const(3, c.V1);
            goto L18;
        L10:

            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 13056;
            if (!Pgxp.CpuTracking) goto L18;
            PgxpCpu.Const(3, c.V1);
            goto L18;
        L11:
            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 8448;
            if (!Pgxp.CpuTracking) goto L18;
            PgxpCpu.Const(3, c.V1);
            goto L18;
        // Tests the top four bits of the word at offset 256. When they equal 14, only bit 1024 is
        // set in the flags; otherwise bit 33554432 is set as well. Both paths then write 13568 to
        // offset 284.
        L12:
            c.V0 = ram.ReadU32(c.A2 + 256u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 256u, c.V0);
            c.V1 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint stateWord = c.V0;
            c.V0 = c.V0 >> 28;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 28, c.V0, stateWord);
            if (c.V0 != c.V1)
            {
                c.V1 = 33554432u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 33554432u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = ram.ReadU32(c.A2 + 168u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
                uint flagsSet = c.V0;
                c.V0 = c.V0 | 1024u;
                if (!Pgxp.CpuTracking) goto L13;
                PgxpCpu.Ori(2, 2, 1024, c.V0, flagsSet);
                goto L13;
            }
            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            uint maskBefore = c.V1;
            // 33554432 | 1024 = 33555456, so both bits join the flags in a single OR.
            c.V1 = c.V1 | 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1024, c.V1, maskBefore);
            uint flagsOld = c.V0;
            uint flagsMask = c.V1;
            c.V0 = flagsOld | flagsMask;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, flagsOld, flagsMask);
        L13:
            ram.WriteU32(c.A2 + 168, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 168, c.V0);
            c.V0 = 13568;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.A2 + 284, c.V0);
            if (!Pgxp.CpuTracking) goto L20;
            PgxpCpu.Sw(2, c.A2 + 284, c.V0);
            goto L20;
        // Sets bit 67108864 in the flag word and, unlike most cases, leaves offset 284 unchanged.
        L14:
            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 67108864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint flagsPrev = c.V0;
            uint highMask = c.V1;
            c.V0 = flagsPrev | highMask;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, flagsPrev, highMask);
            ram.WriteU32(c.A2 + 168, c.V0);
            if (!Pgxp.CpuTracking) goto L20;
            PgxpCpu.Sw(2, c.A2 + 168, c.V0);
            goto L20;
        // Writes 4608 to offset 284 and sets bit 8192 rather than 1024 in the flags.
        L15:
            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 4608;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ram.WriteU32(c.A2 + 284, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 284, c.V1);
            uint flagsCur = c.V0;
            c.V0 = c.V0 | 8192u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 8192, c.V0, flagsCur);
            ram.WriteU32(c.A2 + 168, c.V0);
            if (!Pgxp.CpuTracking) goto L20;
            PgxpCpu.Sw(2, c.A2 + 168, c.V0);
            goto L20;
        L16:
            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 12288;
            if (!Pgxp.CpuTracking) goto L18;
            PgxpCpu.Const(3, c.V1);
            goto L18;
        L17:
            c.V0 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 168u, c.V0);
            c.V1 = 12544;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Common store for the constant-only cases. V1 goes to offset 284, and V0, the flag word
        // the case read, is written back with bit 1024 set.
        L18:


            ram.WriteU32(c.A2 + 284, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 284, c.V1);
            uint flagsCommon = c.V0;
            c.V0 = c.V0 | 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1024, c.V0, flagsCommon);
            ram.WriteU32(c.A2 + 168, c.V0);
            if (!Pgxp.CpuTracking) goto L20;
            PgxpCpu.Sw(2, c.A2 + 168, c.V0);
            goto L20;
        // Recomputes the code from A1 and stores code + 262144 at offset 284. For example, code 37
        // writes 262181.
        L19:
            uint argCodeAgain = c.A1;
            c.V0 = c.A1 & 1008;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 1008, c.V0, argCodeAgain);
            uint maskedArg = c.V0;
            c.V0 = c.V0 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, maskedArg);
            c.A0 = 262144;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V1 = ram.ReadU32(c.A2 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 168u, c.V1);
            uint codeNumber = c.V0;
            uint offsetBase = c.A0;
            c.V0 = codeNumber + offsetBase;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, codeNumber, offsetBase);
            ram.WriteU32(c.A2 + 284, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 284, c.V0);
            uint flagsLoaded = c.V1;
            c.V1 = c.V1 | 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1024, c.V1, flagsLoaded);
            ram.WriteU32(c.A2 + 168, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 168, c.V1);
        // Final stage, reached after each case except L7 and the Dispatcher.Call exit, and chosen
        // by A3. A value of 4 runs L7, 6 writes 16384 through L8, 3 or 5 return 1, and any other
        // value returns 0.
        L20:


            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A3 == c.V0)
            {
                c.V0 = 6u;
                if (!Pgxp.CpuTracking) goto L7;
                PgxpCpu.Const(2, c.V0);
                goto L7;
            }
            c.V0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // For A3 = 6 the flag word is read again, because a case above may have just rewritten
            // it. 16384 then goes to offset 284 through L8, and V0 = 0 is returned.
            if (c.A3 != c.V0)
            {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V1 = ram.ReadU32(c.A2 + 168u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 168u, c.V1);
                c.A0 = 16384;
                if (!Pgxp.CpuTracking) goto L8;
                PgxpCpu.Const(4, c.A0);
                goto L8;
            }
            // At this point A3 is neither 4 nor 6; the values 3 and 5 both end at the return of 1
            // below.
            if (c.A3 == c.V0)
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A3 != c.V0) goto L21;
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        // A3 values 0, 1, 2, 7 and 8 land here and return 0 in V0.
        L21:
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
    }
}
