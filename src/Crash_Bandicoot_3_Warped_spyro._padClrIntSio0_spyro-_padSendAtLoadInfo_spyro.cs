using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _padClrIntSio0_spyro(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory memory = (RecompOne.Runtime.Memory.PSMemory)m;
            uint ctx_sp_0_ctx_0 = c.SP;
            c.SP = c.SP - 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short) -24, c.SP, ctx_sp_0_ctx_0);
            };
            c.V1 = 2147942400;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            };
            c.V1 = memory.ReadU32((uint) (c.V1 + -4068));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint) (c.V1 + -4068), c.V1);
            };
            c.A0 = 2147942400;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            };
            c.A0 = memory.ReadU32((uint) (c.A0 + -4064));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint) (c.A0 + -4064), c.A0);
            };
            c.V0 = 4294967167;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            };
            memory.WriteU32((uint) (c.SP + 16), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint) (c.SP + 16), c.RA);
            };
            memory.WriteU32((uint) c.V1, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1, c.V0);
            };
            c.V0 = memory.ReadU16((uint) (c.A0 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint) (c.A0 + 4), c.V0);
            };
            uint ctx_v0_0_ctx_22 = c.V0;
            c.V0 = (uint) (c.V0 & 128);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort) 128, c.V0, ctx_v0_0_ctx_22);
            };
            bool aborted = false;
            while (c.V0 != 0) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.RA = 2147892928;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                };
                func_800659D0(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                    };
                    aborted = true;
                    break;
                }
                c.V0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                };
                c.V0 = 2147942400;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                };
                c.V0 = memory.ReadU32((uint) (c.V0 + -4064));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint) (c.V0 + -4064), c.V0);
                };
                c.V0 = memory.ReadU16((uint) (c.V0 + 4));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint) (c.V0 + 4), c.V0);
                };
                uint ctx_v0_0_ctx_21 = c.V0;
                c.V0 = (uint) (c.V0 & 128);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort) 128, c.V0, ctx_v0_0_ctx_21);
                };
            }
            if (!aborted) {
                c.A0 = 2147942400;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                };
                c.A0 = memory.ReadU32((uint) (c.A0 + -4064));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint) (c.A0 + -4064), c.A0);
                };
                c.V1 = memory.ReadU16((uint) (c.A0 + 10));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint) (c.A0 + 10), c.V1);
                };
                c.V0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                };
                uint ctx_v1_0_ctx_5 = c.V1;
                c.V1 = (uint) (c.V1 | 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, (ushort) 16, c.V1, ctx_v1_0_ctx_5);
                };
                memory.WriteU16((uint) (c.A0 + 10), (ushort) c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, (uint) (c.A0 + 10), c.V1);
                };
            }
            c.RA = memory.ReadU32((uint) (c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint) (c.SP + 16), c.RA);
            };
            uint ctx_sp_0_ctx_59 = c.SP;
            c.SP = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short) 24, c.SP, ctx_sp_0_ctx_59);
            };
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _padWaitRXready_spyro(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory memory = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V1 = 2147942400;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            };
            c.V1 = memory.ReadU32((uint) (c.V1 + -4064));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint) (c.V1 + -4064), c.V1);
            };
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = memory.ReadU16((uint) (c.V1 + 4));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint) (c.V1 + 4), c.V0);
                };
                uint ctx_v0_0_ctx_1 = c.V0;
                c.V0 = (uint) (c.V0 & 2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort) 2, c.V0, ctx_v0_0_ctx_1);
                };
            } while (c.V0 == 0);
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80063F40(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.T2 = 192;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2);
            };
            c.T1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1);
            };
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80063F50(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.T2 = 192;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2);
            };
            c.T1 = 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1);
            };
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80063F60(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory memory = (RecompOne.Runtime.Memory.PSMemory)m;
            memory.WriteU32((uint) (c.A0 + 40), c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, (uint) (c.A0 + 40), c.A1);
            };
            memory.WriteU8((uint) (c.A0 + 52), (byte) c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 52, c.A2);
            };
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _padSetCmd_spyro(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory memory = (RecompOne.Runtime.Memory.PSMemory)m;
            memory.WriteU8((uint) (c.A0 + 54), (byte) c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 54, c.A1);
            };
            memory.WriteU32((uint) (c.A0 + 44), c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, (uint) (c.A0 + 44), c.A2);
            };
            memory.WriteU8((uint) (c.A0 + 53), (byte) c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 53, c.A3);
            };
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _padSendAtLoadInfo_spyro(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory memory = (RecompOne.Runtime.Memory.PSMemory)m;
            uint ctx_sp_0_ctx_35 = c.SP;
            c.SP = c.SP - 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short) -24, c.SP, ctx_sp_0_ctx_35);
            };
            memory.WriteU32((uint) (c.SP + 16), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint) (c.SP + 16), c.RA);
            };
            c.V1 = memory.ReadU8((uint) (c.A0 + 70));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            };
            c.V0 = 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            };
            if (c.V1 == c.V0) {
                uint ctx_v1_0_ctx_24 = c.V1;
                c.V0 = (uint) ((int) c.V1 < 4 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, (short) 4, c.V0, ctx_v1_0_ctx_24);
                };
                c.A1 = memory.ReadU8((uint) (c.A0 + 228));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                };
                c.RA = 2147893212;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                };
                func_80064840(c, m);
            } else {
                uint ctx_v1_0_ctx_25 = c.V1;
                c.V0 = (uint) ((int) c.V1 < 4 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, (short) 4, c.V0, ctx_v1_0_ctx_25);
                };
                if (c.V0 == 0) {
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    };
                    c.V0 = 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    };
                    if (c.V1 == c.V0) {
                        c.A1 = memory.ReadU8((uint) (c.A0 + 71));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                        };
                        c.RA = 2147893232;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        };
                        func_80064880(c, m);
                    }
                } else {
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    };
                    if (c.V1 == c.V0) {
                        c.RA = 2147893192;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        };
                        func_8006482C(c, m);
                    }
                }
            }
            c.RA = memory.ReadU32((uint) (c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint) (c.SP + 16), c.RA);
            };
            uint ctx_sp_0_ctx_71 = c.SP;
            c.SP = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short) 24, c.SP, ctx_sp_0_ctx_71);
            };
            return;
        }
    }
}
