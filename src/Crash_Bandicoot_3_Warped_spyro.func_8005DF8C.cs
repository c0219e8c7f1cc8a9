/*
 * Runs a mode-dependent update of shared globals, with the mode taken from the low three bits of
 * the argument in A0. It calls SetIntrMask_spyro with zero first, keeps the V0 that call leaves in
 * a global, and passes that value to a second SetIntrMask_spyro call after the work, so every
 * global update sits between the two calls. Modes 0 and 5 take the clearBuffers path, which writes
 * through stored pointers and calls func_8005E4AC twice. Modes 1 and 3 take the resetChannels
 * path, which writes a different sequence through the same pointers; modes 2, 4, 6 and 7 take
 * neither. Mode 0 then calls func_8005E3D0, and every other mode returns 0 in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005DF8C(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory object passed in is not a
            // PSMemory.
            PSMemory mem = (PSMemory)m;
            uint oldSp;
            uint oldS0;
            uint oldV1;
            uint oldA0;
            uint oldV0;
            // At most one of resetChannels and clearBuffers is set below, because the mode cases
            // they cover do not overlap.
            bool modeOne;
            bool resetChannels = false;
            bool clearBuffers = false;
            oldSp = c.SP;
            // The frame holds S0 at SP+16 and RA at SP+20. Each Pgxp call uses MIPS register
            // numbers: 29 is SP, 16 is S0, 31 is RA, 4 is A0, 5 is A1, 6 is A2, 2 is V0, 3 is V1
            // and 1 is At.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // The argument moves to S0, which this function saves and restores itself, because A0
            // is overwritten for every call below.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            c.A0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 0, c.A0);
            }
            // RA is loaded with the address that follows the call, as a MIPS jal would set it. The
            // caller's RA was already stored in the frame.
            c.RA = 2147868580u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            SetIntrMask_spyro(c, m);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
            // Zeroes the word at base-5736, then reads it back and copies the value read into
            // base-5740.
            mem.WriteU32(c.At - 5736u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.At - 5736u, 0u);
            }
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = mem.ReadU32(c.V1 - 5736u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 - 5736u, c.V1);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
            // V0 here is whatever the first SetIntrMask_spyro call left. It is kept at base-5724
            // and reloaded as the argument of the second call.
            mem.WriteU32(c.At - 5724u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.At - 5724u, c.V0);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
            mem.WriteU32(c.At - 5740u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.At - 5740u, c.V1);
            }
            oldS0 = c.S0;
            // The mode is the argument's low three bits, so it ranges from 0 to 7. Example:
            // argument 13 gives 13 & 7 = 5, which selects clearBuffers.
            c.V1 = c.S0 & 7u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(3, 16, (ushort)7, c.V1, oldS0);
            }
            modeOne = c.V1 == c.V0;
            oldV1 = c.V1;
            // The compare is signed, but V1 is never above 7, so this is simply mode < 2.
            c.V0 = (int)oldV1 < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, (short)2, c.V0, oldV1);
            }
            // Case table: 1 and 3 set resetChannels, 0 and 5 set clearBuffers, and any other mode
            // sets neither.
            if (modeOne) {
                resetChannels = true;
            } else if (c.V0 != 0u) {
                clearBuffers = c.V1 == 0u;
            } else {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == c.V0) {
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    resetChannels = true;
                } else {
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    clearBuffers = c.V1 == c.V0;
                }
            }
            if (clearBuffers) {
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                // Loads a pointer stored at base-5776 and writes 1025 to the word it points at.
                c.V1 = mem.ReadU32(c.V1 - 5776u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 - 5776u, c.V1);
                }
                c.V0 = 1025u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.V1, c.V0);
                }
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = mem.ReadU32(c.V1 - 5760u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 - 5760u, c.V1);
                }
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                oldA0 = c.A0;
                // Starts setting up the first func_8005E4AC call between the memory steps: A0 is
                // base-1596, A1 is 0 here, and A2 is 256 below.
                c.A0 = c.A0 - 1596u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, (short)(-1596), c.A0, oldA0);
                }
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                c.A1 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                oldV0 = c.V0;
                // Sets bit 11 and keeps the other bits as read. Example: a word of 1 becomes 2049.
                c.V0 = c.V0 | 2048u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, (ushort)2048, c.V0, oldV0);
                }
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.V1, c.V0);
                }
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 - 5788u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 5788u, c.V0);
                }
                c.A2 = 256u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                // Writes zero to the word pointed to by the pointer stored at base-5788.
                mem.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.V0, 0u);
                }
                c.RA = 2147868744u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8005E4AC(c, m);
                c.A0 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                oldA0 = c.A0;
                // Arguments for the second func_8005E4AC call are A0 = base+20744, A1 = 0 and A2 =
                // 6144. The offset fits in 16 signed bits, so it is a plain addition.
                c.A0 = c.A0 + 20744u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, (short)20744, c.A0, oldA0);
                }
                c.A1 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                c.A2 = 6144u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.RA = 2147868764u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8005E4AC(c, m);
            }
            // Repeats the clearBuffers steps for the 1025 store and the bit-11 set. It then writes
            // two constants through the base-5788 pointer instead of zero, and it calls nothing.
            if (resetChannels) {
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = mem.ReadU32(c.V1 - 5776u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 - 5776u, c.V1);
                }
                c.V0 = 1025u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.V1, c.V0);
                }
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = mem.ReadU32(c.V1 - 5760u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 - 5760u, c.V1);
                }
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                oldV0 = c.V0;
                c.V0 = c.V0 | 2048u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, (ushort)2048, c.V0, oldV0);
                }
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.V1, c.V0);
                }
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = mem.ReadU32(c.V1 - 5788u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 - 5788u, c.V1);
                }
                c.V0 = 33554432u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.V1, c.V0);
                }
                c.V1 = 2147942400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                // The pointer is read from base-5788 again before the second store. Both stores go
                // to the word it names at that moment, in this order, with 33554432 written first
                // and 16777216 second.
                c.V1 = mem.ReadU32(c.V1 - 5788u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 - 5788u, c.V1);
                }
                c.V0 = 16777216u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.V1, c.V0);
                }
            }
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            // Reloads the value saved from the first SetIntrMask_spyro call and passes it to the
            // second.
            c.A0 = mem.ReadU32(c.A0 - 5724u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.A0 - 5724u, c.A0);
            }
            c.RA = 2147868864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            SetIntrMask_spyro(c, m);
            oldS0 = c.S0;
            c.V0 = c.S0 & 7u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 16, (ushort)7, c.V0, oldS0);
            }
            // Only mode 0 reaches func_8005E3D0. V0 is cleared first, and A0 carries the full
            // argument, including the bits above the mode.
            if (c.V0 == 0u) {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 0, c.V0);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 2147868884u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_8005E3D0(c, m);
            } else {
                // Modes other than 0 return 0. In mode 0, V0 is whatever func_8005E3D0 leaves.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
            // Restores RA and S0 from the frame and releases its 24 bytes, reversing the setup
            // done at entry.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            oldSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp);
            }
            return;
        }
    }
}
