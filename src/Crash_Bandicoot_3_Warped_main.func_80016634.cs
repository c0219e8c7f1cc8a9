using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        // crash3 func: func_80016634  (0x00016634)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016634(CpuContext c, IMemory m)
        {
            // All loads and stores go through the PSMemory view of m. The same m is handed to
            // every callee, so every call here shares the same RAM and register file.
            PSMemory ram = (PSMemory)m;
            uint origSP = c.SP;
            // Opens an 80-byte stack frame. Offsets 48 to 72 save registers, offsets 16 to 32 hold
            // the extra stack arguments for func_80032710 and func_80016CE4, and offset 40 is a
            // local slot whose address goes to the second func_80032710 call.
            c.SP = c.SP - 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, origSP);
            // Saves S5, S0 to S4 and RA before any of them is overwritten. The epilogue reloads
            // them in reverse, so callers see them unchanged on the normal exit path.
            ram.WriteU32(c.SP + 68u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 68u, c.S5);
            // Keeps the incoming argument in S5 so that it survives the calls below. Only its zero
            // or nonzero state is used, at the fill section and before func_80034310.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            ram.WriteU32(c.SP + 48u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
            uint origV0 = c.V0;
            // S0 points at block B (2147876864 + 6776). The words at B+4, B+8 and B+12 are buffer
            // pointers that the method dereferences and rotates later on.
            c.S0 = c.V0 + 6776u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 6776, c.S0, origV0);
            ram.WriteU32(c.SP + 72u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72u, c.RA);
            ram.WriteU32(c.SP + 64u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64u, c.S4);
            ram.WriteU32(c.SP + 60u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60u, c.S3);
            ram.WriteU32(c.SP + 56u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56u, c.S2);
            ram.WriteU32(c.SP + 52u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52u, c.S1);
            // Loads the buffer pointer from B+12, then its word at offset 12. That word acts as a
            // done flag for a one-time setup of this buffer.
            c.A0 = ram.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
            c.V0 = ram.ReadU32(c.A0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12u, c.V0);
            // When the flag is already set, the setup call is skipped and only A0 is advanced.
            if (c.V0 != 0u)
            {
                uint origA0 = c.A0;
                c.A0 = c.A0 + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32, c.A0, origA0);
            }
            else
            {
                uint origA0_2 = c.A0;
                c.A0 = c.A0 + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32, c.A0, origA0_2);
                // The setup call gets A0 = buffer + 32 and A1 = 2048. RA is loaded with a fixed
                // return address before each call, as in every call in this method.
                c.A1 = 2048u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2147575424u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8003AC44(c, m);
                // Reloads the pointer from B+12 and does not reuse V1, because the call may
                // overwrite the temporary registers.
                c.V1 = ram.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Stores 1 into the flag, so later passes with the same buffer at B+12 skip
                // func_8003AC44.
                ram.WriteU32(c.V1 + 12u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12u, c.V0);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the word W at 2147876864 + 2172. Below, W == 0 allows the counter updates, W
            // == 1 skips the whole counter section, and any other value lets func_800176A0 run
            // without changing the counter.
            c.V0 = ram.ReadU32(c.V0 + 2172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2172u, c.V0);
            if (c.V0 != 0u)
            {
                c.S0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            }
            else
            {
                c.S0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint origV0_2 = c.V0;
                // V1 = G (2147942400 − 29032), the base of the shared state area. G+132 is a flag
                // word, G+412 is a counter, and C lives at G+520.
                c.V1 = c.V0 - 29032u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -29032, c.V1, origV0_2);
                c.V0 = ram.ReadU32(c.V1 + 132u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 132u, c.V0);
                uint origV0_3 = c.V0;
                // Tests bit 12 (4096) of the flags at G+132. When it is set and W is zero, the
                // word at G+412 goes up by one per pass.
                c.V0 = c.V0 & 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4096, c.V0, origV0_3);
                if (c.V0 != 0u)
                {
                    c.V0 = ram.ReadU32(c.V1 + 412u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 412u, c.V0);
                    uint origV0_4 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, origV0_4);
                    ram.WriteU32(c.V1 + 412u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 412u, c.V0);
                }
            }
            // Loads the signed counter C at 2147942400 − 28512, which is G+520; S1 keeps its
            // address. The step value sits next to it at S1+4, which is G+524.
            c.A0 = ram.ReadU32(c.S0 - 28512u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 28512u, c.A0);
            // C == 0 means the counter is at rest, so nothing in this section runs and
            // func_800176A0 is not called.
            if (c.A0 == 0u)
            {
                uint origS0 = c.S0;
                c.S1 = c.S0 - 28512u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -28512, c.S1, origS0);
            }
            else
            {
                uint origS0_2 = c.S0;
                c.S1 = c.S0 - 28512u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -28512, c.S1, origS0_2);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU32(c.V1 + 2172u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 2172u, c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // W == 1 skips every counter update and call, even when C is nonzero.
                if (c.V1 != c.V0)
                {
                    // For C ≤ 0 (so negative here), the code separates the values −1 and −2, which
                    // hold steady, from values below −2, which count up toward zero.
                    if ((int)c.A0 <= 0)
                    {
                        uint origA0_3 = c.A0;
                        // The flag is 1 only for C < −2, so the branch below handles C = −1 or −2.
                        c.V0 = (int)c.A0 < -2 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, -2, c.V0, origA0_3);
                        if (c.V0 == 0u)
                        {
                            // At −1 or −2 the call gets the fixed value 256, the same value a
                            // counter of 0 gives in the stepping branch.
                            c.A0 = 256u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 2147575616u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800176A0(c, m);
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = ram.ReadU32(c.V0 + 2172u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2172u, c.V0);
                            // Re-reads W after the call. Only when it is still zero is C set to
                            // −1, so a −2 moves to −1 and a −1 stays there.
                            if (c.V0 == 0u)
                            {
                                c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = 4294967295u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ram.WriteU32(c.S0 - 28512u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 28512u, c.V0);
                            }
                        }
                        else
                        {
                            // For C < −2 with W == 0, the step at S1+4 is added, moving C toward
                            // zero. With W nonzero, C is only reported.
                            if (c.V1 == 0u)
                            {
                                c.V0 = ram.ReadU32(c.S1 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4u, c.V0);
                                uint origA0_4 = c.A0;
                                uint origV0_5 = c.V0;
                                c.V0 = c.A0 + c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, origA0_4, origV0_5);
                                ram.WriteU32(c.S0 - 28512u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 28512u, c.V0);
                            }
                            c.A0 = ram.ReadU32(c.S0 - 28512u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 28512u, c.A0);
                            uint origA0_5 = c.A0;
                            // Passes C + 256 to func_800176A0. For example, C = −50 with step 30
                            // becomes −20, and the call gets 236.
                            c.A0 = c.A0 + 256u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 256, c.A0, origA0_5);
                            c.RA = 2147575680u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800176A0(c, m);
                            c.V0 = ram.ReadU32(c.S0 - 28512u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 28512u, c.V0);
                            // When the addition reached exactly zero, the code checks whether to
                            // park the counter at −2 instead of leaving it at rest.
                            if (c.V0 == 0u)
                            {
                                c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // S1 − 388 is G+132. When bit 22 (4194304) of the flags is clear,
                                // C is set to −2. Tracing C = −30 with step 30: it becomes 0, the
                                // call gets 256, and with bit 22 clear C becomes −2. The next pass
                                // gives −1, and −1 then holds.
                                c.V0 = ram.ReadU32(c.S1 - 388u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 388u, c.V0);
                                c.V1 = 4194304u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                uint origV0_6 = c.V0;
                                uint origV1 = c.V1;
                                c.V0 = c.V0 & c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, origV0_6, origV1);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = 4294967294u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    ram.WriteU32(c.S0 - 28512u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 28512u, c.V0);
                                }
                            }
                        }
                    }
                    else
                    {
                        uint origA0_6 = c.A0;
                        c.V0 = (int)c.A0 < -2 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, -2, c.V0, origA0_6);
                        // For positive C, W nonzero leaves C as it is and only passes it to
                        // func_800176A0. Both arms leave V0 at 2147942400 for the reload below.
                        if (c.V1 != 0u)
                        {
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = ram.ReadU32(c.S1 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4u, c.V0);
                            uint origA0_7 = c.A0;
                            uint origV0_7 = c.V0;
                            // Subtracts the step from C, so positive values count down toward
                            // zero.
                            c.V0 = c.A0 - c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, origA0_7, origV0_7);
                            // A result that is zero or above is stored as it is.
                            if ((int)c.V0 >= 0)
                            {
                                ram.WriteU32(c.S0 - 28512u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 28512u, c.V0);
                            }
                            else
                            {
                                // A negative result is first stored and then overwritten with 0,
                                // which clamps the counter. For example, C = 20 with step 30 gives
                                // −10, which is stored as 0.
                                ram.WriteU32(c.S0 - 28512u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 28512u, c.V0);
                                ram.WriteU32(c.S0 - 28512u, 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 28512u, 0u);
                            }
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        // Reloads C after the clamp and passes it to func_800176A0. With C = 100
                        // and step 30 the call gets 70.
                        c.A0 = ram.ReadU32(c.V0 - 28512u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 28512u, c.A0);
                        c.RA = 2147575592u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800176A0(c, m);
                    }
                }
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint origV0_8 = c.V0;
            // S0 = G again, for the calls and flag tests that follow.
            c.S0 = c.V0 - 29032u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -29032, c.S0, origV0_8);
            // Calls func_80017834 with the word at G+388 and the copy of it saved at GP+136 on the
            // last pass. Afterwards GP+136 takes the current value of G+388, which may be one the
            // call has just written.
            c.A0 = ram.ReadU32(c.S0 + 388u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 388u, c.A0);
            c.A1 = ram.ReadU32(c.GP + 136u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 136u, c.A1);
            c.RA = 2147575748u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017834(c, m);
            c.V0 = ram.ReadU32(c.S0 + 388u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 388u, c.V0);
            ram.WriteU32(c.GP + 136u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 136u, c.V0);
            // The fill section below runs only when the argument was zero.
            if (c.S5 != 0u)
            {
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = ram.ReadU32(c.S0 + 132u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 132u, c.V0);
                uint origV0_9 = c.V0;
                // Bit 13 (8192) of the flags selects the table-driven fill. When it is clear, S1
                // stays 1 and S2 stays 0, which is not enough to reach a fill call.
                c.V0 = c.V0 & 8192u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8192, c.V0, origV0_9);
                if (c.V0 == 0u)
                {
                    // S1 is the fill mode (1 = one full band, 2 = two bands split at a row, any
                    // other value = no fill). S2 holds the colour word for the first band and S4
                    // the one for the second.
                    c.S1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                }
                else
                {
                    c.S1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint origV0_10 = c.V0;
                    // S0 = P (2147876864 + 23696). The words at P+204, P+216 and P+224 control and
                    // feed the lookups through func_80032710.
                    c.S0 = c.V0 + 23696u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 23696, c.S0, origV0_10);
                    c.V0 = ram.ReadU32(c.S0 + 204u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 204u, c.V0);
                    // Set to false only when a looked-up record has a mode other than 2. This
                    // sends the code straight to the fill step and skips the split-row
                    // computation.
                    bool checkMode = true;
                    // When P+204 is zero, no lookup takes place and the defaults (mode 1, colour
                    // 0) lead to a full band filled with colour 0.
                    if (c.V0 == 0u)
                    {
                        c.S2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    }
                    else
                    {
                        c.S2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                        // The first lookup passes A0 = [P+216], A1 = 506, A2 = [P+224], A3 = 0,
                        // and five zero words on the stack at SP+16 to SP+32.
                        c.A1 = 506u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A0 = ram.ReadU32(c.S0 + 216u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 216u, c.A0);
                        c.A2 = ram.ReadU32(c.S0 + 224u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 224u, c.A2);
                        c.A3 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                        ram.WriteU32(c.SP + 16u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                        ram.WriteU32(c.SP + 20u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                        ram.WriteU32(c.SP + 24u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
                        ram.WriteU32(c.SP + 28u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28u, 0u);
                        ram.WriteU32(c.SP + 32u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32u, 0u);
                        c.RA = 2147575852u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80032710(c, m);
                        // When the callee returns with RA changed, the method leaves at once. That
                        // path skips the epilogue, so the saved registers are not reloaded and SP
                        // is not restored.
                        if (c.RA != 2147575852u) return;
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                        // A zero result means no record, which keeps the defaults S1 = 1 and S2 =
                        // 0.
                        if (c.V1 == 0u)
                        {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // The record gives the mode at offset 0 and the first colour word at
                            // offset 4. For mode 2 it also gives the second colour at offset 8,
                            // loaded into S4.
                            c.S1 = ram.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V1, c.S1);
                            c.S2 = ram.ReadU32(c.V1 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V1 + 4u, c.S2);
                            if (c.S1 != c.V0)
                            {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                checkMode = false;
                            }
                            else
                            {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // For mode 2, a second lookup uses key 505. Its stack arguments
                                // are 0 at SP+16, 3 at SP+20, the address of the local slot SP+40
                                // at SP+24, and 0 at SP+28 and SP+32.
                                c.A1 = 505u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.A3 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                                c.A0 = ram.ReadU32(c.S0 + 216u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 216u, c.A0);
                                c.A2 = ram.ReadU32(c.S0 + 224u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 224u, c.A2);
                                c.S4 = ram.ReadU32(c.V1 + 8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V1 + 8u, c.S4);
                                c.V0 = 3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ram.WriteU32(c.SP + 20u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                                uint origSP_2 = c.SP;
                                c.V0 = c.SP + 40u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 40, c.V0, origSP_2);
                                ram.WriteU32(c.SP + 16u, 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                                ram.WriteU32(c.SP + 24u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                                ram.WriteU32(c.SP + 28u, 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28u, 0u);
                                ram.WriteU32(c.SP + 32u, 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32u, 0u);
                                c.RA = 2147575932u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80032710(c, m);
                                if (c.RA != 2147575932u) return;
                                if (c.V0 == 0u)
                                {
                                    c.S3 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                                }
                                else
                                {
                                    c.S3 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                                    // If the second lookup returns a pointer, the sign-extended
                                    // halfword there becomes the base for the split row in S3. A
                                    // zero result leaves S3 at 0.
                                    c.S3 = (uint)(short)ram.ReadU16(c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.V0, c.S3);
                                }
                            }
                        }
                    }
                    if (checkMode)
                    {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Only mode 2 goes on to compute a split row. Modes other than 2 keep
                        // their value and go to the fill step.
                        if (c.S1 != c.V0)
                        {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.S0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                            uint origS0_3 = c.S0;
                            // S0 = Q (2147876864 + 23792). The value r that func_8003C2F0 returns
                            // for [Q+12] is scaled by the word at Q+100.
                            c.S0 = c.S0 + 23792u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 23792, c.S0, origS0_3);
                            c.A0 = ram.ReadU32(c.S0 + 12u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
                            c.RA = 2147575976u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8003C2F0(c, m);
                            uint origV0_11 = c.V0;
                            // The shifts and adds form 170·r: 5r, then 80r, then 85r, and one more
                            // doubling gives 170r. The signed product with [Q+100] goes to LO and
                            // HI.
                            c.V1 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, origV0_11);
                            uint origV1_2 = c.V1;
                            uint origV0_12 = c.V0;
                            c.V1 = c.V1 + c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, origV1_2, origV0_12);
                            uint origV1_3 = c.V1;
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, origV1_3);
                            uint origV1_4 = c.V1;
                            uint origV0_13 = c.V0;
                            c.V1 = c.V1 + c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, origV1_4, origV0_13);
                            c.V0 = ram.ReadU32(c.S0 + 100u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
                            uint origV1_5 = c.V1;
                            c.V1 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, origV1_5);
                            uint origV0_14 = c.V0;
                            uint origV1_6 = c.V1;
                            long mulResult = (long)(int)origV0_14 * (long)(int)origV1_6;
                            c.LO = (uint)mulResult;
                            c.HI = (uint)(mulResult >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, origV0_14, origV1_6, true);
                            uint origS3 = c.S3;
                            // V1 = halfword − 108. It is subtracted from the scaled value below,
                            // so a halfword of 108 adds no offset.
                            c.V1 = c.S3 - 108u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 19, -108, c.V1, origS3);
                            c.V0 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A1 = ram.ReadU32(c.V0 - 28644u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28644u, c.A1);
                            c.T0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                            uint origT0 = c.T0;
                            // Keeps bits 20 and up of the low product word, arithmetic shift. For
                            // example, r = 1 and [Q+100] = 65536 give 11141120 >> 20 = 10.
                            c.A0 = (uint)((int)c.T0 >> 20);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 20, c.A0, origT0);
                            if (c.A1 == 0u)
                            {
                                uint origA0_8 = c.A0;
                                uint origV1_7 = c.V1;
                                // S3 = scaled value − (halfword − 108). With the example value 10
                                // and a halfword of 58, S3 = 10 − (−50) = 60.
                                c.S3 = c.A0 - c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 4, 3, c.S3, origA0_8, origV1_7);
                            }
                            else
                            {
                                uint origA0_9 = c.A0;
                                uint origV1_8 = c.V1;
                                c.S3 = c.A0 - c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 4, 3, c.S3, origA0_9, origV1_8);
                                uint origA1 = c.A1;
                                // When the word at 2147942400 − 28644 is nonzero, 15 times that
                                // word (shifted left 3, then arithmetically right 3) is taken off
                                // S3. A value of 2 takes the example S3 of 60 down to 30.
                                c.V0 = c.A1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 4, c.V0, origA1);
                                uint origV0_15 = c.V0;
                                uint origA1_2 = c.A1;
                                c.V0 = c.V0 - c.A1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, origV0_15, origA1_2);
                                uint origV0_16 = c.V0;
                                c.V0 = c.V0 << 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, origV0_16);
                                uint origV0_17 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, origV0_17);
                                uint origS3_2 = c.S3;
                                uint origV0_18 = c.V0;
                                c.S3 = c.S3 - c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 19, 2, c.S3, origS3_2, origV0_18);
                            }
                            // A split row from 0 to 214 keeps mode 2. A row of 215 or more becomes
                            // mode 1 with the first colour over the whole area.
                            if ((int)c.S3 >= 0)
                            {
                                uint origS3_3 = c.S3;
                                c.V0 = (int)c.S3 < 215 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 215, c.V0, origS3_3);
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.S1 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                            }
                            else
                            {
                                uint origS3_4 = c.S3;
                                c.V0 = (int)c.S3 < 215 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 215, c.V0, origS3_4);
                                // A negative row becomes mode 1 with the second colour, S4, over
                                // the whole area.
                                c.S2 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, c.S2);
                                c.S1 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                        }
                    }
                    // Mode 1 makes one call to func_80016CE4 with A0 = 0, A1 = 0, A2 = 512, A3 =
                    // 216, that is, the full 512 by 216 area.
                    if (c.S1 == c.V0)
                    {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.A1 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                        c.A2 = 512u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A3 = 216u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        uint origS2 = c.S2;
                        // The low three bytes of S2 go out as separate words at SP+16, SP+20 and
                        // SP+24. For example, S2 = 66051 sends 3, 2 and 1.
                        c.V0 = c.S2 & 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 255, c.V0, origS2);
                        ram.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        uint origS2_2 = c.S2;
                        c.V0 = c.S2 >> 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 18, 8, c.V0, origS2_2);
                        uint origV0_19 = c.V0;
                        c.V0 = c.V0 & 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, origV0_19);
                        ram.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                        uint origS2_3 = c.S2;
                        c.V0 = c.S2 >> 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 18, 16, c.V0, origS2_3);
                        uint origV0_20 = c.V0;
                        c.V0 = c.V0 & 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, origV0_20);
                        ram.WriteU32(c.SP + 24u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                        c.RA = 2147576268u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80016CE4(c, m);
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        uint origS1 = c.S1;
                        // Modes below 2 that are not 1 (0 or negative) make no fill call.
                        c.V0 = (int)c.S1 < 2 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, origS1);
                        if (c.V0 != 0u)
                        {
                            c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        }
                        else
                        {
                            c.V1 = 2147942400u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.S1 == c.V0)
                            {
                                c.A1 = c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                                c.A2 = 512u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                uint origS3_5 = c.S3;
                                // Mode 2 fills rows 0 to S3 with the S2 colour (height S3 + 1) and
                                // then fills from row S3 + 1 with the S4 colour (height 215 − S3).
                                // With S3 = 30 the bands are 31 and 185 rows, 216 in all.
                                c.S0 = c.S3 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 19, 1, c.S0, origS3_5);
                                c.A3 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                                uint origS2_4 = c.S2;
                                c.V0 = c.S2 & 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 255, c.V0, origS2_4);
                                ram.WriteU32(c.SP + 16u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                uint origS2_5 = c.S2;
                                c.V0 = c.S2 >> 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 18, 8, c.V0, origS2_5);
                                uint origV0_21 = c.V0;
                                c.V0 = c.V0 & 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, origV0_21);
                                ram.WriteU32(c.SP + 20u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                                uint origS2_6 = c.S2;
                                c.V0 = c.S2 >> 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 18, 16, c.V0, origS2_6);
                                uint origV0_22 = c.V0;
                                c.V0 = c.V0 & 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, origV0_22);
                                ram.WriteU32(c.SP + 24u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                                c.RA = 2147576212u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80016CE4(c, m);
                                c.A0 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                c.A2 = 512u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                c.A3 = 215u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                                uint origA3 = c.A3;
                                uint origS3_6 = c.S3;
                                c.A3 = c.A3 - c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 19, c.A3, origA3, origS3_6);
                                uint origS4 = c.S4;
                                // The second band uses the bytes of S4, the colour loaded from the
                                // record's offset 8, split the same way.
                                c.V0 = c.S4 & 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 20, 255, c.V0, origS4);
                                ram.WriteU32(c.SP + 16u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                uint origS4_2 = c.S4;
                                c.V0 = c.S4 >> 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 20, 8, c.V0, origS4_2);
                                uint origV0_23 = c.V0;
                                c.V0 = c.V0 & 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, origV0_23);
                                ram.WriteU32(c.SP + 20u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                                uint origS4_3 = c.S4;
                                c.V0 = c.S4 >> 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 20, 16, c.V0, origS4_3);
                                uint origV0_24 = c.V0;
                                c.V0 = c.V0 & 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, origV0_24);
                                ram.WriteU32(c.SP + 24u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                                c.RA = 2147576268u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80016CE4(c, m);
                                c.V1 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            }
                            else
                            {
                                // Modes above 2 make no fill call.
                                c.A1 = c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                            }
                        }
                    }
                }
            }
            // Loads the counter D at 2147942400 − 28164, which is G+548; S1 keeps its address. A
            // negative D is treated as off and left unchanged.
            c.A0 = ram.ReadU32(c.V1 - 28164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 - 28164u, c.A0);
            if ((int)c.A0 < 0)
            {
                uint origV1_9 = c.V1;
                c.S1 = c.V1 - 28164u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 3, -28164, c.S1, origV1_9);
            }
            else
            {
                uint origV1_10 = c.V1;
                c.S1 = c.V1 - 28164u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 3, -28164, c.S1, origV1_10);
                uint origA0_10 = c.A0;
                // D goes up by one in RAM, but A0 still holds the value before the increment when
                // func_8001742C is called.
                c.V0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 1, c.V0, origA0_10);
                ram.WriteU32(c.V1 - 28164u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 28164u, c.V0);
                c.RA = 2147576300u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001742C(c, m);
            }
            if (c.S5 != 0u)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.RA = 2147576316u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80034310 runs only when the argument was zero, which is the same condition
                // as the fill section.
                func_80034310(c, m);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            uint origV0_25 = c.V0;
            // S0 = B again, for the buffer steps that follow.
            c.S0 = c.V0 + 6776u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 6776, c.S0, origV0_25);
            c.V1 = ram.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
            c.V0 = 2147745792u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // T is the word at 2147745792 − 20852. Its value at this point is written to offset 20
            // of the buffer at B+8, before the call named DrawSync_main.
            c.V0 = ram.ReadU32(c.V0 - 20852u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 20852u, c.V0);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            ram.WriteU32(c.V1 + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 20u, c.V0);
            c.RA = 2147576348u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawSync_main(c, m);
            uint origS1_2 = c.S1;
            // S1 − 868 gets back to G from D's address. A nonzero word at G+516 stores 17 at
            // G+268.
            c.A0 = c.S1 - 868u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, -868, c.A0, origS1_2);
            c.V0 = ram.ReadU32(c.A0 + 516u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 516u, c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = 17u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.A0 + 268u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 268u, c.V0);
            }
            else
            {
                c.V0 = 17u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // When G+516 is zero, G+268 gets T as it is after the call minus the word at
                // offset 16 of the buffer at B+8. T is read again here because the call may change
                // it.
                c.V0 = ram.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
                c.V1 = 2147745792u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU32(c.V1 - 20852u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 20852u, c.V1);
                c.V0 = ram.ReadU32(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
                uint origV1_11 = c.V1;
                uint origV0_26 = c.V0;
                c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, origV1_11, origV0_26);
                ram.WriteU32(c.A0 + 268u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 268u, c.V1);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at 2147876864 + 4180 is also K+36, the countdown used before DrawOTag_main.
            // The pointers rotate only while it is zero.
            c.V0 = ram.ReadU32(c.V0 + 4180u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4180u, c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint origV0_27 = c.V0;
                c.V0 = c.V0 + 6776u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6776, c.V0, origV0_27);
                // Rotation: B+4 and B+12 both take the old B+8, and B+8 takes the old B+12. For
                // example, X, Y, Z become Y, Z, Y.
                c.A0 = ram.ReadU32(c.V0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 8u, c.A0);
                c.V1 = ram.ReadU32(c.V0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 12u, c.V1);
                ram.WriteU32(c.V0 + 4u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 4u, c.A0);
                ram.WriteU32(c.V0 + 8u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
                ram.WriteU32(c.V0 + 12u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 12u, c.A0);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            uint origV0_28 = c.V0;
            c.S0 = c.V0 + 6776u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 6776, c.S0, origV0_28);
            // Compares GP+112 with offset 28 of the buffer now at B+4. Unsigned, a difference of 0
            // or 1 triggers the first VSync_main call. Anything else, including a count behind by
            // one that wraps to a large number, skips it.
            c.V1 = ram.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            c.V0 = ram.ReadU32(c.GP + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 112u, c.V0);
            c.V1 = ram.ReadU32(c.V1 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 28u, c.V1);
            uint origV0_29 = c.V0;
            uint origV1_12 = c.V1;
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, origV0_29, origV1_12);
            uint origV0_30 = c.V0;
            c.V0 = c.V0 < 2u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, origV0_30);
            if (c.V0 == 0u)
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2147576496u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                VSync_main(c, m);
                c.V0 = ram.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                c.V1 = 2147745792u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU32(c.V1 - 20852u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 20852u, c.V1);
                // After that call, T minus offset 16 of the B+4 buffer is checked. An unsigned
                // result below 25 triggers a second VSync_main call.
                c.V0 = ram.ReadU32(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
                uint origV1_13 = c.V1;
                uint origV0_31 = c.V0;
                c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, origV1_13, origV0_31);
                uint origV1_14 = c.V1;
                c.V1 = (uint)c.V1 < 25u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 3, 25, c.V1, origV1_14);
                if (c.V1 == 0u)
                {
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 2147576540u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    VSync_main(c, m);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            c.V0 = ram.ReadU32(c.V0 - 28900u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28900u, c.V0);
            c.V1 = 2097152u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint origV0_32 = c.V0;
            uint origV1_15 = c.V1;
            // Bit 21 (2097152) of the word at 2147942400 − 28900 selects between the two counter
            // paths below.
            c.V0 = c.V0 & c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, origV0_32, origV1_15);
            if (c.V0 != 0u)
            {
                c.V0 = ram.ReadU32(c.GP + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 140u, c.V0);
                // GP+140 latches the stopped state. StopRCnt runs only on the first pass with bit
                // 21 set, between Enter and Exit critical-section calls, and GP+140 is then set to
                // 1.
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.RA = 2147576588u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    EnterCriticalSection_main(c, m);
                    c.A0 = 4060086272u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint origA0_11 = c.A0;
                    c.A0 = c.A0 | 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 2, c.A0, origA0_11);
                    c.RA = 2147576600u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    StopRCnt(c, m);
                    c.RA = 2147576608u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    ExitCriticalSection_main(c, m);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                ram.WriteU32(c.GP + 140u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 140u, c.V0);
                c.RA = 2147576624u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // While bit 21 stays set, every pass calls func_8006F9B8 and then adds 34 to T.
                Crash_Bandicoot_3_Warped_warpscus.func_8006F9B8(c, m);
                c.V0 = 2147745792u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU32(c.V0 - 20852u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 20852u, c.V0);
                uint origV0_33 = c.V0;
                c.V0 = c.V0 + 34u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 34, c.V0, origV0_33);
                c.At = 2147745792u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ram.WriteU32(c.At - 20852u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 20852u, c.V0);
            }
            else
            {
                c.V0 = ram.ReadU32(c.GP + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 140u, c.V0);
                // When bit 21 is clear and the latch was set, StartRCnt runs with the same A0
                // value that was passed to StopRCnt. The latch is then cleared.
                if (c.V0 != 0u)
                {
                    c.RA = 2147576680u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    EnterCriticalSection_main(c, m);
                    c.A0 = 4060086272u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint origA0_12 = c.A0;
                    c.A0 = c.A0 | 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 2, c.A0, origA0_12);
                    c.RA = 2147576692u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    StartRCnt(c, m);
                    c.RA = 2147576700u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    ExitCriticalSection_main(c, m);
                }
                ram.WriteU32(c.GP + 140u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 140u, 0u);
            }
            c.RA = 2147576712u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The critical section covers the reads of T and GP+112 and their stores into the
            // buffer at B+8.
            EnterCriticalSection_main(c, m);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint origV0_34 = c.V0;
            c.S1 = c.V0 - 29032u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -29032, c.S1, origV0_34);
            c.V1 = ram.ReadU32(c.S1 + 516u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 516u, c.V1);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // When G+516 equals 2, T is first replaced by the word the pointer at GP+488 points
            // to.
            if (c.V1 != c.V0)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU32(c.GP + 488u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 488u, c.V0);
                c.V0 = ram.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.At = 2147745792u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ram.WriteU32(c.At - 20852u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 20852u, c.V0);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            uint origV0_35 = c.V0;
            c.S0 = c.V0 + 6776u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 6776, c.S0, origV0_35);
            c.V1 = ram.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
            c.V0 = 2147745792u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ram.ReadU32(c.V0 - 20852u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 20852u, c.V0);
            // The buffer at B+8 records T at offset 16 and GP+112 at offset 28. Later passes
            // compare against these values after the rotation moves this buffer to B+4.
            ram.WriteU32(c.V1 + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 16u, c.V0);
            c.V1 = ram.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
            c.V0 = ram.ReadU32(c.GP + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 112u, c.V0);
            ram.WriteU32(c.V1 + 28u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 28u, c.V0);
            c.RA = 2147576800u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ExitCriticalSection_main(c, m);
            c.V0 = ram.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
            c.A0 = ram.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
            c.V0 = ram.ReadU32(c.V0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            c.V1 = ram.ReadU32(c.A0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16u, c.V1);
            uint origV0_36 = c.V0;
            uint origV1_16 = c.V1;
            // Offset 24 of the B+4 buffer gets the T stamp at B+8 minus the stamp at B+4. The same
            // stamps also take part in the VSync_main checks above.
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, origV0_36, origV1_16);
            ram.WriteU32(c.A0 + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 24u, c.V0);
            c.V1 = ram.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            c.V0 = ram.ReadU32(c.V1 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 24u, c.V0);
            uint origV0_37 = c.V0;
            // Subtracting 33 and comparing unsigned against 3 picks out 33, 34 and 35, which are
            // all stored as 34. For example, 32 wraps to a large number and stays as it is.
            c.V0 = c.V0 - 33u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -33, c.V0, origV0_37);
            uint origV0_38 = c.V0;
            c.V0 = (uint)c.V0 < 3u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, origV0_38);
            if (c.V0 == 0u)
            {
                c.V0 = 34u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 34u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.V1 + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 24u, c.V0);
                c.V1 = ram.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            }
            // Copies the halfword at G+460 into offset 8232 of the B+4 buffer, which is 8 bytes
            // into the area whose address goes to PutDispEnv_main.
            c.V0 = ram.ReadU16(c.S1 + 460u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 460u, c.V0);
            ram.WriteU16(c.V1 + 8232u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 8232u, c.V0);
            c.A0 = ram.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
            uint origA0_13 = c.A0;
            // PutDispEnv_main receives the address at offset 8224 of the B+4 buffer, and
            // PutDrawEnv_main receives the address at offset 8244 of the B+8 buffer.
            c.A0 = c.A0 + 8224u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 8224, c.A0, origA0_13);
            c.RA = 2147576892u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PutDispEnv_main(c, m);
            c.A0 = ram.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
            uint origA0_14 = c.A0;
            c.A0 = c.A0 + 8244u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 8244, c.A0, origA0_14);
            c.RA = 2147576904u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PutDrawEnv_main(c, m);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint origV0_39 = c.V0;
            // V1 = K (2147876864 + 4144). K+36 counts down by one per pass while it is positive.
            // Zero and negative values stay as they are.
            c.V1 = c.V0 + 4144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 4144, c.V1, origV0_39);
            c.V0 = ram.ReadU32(c.V1 + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 36u, c.V0);
            if ((int)c.V0 <= 0)
            {
                uint origV0_40 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, origV0_40);
            }
            else
            {
                uint origV0_41 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, origV0_41);
                ram.WriteU32(c.V1 + 36u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 36u, c.V0);
            }
            c.V0 = ram.ReadU32(c.V1 + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 36u, c.V0);
            // Only a zero countdown reaches DrawOTag_main. For example, 3 skips on two passes and
            // draws on the third, while −1 skips every time.
            if (c.V0 != 0u)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU32(c.S1 + 132u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 132u, c.V0);
                c.V1 = 262144u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint origV0_42 = c.V0;
                uint origV1_17 = c.V1;
                // Bit 18 (262144) of the G+132 flags adds a call to func_8006EC9C before
                // DrawOTag_main, which receives offset 32 of the B+8 buffer.
                c.V0 = c.V0 & c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, origV0_42, origV1_17);
                if (c.V0 != 0u)
                {
                    c.RA = 2147576976u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Crash_Bandicoot_3_Warped_warpscus.func_8006EC9C(c, m);
                }
                c.A0 = ram.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
                uint origA0_15 = c.A0;
                c.A0 = c.A0 + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32, c.A0, origA0_15);
                c.RA = 2147576988u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawOTag_main(c, m);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // 2147876864 + 6788 is B+12, so func_8001660C receives the buffer pointer that is at
            // B+12 after the rotation.
            c.A0 = ram.ReadU32(c.V0 + 6788u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6788u, c.A0);
            c.RA = 2147577004u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001660C(c, m);
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint origV0_43 = c.V0;
            c.V0 = c.V0 - 29032u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -29032, c.V0, origV0_43);
            // Copies G+112 into G+132. The bit tests on G+132 in the next pass will see this
            // value.
            c.V1 = ram.ReadU32(c.V0 + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 112u, c.V1);
            ram.WriteU32(c.V0 + 132u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 132u, c.V1);
            // The epilogue reloads RA and S0 to S5 from the frame and releases the 80 bytes. It is
            // skipped on the early-return paths after func_80032710.
            c.RA = ram.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
            c.S5 = ram.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 68u, c.S5);
            c.S4 = ram.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64u, c.S4);
            c.S3 = ram.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60u, c.S3);
            c.S2 = ram.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56u, c.S2);
            c.S1 = ram.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
            c.S0 = ram.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
            uint origSP_3 = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, origSP_3);
        }
    }
}
