/*
 * Runs one step of a small state machine kept in a structure whose address arrives in A0, with the
 * state byte at offset 70. State 2 copies four bytes from the block addressed by the word at
 * offset 60 and clears the offset word at 236. State 3 packs two block bytes into a halfword at
 * 230. State 4 walks variable-length records and, once enough have been counted, sizes and loads
 * them through _padGetActSize_spyro and _padLoadActInfo_spyro. Values move through CpuContext
 * registers and emulated RAM, and when Pgxp.CpuTracking is set each step is mirrored to PgxpCpu
 * under its MIPS register number (2=V0, 3=V1, 4=A0, 5=A1, 16=S0, 29=SP, 31=RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Returns 1 in V0 for every state except 4, where it returns 0. S0 holds the structure address
    /// for the whole body, so it survives both calls; the caller's S0 and RA are saved in the frame
    /// and restored at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padRecvAtLoadInfo_spyro(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // prologue: allocate 24-byte frame, store RA + s0
        uint ___pre_sp_35 = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-24,c.SP, ___pre_sp_35);
        // S0 is saved before it is overwritten with A0, since the epilogue must hand the caller's
        // value back.
        ram.WriteU32((uint)(c.SP+16u), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP+16u,c.S0);
        c.S0=c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16,4,c.S0);
        ram.WriteU32((uint)(c.SP+20u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP+20u,c.RA);

        // The state is read as an unsigned byte, so the signed test against 4 below splits it into
        // 0–3 and 4–255.
        c.V1=ram.ReadU8((uint)(c.S0+70u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0=3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);

        // dispatch on state value
        if(c.V1==c.V0) {
            var ___cmp_36=c.V1; c.V0=(uint)((int)c.V1<4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,3,4,c.V0,___cmp_36);
            // state 3: read actuator count and data size
            c.V0=ram.ReadU32((uint)(c.S0+60u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S0+60u,c.V0);
            // The block pointer at offset 60 is reloaded on every use rather than cached, as later
            // states do too.
            c.V1=ram.ReadU8((uint)(c.V0+4u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0=ram.ReadU8((uint)(c.V0+5u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Offset 71 is the record counter that state 4 increments, so entering state 3
            // restarts the count.
            ram.WriteU8((uint)(c.S0+71u),0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+71u,0u);
            var ___pre_sh_37 = c.V1; c.V1=c.V1<<8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3,8,c.V1, ___pre_sh_37);
            // High byte from offset 4 and low byte from offset 5, e.g. 1 and 0x20 give 0x120
            // (288), stored as a halfword at offset 230.
            var ___pre_out_50=c.V0; var ___pre_out_51=c.V1; c.V0=___pre_out_50+___pre_out_51; if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,3,c.V0,___pre_out_50,___pre_out_51);
            ram.WriteU16((uint)(c.S0+230u),(ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.S0+230u,c.V0);
            c.V0=1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        }
        else {
            var ___cmp_38=c.V1; c.V0=(uint)((int)c.V1<4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,3,4,c.V0,___cmp_38);
            if (c.V0==0u) {
                c.V0=2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                c.V0=4u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                // Only state 4 does work on this side; any value from 5 to 255 falls through and
                // returns 1.
                if (c.V1==c.V0) {
                    c.V0=1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                    // state 4: advance frame, check size, load info
                    c.A0=ram.ReadU32((uint)(c.S0+236u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.S0+236u,c.A0);
                    // Offset 71 counts records and offset 236 is a running byte offset; both were
                    // reset by states 3 and 2.
                    c.V0=ram.ReadU8((uint)(c.S0+71u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1=ram.ReadU32((uint)(c.S0+60u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S0+60u,c.V1);
                    var ___pre_outbyte_39 = c.V0; c.V0=c.V0+1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,1,c.V0, ___pre_outbyte_39);
                    c.V1=ram.ReadU8((uint)(c.V1+4u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // Each record advances the offset by an 8-byte header plus the block's
                    // offset-4 byte rounded up to a multiple of 4. For example, a length of 5
                    // becomes (5+3)&508 = 8, so the offset grows by 16.
                    var ___pre_fa_40 = c.A0; c.A0=c.A0+8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,8,c.A0, ___pre_fa_40);
                    ram.WriteU8((uint)(c.S0+71u),(byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+71u,c.V0);
                    var ___pre_fb_41 = c.V1; c.V1=c.V1+3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,3,c.V1, ___pre_fb_41);
                    var ___pre_fc_42 = c.V1; c.V1=c.V1&508u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3,3,508,c.V1, ___pre_fc_42);
                    var ___pre_out_43=c.A0; var ___pre_out_44=c.V1; c.A0=___pre_out_43+___pre_out_44; if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,3,c.A0,___pre_out_43,___pre_out_44);
                    // Offset 234 is the record limit copied in state 2.
                    c.V1=ram.ReadU8((uint)(c.S0+234u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    var ___pre_fe_45 = c.V0; c.V0=c.V0&255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,255,c.V0, ___pre_fe_45);
                    // The unsigned compare works on the counter after the increment, truncated to
                    // a byte, so the byte count wraps at 256.
                    var ___cmp_46=c.V0; var ___cmp_47=c.V1; c.V0=(uint)(___cmp_46<___cmp_47?1:0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2,2,3,c.V0,___cmp_46,___cmp_47);
                    // Once the counter reaches the limit, the new offset is stored before
                    // _padGetActSize_spyro runs, because that method reads offset 236 as part of
                    // its total.
                    if(c.V0==0u) {
                        ram.WriteU32((uint)(c.S0+236u),c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4,c.S0+236u,c.A0);
                        c.A0=c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                        c.RA=2147893500u; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                        _padGetActSize_spyro(c,m);
                        // A total of 128 or less counts as acceptable; the compare is signed.
                        var ___cmp_48=c.V0; c.V0=(uint)((int)c.V0<129 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,2,129,c.V0,___cmp_48);
                        if(c.V0!=0u) {
                            c.A0=c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                            c.V0=255u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                            // The structure address is passed in A0 and a pointer to offset 99 in
                            // A1. The state is set to 255 for the duration of the load.
                            var ___pre_fg_49 = c.S0; c.A1=c.S0+99u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5,16,99,c.A1, ___pre_fg_49);
                            ram.WriteU8((uint)(c.S0+70u),(byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+70u,c.V0);
                            c.RA=2147893548u; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                            _padLoadActInfo_spyro(c,m);
                            c.V0=2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                            // After the load the state returns to 2. This depends on
                            // _padLoadActInfo_spyro keeping S0, since the store is addressed
                            // through it.
                            ram.WriteU8((uint)(c.S0+70u),(byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+70u,c.V0);
                        }
                        else {
                            c.A0=c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                            // An oversized total marks the state as 254 and writes 2 to offset 73,
                            // and nothing is loaded.
                            c.V0=254u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                            ram.WriteU8((uint)(c.S0+70u),(byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+70u,c.V0);
                            c.V0=2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                            ram.WriteU8((uint)(c.S0+73u),(byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+73u,c.V0);
                        }
                    }
                    else {
                        // Below the limit only the advanced offset is saved, and the next call in
                        // state 4 handles the next record.
                        ram.WriteU32((uint)(c.S0+236u),c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4,c.S0+236u,c.A0);
                    }
                    // Interrupts are polled only on the state-4 path, after all of its memory
                    // writes have finished.
                    Interrupts.Poll(c,m);
                    c.V0=0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2,0,c.V0);
                }
                else {
                    c.V0=1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                }
            } else {
                c.V0=2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                if (c.V1==c.V0) {
                    c.V0=1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                    // state 2: copy actuator parameters
                    c.V0=ram.ReadU32((uint)(c.S0+60u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S0+60u,c.V0);
                    c.V1=ram.ReadU32((uint)(c.S0+60u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S0+60u,c.V1);
                    c.V0=ram.ReadU8((uint)(c.V0+3u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    ram.WriteU8((uint)(c.S0+227u),(byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+227u,c.V0);
                    c.V0=ram.ReadU8((uint)(c.V1+4u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1=ram.ReadU32((uint)(c.S0+60u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S0+60u,c.V1);
                    // The halfword at 230 and the offset word at 236 are cleared, so a later state
                    // 4 counts from zero.
                    ram.WriteU16((uint)(c.S0+230u),0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0,c.S0+230u,0);
                    ram.WriteU8((uint)(c.S0+228u),(byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+228u,c.V0);
                    c.V0=ram.ReadU8((uint)(c.V1+5u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1=ram.ReadU32((uint)(c.S0+60u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S0+60u,c.V1);
                    ram.WriteU8((uint)(c.S0+233u),(byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+233u,c.V0);
                    c.V0=ram.ReadU8((uint)(c.V1+6u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    ram.WriteU32((uint)(c.S0+236u),0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0+236u,0);
                    ram.WriteU8((uint)(c.S0+234u),(byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+234u,c.V0);
                    c.V0=1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                }
                else {
                    c.V0=1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                }
            }
        }

        // epilogue: restore RA, s0, free frame
        c.RA=ram.ReadU32((uint)(c.SP+20u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+20u,c.RA);
        // S0 is restored after the last use of the structure address, then the 24-byte frame is
        // released.
        c.S0=ram.ReadU32((uint)(c.SP+16u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP+16u,c.S0);
        var ___pre_sp_52 = c.SP; c.SP=c.SP+24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,24,c.SP, ___pre_sp_52);
    }

    /// <summary>
    /// Computes a byte total in V0 from the structure at A0. It takes the byte at 227 rounded up to
    /// an even count and scaled by 2 (4 bytes per pair), adds 5 bytes per unit of the byte at 233
    /// rounded up to a multiple of 4 plus 4, and adds the offset word at 236. It writes no memory
    /// and only reads A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padGetActSize_spyro(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0=ram.ReadU8((uint)(c.A0+227u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A1=ram.ReadU8((uint)(c.A0+233u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // A0 is overwritten last, because both earlier loads still address through it.
        c.A0=ram.ReadU32((uint)(c.A0+236u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.A0+236u,c.A0);
        var ___pre_fh_51 = c.V0; c.V0=c.V0+1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,1,c.V0, ___pre_fh_51);
        // Adding 1 and then shifting right rounds up: a value of 3 becomes 2, and 2 becomes 8
        // after the shift below.
        var ___pre_fi_52 = c.V0; c.V0=(uint)((int)c.V0>>1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2,2,1,c.V0, ___pre_fi_52);
        var ___pre_fj_53 = c.V0; c.V0=c.V0<<2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,2,c.V0, ___pre_fj_53);
        var ___pre_fk_54 = c.A1; c.V1=c.A1<<2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3,5,2,c.V1, ___pre_fk_54);
        // (A1<<2)+A1 multiplies by 5, e.g. 2 gives 10, which rounds to 12 and then becomes 16
        // after the +4.
        var ___pre_fl_55=c.V1; var ___pre_fl_56=c.A1; c.V1=___pre_fl_55+___pre_fl_56; if (Pgxp.CpuTracking) PgxpCpu.Add(3,3,5,c.V1,___pre_fl_55,___pre_fl_56);
        var ___pre_fm_57 = c.V1; c.V1=c.V1+3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,3,c.V1, ___pre_fm_57);
        var ___pre_fn_58 = c.V1; c.V1=c.V1&4092u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3,3,4092,c.V1, ___pre_fn_58);
        var ___pre_fo_59 = c.V1; c.V1=c.V1+4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,4,c.V1, ___pre_fo_59);
        var ___pre_out_60=c.V0; var ___pre_out_61=c.V1; c.V0=___pre_out_60+___pre_out_61; if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,3,c.V0,___pre_out_60,___pre_out_61);
        // With 227=3, 233=2 and an offset of 20, the total is 8+16+20 = 44, which passes the
        // caller's limit of 128.
        var ___pre_out_62=c.V0; var ___pre_out_63=c.A0; c.V0=___pre_out_62+___pre_out_63; if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,4,c.V0,___pre_out_62,___pre_out_63);
    }
}
