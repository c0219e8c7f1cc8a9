/*
 * Marks a record in a table of 8-byte records as freed by setting bit 31 on the first word that
 * equals A0, then calls _spu_gcSPU. The record count and table pointer come from two fixed words,
 * and each register change is mirrored to PgxpCpu when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// RA is saved at SP+16 so it survives the _spu_gcSPU call, and it is reloaded before the
        /// 24 stack bytes are released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void SpuFree(CpuContext c, IMemory m) { var ps=(PSMemory)m; uint b0=c.SP; c.SP=c.SP-24; if(Pgxp.CpuTracking) PgxpCpu.Addi(Ra.sp,Ra.sp,(short)(-24),c.SP,b0);
    c.V1=0x80060000u; if(Pgxp.CpuTracking) PgxpCpu.Lui(Ra.v1,c.V1); c.V1=ps.ReadU32(c.V1-228u); if(Pgxp.CpuTracking) PgxpCpu.Lw(Ra.v1,c.V1-228u,c.V1); c.A2=0u; if(Pgxp.CpuTracking) PgxpCpu.Move(Ra.a2,Ra.zero,c.A2);
    ps.WriteU32((c.SP+16),c.RA); if(Pgxp.CpuTracking) PgxpCpu.Sw(Ra.ra,c.SP+16,c.RA);
    // Because this is a signed test, a count of zero or less skips the scan.
    if((int)(c.V1)>0) {
    c.T1=0x40000000u; if(Pgxp.CpuTracking) PgxpCpu.Lui(Ra.t1,c.T1); c.V0=0x80000000u; if(Pgxp.CpuTracking) PgxpCpu.Lui(Ra.v0,c.V0); { uint A=c.A0; uint B=c.V0; c.T0=(uint)(A|B); if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Ra.t0,Ra.a0,Ra.v0,c.T0,A,B); }
    c.A3=c.V1; if(Pgxp.CpuTracking) PgxpCpu.Move(Ra.a3,Ra.v1,c.A3); c.A1=0x80060000u; if(Pgxp.CpuTracking) PgxpCpu.Lui(Ra.a1,c.A1); c.A1=ps.ReadU32(c.A1-220u); if(Pgxp.CpuTracking) PgxpCpu.Lw(Ra.a1,c.A1-220u,c.A1);
    bool done=false;
    // Interrupts are polled on each pass, and a word with bit 30 set ends the scan with no write.
    while(true) { Interrupts.Poll(c,m); c.V1=ps.ReadU32(c.A1); if(Pgxp.CpuTracking) PgxpCpu.Lw(Ra.v1,c.A1,c.V1); { uint A=c.V1; uint B=c.T1; c.V0=(uint)(A&B); if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Ra.v0,Ra.v1,Ra.t1,c.V0,A,B);} if(c.V0!=0u) { done=true; break; }
    // On a match the word becomes A0 | 0x80000000, so 0x1000 turns into 0x80001000.
    if(c.V1!=c.A0) { uint A=c.A2; c.A2=c.A2+1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(Ra.a2,Ra.a2,(short)1,c.A2,A); } else { uint A2=c.A2; c.A2=c.A2+1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(Ra.a2,Ra.a2,(short)1,c.A2,A2); ps.WriteU32(c.A1,c.T0); if(Pgxp.CpuTracking) PgxpCpu.Sw(Ra.t0,c.A1,c.T0); done=true; break; }
    { uint A=c.A2; uint B=c.A3; c.V0=(uint)(((int)A < (int)B)?1:0); if(Pgxp.CpuTracking) PgxpCpu.Slt(Ra.v0,Ra.a2,Ra.a3,c.V0,A,B);} if(c.V0==0u) break; { uint A=c.A1; c.A1=c.A1+8u; if(Pgxp.CpuTracking) PgxpCpu.Addi(Ra.a1,Ra.a1,(short)8,c.A1,A);} }
    if(!done) { uint A=c.A1; c.A1=c.A1+8u; if(Pgxp.CpuTracking) PgxpCpu.Addi(Ra.a1,Ra.a1,(short)8,c.A1,A);}
    }
    c.RA=0x8005AB58u; if(Pgxp.CpuTracking) PgxpCpu.Const(Ra.ra,c.RA); _spu_gcSPU(c,m); c.RA=ps.ReadU32(c.SP+16); if(Pgxp.CpuTracking) PgxpCpu.Lw(Ra.ra,c.SP+16,c.RA);
    { uint A=c.SP; c.SP=c.SP+24u; if(Pgxp.CpuTracking) PgxpCpu.Addi(Ra.sp,Ra.sp,(short)24,c.SP,A);} return;
        }
    }
}
