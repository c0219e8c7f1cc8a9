using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
namespace Recompiled;
/// <summary>
/// Every routine in this class keeps guest state in CpuContext and guest memory in IMemory, and
/// each register or memory change is mirrored to PgxpCpu only while Pgxp.CpuTracking is set, so the
/// tracked state stays in step with the real one.
/// </summary>
public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes the sender in A0, the target object in A1, the event word in S3's source A2, an
    /// argument count in A3 and an argument array pointer from the caller's stack at SP+144. It
    /// returns a status in V0, or the callee's result on one path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001DB38(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint by;
        uint bw;
        
        by = c.SP;
        // This reserves a 128-byte frame. S0 to S5 and RA are saved at SP+96 to SP+120, and SP+16
        // upward is scratch space handed to func_80038E28. The epilogue must undo exactly this
        // size.
        c.SP = c.SP - 128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -128, c.SP, by);
        mem.WriteU32(c.SP + 104, /* s2 */ c.S2);  if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 104, /* s2 */ c.S2);
        c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, /* s2 */ c.S2);
        mem.WriteU32(c.SP + 96, /* s0 */ c.S0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96, /* s0 */ c.S0);
        c.S0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, /* s0 */ c.S0);
        mem.WriteU32(c.SP + 108, /* s3 */ c.S3);  if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 108, /* s3 */ c.S3);
        c.S3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, /* s3 */ c.S3);
        mem.WriteU32(c.SP + 112, /* s4 */ c.S4);  if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 112, /* s4 */ c.S4);
        c.S4 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, /* s4 */ c.S4);
        mem.WriteU32(c.SP + 116, /* s5 */ c.S5);  if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 116, /* s5 */ c.S5);
        // This is the fifth argument. It sits 16 bytes into the caller's frame, which is SP+144
        // now that SP has moved down by 128.
        c.S5 = mem.ReadU32(c.SP + 144); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 144, /* s5 */ c.S5);
        // This value is never read before A0 is overwritten on every path.
        c.A0 = 4294967270; if (Pgxp.CpuTracking) PgxpCpu.Const(4, /* a0 */ c.A0);
        mem.WriteU32(c.SP + 120, /* ra */ c.RA);  if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 120, /* ra */ c.RA);
        mem.WriteU32(c.SP + 100, /* s1 */ c.S1);  if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100, /* s1 */ c.S1);
        // A null target, or a target whose first word is zero, skips all handling and falls to the
        // "ignored" exit at L33.
        if (/* s0 */ c.S0 == 0) goto L33;
        c.V0 = mem.ReadU32(/* s0 */ c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* s0 */ c.S0, /* v0 */ c.V0);
        if (/* v0 */ c.V0 == 0) goto L33;
        c.V0 = mem.ReadU32(/* s0 */ c.S0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* s0 */ c.S0 + 12, /* v0 */ c.V0);
        c.V0 = mem.ReadU32(/* v0 */ c.V0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* v0 */ c.V0 + 16, /* v0 */ c.V0);
        c.V1 = mem.ReadU32(/* v0 */ c.V0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, /* v0 */ c.V0 + 16, /* v1 */ c.V1);
        // The event's high part (event >> 8, signed) must be below the count read through
        // target+12 -> +16 -> +16. For example, event 0x1800 gives index 0x18, which needs a count
        // of at least 25. Otherwise the event is ignored.
        do { var _t = /* s3 */ c.S3; c.V0 = unchecked((uint)((int)/* s3 */ c.S3 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 19, 8, /* v0 */ c.V0, _t); } while (false);
        do { var _t = /* v0 */ c.V0; var _c = /* v1 */ c.V1; c.V0 = (uint)((int)_t < (int)_c ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, /* v0 */ c.V0, _t, _c); } while (false);
        if (/* v0 */ c.V0 == 0) goto L33;
        if (/* s2 */ c.S2 != 0) goto L0;
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        goto L1;
        L0:
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        // A nonzero sender gets status word +212 preset to 1 before any handling, so a later
        // return through L33 can reset it to 0.
        mem.WriteU32(/* s2 */ c.S2 + 212, /* v0 */ c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 212, /* v0 */ c.V0);
        L1:
        c.V0 = mem.ReadU32(/* s0 */ c.S0 + 204); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* s0 */ c.S0 + 204, /* v0 */ c.V0);
        // When target+204 is zero, the pre-handler call is skipped. Either way, the sender is
        // stored at target+92 first so that callees can see who sent the event.
        if (/* v0 */ c.V0 != 0) goto L2;
        mem.WriteU32(/* s0 */ c.S0 + 92, /* s2 */ c.S2);  if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 92, /* s2 */ c.S2);
        goto L7;
        L2:
        mem.WriteU32(/* s0 */ c.S0 + 92, /* s2 */ c.S2);  if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 92, /* s2 */ c.S2);
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, /* a0 */ c.A0);
        c.A1 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(5, /* a1 */ c.A1);
        c.V0 = mem.ReadU32(/* s0 */ c.S0 + 188); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* s0 */ c.S0 + 188, /* v0 */ c.V0);
        do { uint _t = 0; c.A2 = unchecked(_t | /* __imm */ 65535); if (Pgxp.CpuTracking) PgxpCpu.Ori(6, /* zero */ 0, (ushort)/* __imm */ 65535, /* a2 */ c.A2, /* zero */ _t); } while (false);
        // This pushes the event and the argument pointer onto the queue at target+188. The pointer
        // is advanced 4 bytes per word and written back after each push, so a callee that reads
        // +188 sees the current top.
        mem.WriteU32(/* v0 */ c.V0, /* s3 */ c.S3);  if (Pgxp.CpuTracking) PgxpCpu.Sw(19, /* v0 */ c.V0, /* s3 */ c.S3);
        do { var _t = /* v0 */ c.V0; c.V0 = /* v0 */ c.V0 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, /* v0 */ c.V0, _t); } while (false);
        mem.WriteU32(/* s0 */ c.S0 + 188, /* v0 */ c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, /* s0 */ c.S0 + 188, /* v0 */ c.V0);
        mem.WriteU32(/* v0 */ c.V0, /* s5 */ c.S5);  if (Pgxp.CpuTracking) PgxpCpu.Sw(21, /* v0 */ c.V0, /* s5 */ c.S5);
        do { var _t = /* v0 */ c.V0; c.V0 = /* v0 */ c.V0 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, /* v0 */ c.V0, _t); } while (false);
        mem.WriteU32(/* s0 */ c.S0 + 188, /* v0 */ c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, /* s0 */ c.S0 + 188, /* v0 */ c.V0);
        c.RA = 2147605488; if (Pgxp.CpuTracking) PgxpCpu.Const(31, /* ra */ c.RA);
        func_8001D588(c, m);
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, /* a0 */ c.A0);
        c.A1 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(5, /* a1 */ c.A1);
        c.V0 = mem.ReadU32(/* s0 */ c.S0 + 204); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* s0 */ c.S0 + 204, /* v0 */ c.V0);
        // SP+16 is an output buffer. SP+16 is read back as S1 below, and SP+20 is read back as the
        // sender status.
        do { var _t = c.SP; c.A2 = unchecked(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, /* a2 */ c.A2, _t); } while (false);
        mem.WriteU32(/* s0 */ c.S0 + 192, /* v0 */ c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, /* s0 */ c.S0 + 192, /* v0 */ c.V0);
        c.RA = 2147605512; if (Pgxp.CpuTracking) PgxpCpu.Const(31, /* ra */ c.RA);
        func_80038E28(c, m);
        // A callee that changed RA has unwound past this frame, so return without running the
        // epilogue.
        if (c.RA != 2147605512) return;
        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, /* a0 */ c.A0);
        c.V0 = 4294967270; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        // A result of -26 jumps straight to L5. This comparison exists only to split that case out
        // of the range test.
        if (/* a0 */ c.A0 != /* v0 */ c.V0) goto L3;
        do { var _t = /* a0 */ c.A0; c.V0 = unchecked((uint)((int)/* a0 */ c.A0 < -254 ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)-254, /* v0 */ c.V0, _t); } while (false);
        goto L5;
        L3:
        do { var _t = /* a0 */ c.A0; c.V0 = unchecked((uint)((int)/* a0 */ c.A0 < -254 ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)-254, /* v0 */ c.V0, _t); } while (false);
        // A result of -254 or higher is returned unchanged as this routine's own result. Only
        // results below -254 continue, with S1 loaded from the buffer.
        if (/* v0 */ c.V0 != 0) goto L4;
        c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, /* v0 */ c.V0);
        goto L36;
        L4:
        c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, /* v0 */ c.V0);
        c.S1 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 16, /* s1 */ c.S1);
        L5:
        if (/* s2 */ c.S2 != 0) goto L6;
        do { var _t = /* a0 */ c.A0; c.V0 = unchecked((uint)((int)/* a0 */ c.A0 < -254 ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)-254, /* v0 */ c.V0, _t); } while (false);
        goto L8;
        L6:
        do { var _t = /* a0 */ c.A0; c.V0 = unchecked((uint)((int)/* a0 */ c.A0 < -254 ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)-254, /* v0 */ c.V0, _t); } while (false);
        // The sender's status +212 takes the second buffer word from the handler.
        c.V0 = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, /* v0 */ c.V0);
        mem.WriteU32(/* s2 */ c.S2 + 212, /* v0 */ c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 212, /* v0 */ c.V0);
        L7:
        do { var _t = /* a0 */ c.A0; c.V0 = unchecked((uint)((int)/* a0 */ c.A0 < -254 ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)-254, /* v0 */ c.V0, _t); } while (false);
        L8:
        if (/* v0 */ c.V0 == 0) goto L9;
        c.V0 = 255; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        goto L16;
        L9:
        c.V0 = 255; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        c.V0 = mem.ReadU32(/* s0 */ c.S0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* s0 */ c.S0 + 12, /* v0 */ c.V0);
        // This fetches a 16-bit entry from the table at target+12 -> +28. The entry is indexed by
        // event>>8, two bytes per entry. Index 0x18, for example, reads offset 48.
        do { var _t = /* s3 */ c.S3; c.V1 = unchecked((uint)((int)/* s3 */ c.S3 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 19, 8, /* v1 */ c.V1, _t); } while (false);
        c.V0 = mem.ReadU32(/* v0 */ c.V0 + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* v0 */ c.V0 + 28, /* v0 */ c.V0);
        do { var _t = /* v1 */ c.V1; c.V1 = /* v1 */ c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, /* v1 */ c.V1, _t); } while (false);
        do { var _t = /* v1 */ c.V1; var _c = /* v0 */ c.V0; c.V1 = unchecked(/* v1 */ c.V1 + /* v0 */ c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, /* v1 */ c.V1, _t, _c); } while (false);
        c.S1 = mem.ReadU16(/* v1 */ c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lh(17, /* v1 */ c.V1, /* s1 */ c.S1);
        if (/* s2 */ c.S2 != 0) goto L10;
        // An entry of 0x00FF marks "no entry" here. The sender status becomes 0 for such an entry
        // and 1 for any other entry.
        do { var _t = /* s1 */ c.S1; c.V0 = unchecked(/* s1 */ c.S1 ^ /* v0 */ 255); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 17, (ushort)255, /* v0 */ c.V0, _t); } while (false);
        goto L11;
        L10:
        do { var _t = /* s1 */ c.S1; c.V0 = unchecked(/* s1 */ c.S1 ^ /* v0 */ 255); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 17, (ushort)255, /* v0 */ c.V0, _t); } while (false);
        do { uint _t = 0; uint _c = /* v0 */ c.V0; c.V0 = (uint)(_t < /* v0 */ c.V0 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, /* v0 */ c.V0, _t, _c); } while (false);
        mem.WriteU32(/* s2 */ c.S2 + 212, /* v0 */ c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 212, /* v0 */ c.V0);
        L11:
        do { var _t = /* s1 */ c.S1; c.V0 = unchecked(/* s1 */ c.S1 & /* v0 */ 32768); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, (ushort)32768, /* v0 */ c.V0, _t); } while (false);
        if (/* v0 */ c.V0 != 0) goto L12;
        c.V0 = 255; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        goto L16;
        L12:
        c.V0 = 255; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        // The event is recorded in target+284 before forwarding.
        mem.WriteU32(/* s0 */ c.S0 + 284, /* s3 */ c.S3);  if (Pgxp.CpuTracking) PgxpCpu.Sw(19, /* s0 */ c.S0 + 284, /* s3 */ c.S3);
        c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, /* a0 */ c.A0);
        // This copies S4 words from the argument array onto the target's queue. It copies nothing
        // when the count is zero or negative. The loop condition is tested after each copy.
        if ((int)/* s4 */ c.S4 <= 0) goto L15;
        c.A3 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, /* a3 */ c.A3);
        L13:
        Interrupts.Poll(c, m);
        c.V1 = mem.ReadU32(/* a3 */ c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, /* a3 */ c.A3, /* v1 */ c.V1);
        c.V0 = mem.ReadU32(/* s0 */ c.S0 + 188); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* s0 */ c.S0 + 188, /* v0 */ c.V0);
        do { var _t = /* a0 */ c.A0; c.A0 = /* a0 */ c.A0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, /* a0 */ c.A0, _t); } while (false);
        mem.WriteU32(/* v0 */ c.V0, /* v1 */ c.V1);  if (Pgxp.CpuTracking) PgxpCpu.Sw(3, /* v0 */ c.V0, /* v1 */ c.V1);
        do { var _t = /* v0 */ c.V0; c.V0 = /* v0 */ c.V0 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, /* v0 */ c.V0, _t); } while (false);
        mem.WriteU32(/* s0 */ c.S0 + 188, /* v0 */ c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, /* s0 */ c.S0 + 188, /* v0 */ c.V0);
        do { var _t = /* a0 */ c.A0; var _c = /* s4 */ c.S4; c.V0 = (uint)((int)/* a0 */ c.A0 < (int)/* s4 */ c.S4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 20, /* v0 */ c.V0, _t, _c); } while (false);
        if (/* v0 */ c.V0 == 0) goto L14;
        do { var _t = /* a3 */ c.A3; c.A3 = /* a3 */ c.A3 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)4, /* a3 */ c.A3, _t); } while (false);
        goto L13;
        L14:
        do { var _t = /* a3 */ c.A3; c.A3 = /* a3 */ c.A3 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)4, /* a3 */ c.A3, _t); } while (false);
        L15:
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, /* a0 */ c.A0);
        c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, /* a1 */ c.A1);
        do { uint _t = 0; c.A2 = unchecked(_t | /* __imm */ 65535); if (Pgxp.CpuTracking) PgxpCpu.Ori(6, /* zero */ 0, (ushort)/* __imm */ 65535, /* a2 */ c.A2, /* zero */ _t); } while (false);
        c.RA = 2147605692; if (Pgxp.CpuTracking) PgxpCpu.Const(31, /* ra */ c.RA);
        func_8001D588(c, m);
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, /* a0 */ c.A0);
        c.A1 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(5, /* a1 */ c.A1);
        c.A2 = /* zero */ 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, /* a2 */ c.A2);
        c.V0 = mem.ReadU32(/* a0 */ c.A0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* a0 */ c.A0 + 12, /* v0 */ c.V0);
        // The low 14 bits of the entry index the 4-byte table at target+12 -> +20. For example,
        // entry 0x8005 gives offset 20. The result is stored in +192 as the handler that
        // func_80038E28 runs with argument 3.
        do { var _t = /* s1 */ c.S1; c.V1 = unchecked(/* s1 */ c.S1 & /* v1 */ 16383); if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, (ushort)16383, /* v1 */ c.V1, _t); } while (false);
        c.V0 = mem.ReadU32(/* v0 */ c.V0 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* v0 */ c.V0 + 20, /* v0 */ c.V0);
        do { var _t = /* v1 */ c.V1; c.V1 = /* v1 */ c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, /* v1 */ c.V1, _t); } while (false);
        do { var _t = /* v0 */ c.V0; var _c = /* v1 */ c.V1; c.V0 = unchecked(/* v0 */ c.V0 + /* v1 */ c.V1); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, /* v0 */ c.V0, _t, _c); } while (false);
        mem.WriteU32(/* a0 */ c.A0 + 192, /* v0 */ c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, /* a0 */ c.A0 + 192, /* v0 */ c.V0);
        c.RA = 2147605732; if (Pgxp.CpuTracking) PgxpCpu.Const(31, /* ra */ c.RA);
        func_80038E28(c, m);
        if (c.RA != 2147605732) return;
        goto L36;
        L16:
        if (/* s1 */ c.S1 != /* v0 */ c.V0) goto L17;
        c.V0 = 6144; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        goto L35;
        L17:
        c.V0 = 6144; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        // For the four events 0x1800, 0x2600, 0x1900 and 0x2500, bit 2 (value 4) is removed from
        // the mask at target+176 before it is tested.
        c.A0 = mem.ReadU32(/* s0 */ c.S0 + 176); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, /* s0 */ c.S0 + 176, /* a0 */ c.A0);
        if (/* s3 */ c.S3 != /* v0 */ c.V0) goto L18;
        c.V0 = 9728; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        goto L21;
        L18:
        c.V0 = 9728; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        if (/* s3 */ c.S3 != /* v0 */ c.V0) goto L19;
        c.V0 = 6400; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        goto L21;
        L19:
        c.V0 = 6400; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        if (/* s3 */ c.S3 != /* v0 */ c.V0) goto L20;
        c.V0 = 9472; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        goto L21;
        L20:
        c.V0 = 9472; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        if (/* s3 */ c.S3 != /* v0 */ c.V0) goto L22;
        L21:
        c.V0 = 4294967293; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        do { var _t = /* a0 */ c.A0; var _rhs = /* v0 */ c.V0; c.A0 = unchecked(/* a0 */ c.A0 & /* v0 */ c.V0); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, /* a0 */ c.A0, _t, _rhs); } while (false);
        L22:
        c.V0 = mem.ReadU32(/* s0 */ c.S0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* s0 */ c.S0 + 12, /* v0 */ c.V0);
        c.V1 = mem.ReadU32(/* v0 */ c.V0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, /* v0 */ c.V0 + 32, /* v1 */ c.V1);
        // This reads the 16-byte record for entry S1 from the table at target+12 -> +32. Its first
        // word is the set of bits that block the event.
        do { var _t = /* s1 */ c.S1; c.V0 = /* s1 */ c.S1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 4, /* v0 */ c.V0, _t); } while (false);
        do { var _t = /* v0 */ c.V0; var _c = /* v1 */ c.V1; c.V0 = unchecked(/* v0 */ c.V0 + /* v1 */ c.V1); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, /* v0 */ c.V0, _t, _c); } while (false);
        c.V1 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, /* v1 */ c.V1);
        c.V1 = mem.ReadU32(/* v1 */ c.V1 + 2704); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, /* v1 */ c.V1 + 2704, /* v1 */ c.V1);
        c.A1 = mem.ReadU32(/* v0 */ c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, /* v0 */ c.V0, /* a1 */ c.A1);
        // When the target is the object held at the global 0x80048A90, states 2 to 4 in +264 also
        // add bits 1 and 10 (value 0x402) to the blocking mask. The unsigned test (state-2) < 3
        // covers exactly states 2 to 4.
        if (/* s0 */ c.S0 == /* v1 */ c.V1) goto L23;
        do { var _t = /* a0 */ c.A0; var _rhs = /* a1 */ c.A1; c.V0 = unchecked(/* a0 */ c.A0 & /* a1 */ c.A1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 5, /* v0 */ c.V0, _t, _rhs); } while (false);
        goto L25;
        L23:
        do { var _t = /* a0 */ c.A0; var _rhs = /* a1 */ c.A1; c.V0 = unchecked(/* a0 */ c.A0 & /* a1 */ c.A1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 5, /* v0 */ c.V0, _t, _rhs); } while (false);
        c.V0 = mem.ReadU32(/* s0 */ c.S0 + 264); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* s0 */ c.S0 + 264, /* v0 */ c.V0);
        do { var _t = /* v0 */ c.V0; c.V0 = /* v0 */ c.V0 - 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-2, /* v0 */ c.V0, _t); } while (false);
        do { var _t = /* v0 */ c.V0; c.V0 = unchecked((uint)(/* v0 */ c.V0 < 3 ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)3, /* v0 */ c.V0, _t); } while (false);
        if (/* v0 */ c.V0 != 0) goto L24;
        do { var _t = /* a0 */ c.A0; c.V0 = unchecked(/* a0 */ c.A0 | /* v0 */ 1026); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)1026, /* v0 */ c.V0, _t); } while (false);
        do { var _t = /* a0 */ c.A0; var _rhs = /* a1 */ c.A1; c.V0 = unchecked(/* a0 */ c.A0 & /* a1 */ c.A1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 5, /* v0 */ c.V0, _t, _rhs); } while (false);
        goto L25;
        L24:
        do { var _t = /* a0 */ c.A0; c.V0 = unchecked(/* a0 */ c.A0 | /* v0 */ 1026); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)1026, /* v0 */ c.V0, _t); } while (false);
        do { var _t = /* v0 */ c.V0; var _rhs = /* a1 */ c.A1; c.V0 = unchecked(/* v0 */ c.V0 & /* a1 */ c.A1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, /* v0 */ c.V0, _t, _rhs); } while (false);
        L25:
        if (/* v0 */ c.V0 == 0) goto L26;
        c.V0 = 255; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        goto L31;
        L26:
        c.V0 = 255; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        c.V0 = 6144; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        // Event 0x1800 and event 0x1900 set bit 16 of target+168 before dispatch. The event is
        // stored in target+284 on every path.
        if (/* s3 */ c.S3 != /* v0 */ c.V0) goto L27;
        mem.WriteU32(/* s0 */ c.S0 + 284, /* s3 */ c.S3);  if (Pgxp.CpuTracking) PgxpCpu.Sw(19, /* s0 */ c.S0 + 284, /* s3 */ c.S3);
        goto L29;
        L27:
        mem.WriteU32(/* s0 */ c.S0 + 284, /* s3 */ c.S3);  if (Pgxp.CpuTracking) PgxpCpu.Sw(19, /* s0 */ c.S0 + 284, /* s3 */ c.S3);
        c.V0 = 6400; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        if (/* s3 */ c.S3 == /* v0 */ c.V0) goto L28;
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, /* a0 */ c.A0);
        goto L30;
        L28:
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, /* a0 */ c.A0);
        L29:
        c.V0 = mem.ReadU32(/* s0 */ c.S0 + 168); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, /* s0 */ c.S0 + 168, /* v0 */ c.V0);
        c.V1 = 65536; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, /* v1 */ c.V1);
        do { var _t = /* v0 */ c.V0; var _rhs = /* v1 */ c.V1; c.V0 = unchecked(/* v0 */ c.V0 | /* v1 */ c.V1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, /* v0 */ c.V0, _t, _rhs); } while (false);
        mem.WriteU32(/* s0 */ c.S0 + 168, /* v0 */ c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, /* s0 */ c.S0 + 168, /* v0 */ c.V0);
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, /* a0 */ c.A0);
        L30:
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, /* a1 */ c.A1);
        c.A2 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, /* a2 */ c.A2);
        c.A3 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, /* a3 */ c.A3);
        c.RA = 2147605936; if (Pgxp.CpuTracking) PgxpCpu.Const(31, /* ra */ c.RA);
        // Dispatches the entry with the argument count and argument pointer. The result is -255
        // whatever the callee returns.
        func_8001D2D4(c, m);
        c.V0 = 4294967041; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        goto L36;
        L31:
        if (/* s1 */ c.S1 != /* v0 */ c.V0) goto L32;
        c.V0 = 4294967041; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        goto L36;
        L32:
        c.V0 = 4294967041; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        L33:
        if (/* s2 */ c.S2 != 0) goto L34;
        c.V0 = 4294967041; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        goto L36;
        L34:
        c.V0 = 4294967041; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        // An ignored event clears the sender's status word when there is a sender.
        mem.WriteU32(/* s2 */ c.S2 + 212, /* zero */ 0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(0, /* s2 */ c.S2 + 212, /* zero */ 0);
        L35:
        c.V0 = 4294967041; if (Pgxp.CpuTracking) PgxpCpu.Const(2, /* v0 */ c.V0);
        L36:
        c.RA = mem.ReadU32(c.SP + 120); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 120, /* ra */ c.RA);
        c.S5 = mem.ReadU32(c.SP + 116); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 116, /* s5 */ c.S5);
        c.S4 = mem.ReadU32(c.SP + 112); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 112, /* s4 */ c.S4);
        c.S3 = mem.ReadU32(c.SP + 108); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 108, /* s3 */ c.S3);
        c.S2 = mem.ReadU32(c.SP + 104); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 104, /* s2 */ c.S2);
        c.S1 = mem.ReadU32(c.SP + 100); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100, /* s1 */ c.S1);
        c.S0 = mem.ReadU32(c.SP + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96, /* s0 */ c.S0);
        bw = c.SP;
        c.SP = c.SP + 128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 128, c.SP, bw);
        return;
    }

}
