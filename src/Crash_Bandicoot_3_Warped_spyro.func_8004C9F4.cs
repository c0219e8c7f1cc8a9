/*
 * Walks a list of 24-byte entries starting at T2 that ends at an entry whose first word is zero.
 * For each entry it runs three GTE NCLIP tests, pairing the entry's two screen points with the
 * points held in At, V0 and V1. The three sign results form a mask that picks one of eight paths:
 * skip the entry, return at once, or call func_8004CFB8 twice. After the two calls the code either
 * appends a 28-byte record through the cursor word at 0x8006F7AC or keeps the new values in
 * registers for the next entry. Values carry from entry to entry only in guest registers, and each
 * handler uses a fixed save area at 0x80074040. At the end of the list the tail links a new 20- or
 * 28-byte record at FP to the previous one through SP and advances FP.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Gte = RecompOne.Runtime.Gte;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004C9F4(CpuContext c, IMemory m) {
        // The cast needs the concrete PSMemory behind m; any other IMemory makes it throw
        // InvalidCastException.
        PSMemory memory = (PSMemory)m;
        // Each pass of this loop handles one entry. Handlers end with continue after stepping T2
        // by 24, and the method leaves only through return.
        while (true) {
            // Interrupts are polled once per entry, so a long list does not hold pending
            // interrupts until the whole walk ends.
            Interrupts.Poll(c, m);
    c.A0 = memory.ReadU32(c.T2);
    // Each guest register or memory change is followed by a PgxpCpu call that names the MIPS
    // registers involved (4 is A0, 10 is T2, 1 is At, and so on). This keeps PGXP's precision
    // tracking on the same values. The calls are skipped when CPU tracking is off.
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2, c.A0);
    // A zero first word ends the list and jumps to the tail. Word 4 is still loaded into A0, but
    // the tail overwrites A0 before reading it.
    if(c.A0 == 0) {
        c.A0 = memory.ReadU32(c.T2 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 4U, c.A0);
            goto L221;
    }
    // Words 4 and 8 go into GTE screen registers 12 and 13 (SXY0, SXY1) and stay fixed for all
    // three tests of this entry.
    c.A0 = memory.ReadU32(c.T2 + 4);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 4U, c.A0);
    Gte.Write(12, c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(12, 4, c.A0);
    c.A0 = memory.ReadU32(c.T2 + 8);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 8U, c.A0);
    Gte.Write(13, c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(13, 4, c.A0);
    // Writing register 14 (SXY2) directly, rather than pushing through register 15, replaces only
    // the third point. So each NCLIP tests the entry's fixed pair against a different register
    // point, here At.
    Gte.Write(14, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(14, 1, c.At);
    Gte.Nclip();
    // A1 collects the mask and must start at zero for each entry, because the bits are only ever
    // ORed in.
    c.A1 = 0U;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    c.A0 = Gte.Read(24);
    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 24, c.A0);
    // NCLIP leaves its signed result in GTE register 24 (MAC0). The signed compare makes a zero
    // result (a degenerate triangle) set the bit just like a negative one.
    if ((int)c.A0 <= 0) {
        uint tmp443 = c.A1;
        c.A1 = c.A1 | 8U;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 8, c.A1, tmp443);
    }
        // The second test uses V0 as the third point and sets bit 16 on a result of zero or below.
        Gte.Write(14, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(14, 2, c.V0);
        Gte.Nclip();
        c.A0 = Gte.Read(24);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 24, c.A0);
        if((int)c.A0 <= 0) {
            uint tmp444 = c.A1;
            c.A1 = c.A1 | 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 16, c.A1, tmp444);
        }
        // The third test uses V1 and sets bit 32, so A1 ends as a multiple of 8 from 0 to 56.
        Gte.Write(14, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(14, 3, c.V1);
        Gte.Nclip();
        c.A0 = Gte.Read(24);
        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 24, c.A0);
        if((int)c.A0 <= 0) {
            uint tmp445 = c.A1;
            c.A1 = c.A1 | 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 32, c.A1, tmp445);
        }
    // This builds 0x80050000 - 13668 = 0x8004CA9C, the base of an 8-byte-per-slot jump table;
    // adding the mask picks a slot. Example: only At and V0 fail, so A1 = 8 + 16 = 24, the target
    // is 0x8004CAB4, and the switch sends it to L87.
    c.A0 = 2147811328U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    uint tmp446 = c.A0;
    c.A0 = c.A0 - 13668;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -13668, c.A0, tmp446);
    uint tmp447 = c.A0;
    uint tmp448 = c.A1;
    c.A0 = tmp447 + tmp448;
    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, tmp447, tmp448);
    // The mask values map as 0→L0 (skip), 8→L3 (At failed), 16→L45 (V0 failed), 24→L87, 32→L118
    // (V1 failed), 40→L160, 48→L191 and 56→L2 (return). The remaining cases enter the handlers at
    // a single step.
    switch(c.A0) {
        case 0x8004CA9C: goto L0;
        case 0x8004CAA0: goto L1;
        case 0x8004CAA4: goto L3;
        case 0x8004CAA8: goto L45;
        case 0x8004CAAC: goto L45;
        case 0x8004CAB0: goto L87;
        case 0x8004CAB4: goto L87;
        case 0x8004CAB8: goto L118;
        case 0x8004CABC: goto L118;
        case 0x8004CAC0: goto L160;
        case 0x8004CAC4: goto L160;
        case 0x8004CAC8: goto L191;
        case 0x8004CACC: goto L191;
        case 0x8004CAD0: goto L2;
        case 0x8004CAD4: goto L2;
        case 0x8004CAD8: goto L3;
        case 0x8004CADC: goto L3;
        case 0x8004CAE0: goto L4;
        case 0x8004CAE4: goto L5;
        case 0x8004CAE8: goto L6;
        case 0x8004CAEC: goto L7;
        case 0x8004CAF0: goto L8;
        case 0x8004CAF4: goto L9;
        case 0x8004CAF8: goto L10;
        case 0x8004CAFC: goto L11;
        case 0x8004CB00: goto L12;
        case 0x8004CB04: goto L13;
        case 0x8004CB08: goto L14;
        case 0x8004CB0C: goto L15;
        case 0x8004CB10: goto L16;
        case 0x8004CB14: goto L17;
        case 0x8004CB18: goto L18;
        case 0x8004CB1C: goto L19;
        case 0x8004CB20: goto L20;
        case 0x8004CB24: goto L21;
        case 0x8004CB28: goto L22;
        case 0x8004CB2C: goto L23;
        case 0x8004CB30: goto L24;
        case 0x8004CB34: goto L25;
        case 0x8004CB38: goto L26;
        case 0x8004CB3C: goto L27;
        case 0x8004CB40: goto L28;
        case 0x8004CB44: goto L29;
        case 0x8004CB48: goto L30;
        case 0x8004CB4C: goto L31;
        case 0x8004CB50: goto L32;
        case 0x8004CB54: goto L33;
        case 0x8004CB58: goto L34;
        case 0x8004CB5C: goto L35;
        case 0x8004CB60: goto L36;
        case 0x8004CB64: goto L37;
        case 0x8004CB68: goto L38;
        case 0x8004CB6C: goto L39;
        case 0x8004CB70: goto L40;
        case 0x8004CB74: goto L41;
        case 0x8004CB78: goto L42;
        case 0x8004CB7C: goto L43;
        case 0x8004CB80: goto L44;
        case 0x8004CB84: goto L45;
        case 0x8004CB88: goto L46;
        case 0x8004CB8C: goto L47;
        case 0x8004CB90: goto L48;
        case 0x8004CB94: goto L49;
        case 0x8004CB98: goto L50;
        case 0x8004CB9C: goto L51;
        case 0x8004CBA0: goto L52;
        case 0x8004CBA4: goto L53;
        case 0x8004CBA8: goto L54;
        case 0x8004CBAC: goto L55;
        case 0x8004CBB0: goto L56;
        case 0x8004CBB4: goto L57;
        case 0x8004CBB8: goto L58;
        case 0x8004CBBC: goto L59;
        case 0x8004CBC0: goto L60;
        case 0x8004CBC4: goto L61;
        case 0x8004CBC8: goto L62;
        case 0x8004CBCC: goto L63;
        case 0x8004CBD0: goto L64;
        case 0x8004CBD4: goto L65;
        case 0x8004CBD8: goto L66;
        case 0x8004CBDC: goto L67;
        case 0x8004CBE0: goto L68;
        case 0x8004CBE4: goto L69;
        case 0x8004CBE8: goto L70;
        case 0x8004CBEC: goto L71;
        case 0x8004CBF0: goto L72;
        case 0x8004CBF4: goto L73;
        case 0x8004CBF8: goto L74;
        case 0x8004CBFC: goto L75;
        case 0x8004CC00: goto L76;
        case 0x8004CC04: goto L77;
        case 0x8004CC08: goto L78;
        case 0x8004CC0C: goto L79;
        case 0x8004CC10: goto L80;
        case 0x8004CC14: goto L81;
        case 0x8004CC18: goto L82;
        case 0x8004CC1C: goto L83;
        case 0x8004CC20: goto L84;
        case 0x8004CC24: goto L85;
        case 0x8004CC28: goto L86;
        case 0x8004CC2C: goto L87;
        case 0x8004CC30: goto L88;
        case 0x8004CC34: goto L89;
        case 0x8004CC38: goto L90;
        case 0x8004CC3C: goto L91;
        case 0x8004CC40: goto L92;
        case 0x8004CC44: goto L93;
        case 0x8004CC48: goto L94;
        case 0x8004CC4C: goto L95;
        case 0x8004CC50: goto L96;
        case 0x8004CC54: goto L97;
        case 0x8004CC58: goto L98;
        case 0x8004CC5C: goto L99;
        case 0x8004CC60: goto L100;
        case 0x8004CC64: goto L101;
        case 0x8004CC68: goto L102;
        case 0x8004CC6C: goto L103;
        case 0x8004CC70: goto L104;
        case 0x8004CC74: goto L105;
        case 0x8004CC78: goto L106;
        case 0x8004CC7C: goto L107;
        case 0x8004CC80: goto L108;
        case 0x8004CC84: goto L109;
        case 0x8004CC88: goto L110;
        case 0x8004CC8C: goto L111;
        case 0x8004CC90: goto L112;
        case 0x8004CC94: goto L113;
        case 0x8004CC98: goto L114;
        case 0x8004CC9C: goto L115;
        case 0x8004CCA0: goto L116;
        case 0x8004CCA4: goto L117;
        case 0x8004CCA8: goto L118;
        case 0x8004CCAC: goto L119;
        case 0x8004CCB0: goto L120;
        case 0x8004CCB4: goto L121;
        case 0x8004CCB8: goto L122;
        case 0x8004CCBC: goto L123;
        case 0x8004CCC0: goto L124;
        case 0x8004CCC4: goto L125;
        case 0x8004CCC8: goto L126;
        case 0x8004CCCC: goto L127;
        case 0x8004CCD0: goto L128;
        case 0x8004CCD4: goto L129;
        case 0x8004CCD8: goto L130;
        case 0x8004CCDC: goto L131;
        case 0x8004CCE0: goto L132;
        case 0x8004CCE4: goto L133;
        case 0x8004CCE8: goto L134;
        case 0x8004CCEC: goto L135;
        case 0x8004CCF0: goto L136;
        case 0x8004CCF4: goto L137;
        case 0x8004CCF8: goto L138;
        case 0x8004CCFC: goto L139;
        case 0x8004CD00: goto L140;
        case 0x8004CD04: goto L141;
        case 0x8004CD08: goto L142;
        case 0x8004CD0C: goto L143;
        case 0x8004CD10: goto L144;
        case 0x8004CD14: goto L145;
        case 0x8004CD18: goto L146;
        case 0x8004CD1C: goto L147;
        case 0x8004CD20: goto L148;
        case 0x8004CD24: goto L149;
        case 0x8004CD28: goto L150;
        case 0x8004CD2C: goto L151;
        case 0x8004CD30: goto L152;
        case 0x8004CD34: goto L153;
        case 0x8004CD38: goto L154;
        case 0x8004CD3C: goto L155;
        case 0x8004CD40: goto L156;
        case 0x8004CD44: goto L157;
        case 0x8004CD48: goto L158;
        case 0x8004CD4C: goto L159;
        case 0x8004CD50: goto L160;
        case 0x8004CD54: goto L161;
        case 0x8004CD58: goto L162;
        case 0x8004CD5C: goto L163;
        case 0x8004CD60: goto L164;
        case 0x8004CD64: goto L165;
        case 0x8004CD68: goto L166;
        case 0x8004CD6C: goto L167;
        case 0x8004CD70: goto L168;
        case 0x8004CD74: goto L169;
        case 0x8004CD78: goto L170;
        case 0x8004CD7C: goto L171;
        case 0x8004CD80: goto L172;
        case 0x8004CD84: goto L173;
        case 0x8004CD88: goto L174;
        case 0x8004CD8C: goto L175;
        case 0x8004CD90: goto L176;
        case 0x8004CD94: goto L177;
        case 0x8004CD98: goto L178;
        case 0x8004CD9C: goto L179;
        case 0x8004CDA0: goto L180;
        case 0x8004CDA4: goto L181;
        case 0x8004CDA8: goto L182;
        case 0x8004CDAC: goto L183;
        case 0x8004CDB0: goto L184;
        case 0x8004CDB4: goto L185;
        case 0x8004CDB8: goto L186;
        case 0x8004CDBC: goto L187;
        case 0x8004CDC0: goto L188;
        case 0x8004CDC4: goto L189;
        case 0x8004CDC8: goto L190;
        case 0x8004CDCC: goto L191;
        case 0x8004CDD0: goto L192;
        case 0x8004CDD4: goto L193;
        case 0x8004CDD8: goto L194;
        case 0x8004CDDC: goto L195;
        case 0x8004CDE0: goto L196;
        case 0x8004CDE4: goto L197;
        case 0x8004CDE8: goto L198;
        case 0x8004CDEC: goto L199;
        case 0x8004CDF0: goto L200;
        case 0x8004CDF4: goto L201;
        case 0x8004CDF8: goto L202;
        case 0x8004CDFC: goto L203;
        case 0x8004CE00: goto L204;
        case 0x8004CE04: goto L205;
        case 0x8004CE08: goto L206;
        case 0x8004CE0C: goto L207;
        case 0x8004CE10: goto L208;
        case 0x8004CE14: goto L209;
        case 0x8004CE18: goto L210;
        case 0x8004CE1C: goto L211;
        case 0x8004CE20: goto L212;
        case 0x8004CE24: goto L213;
        case 0x8004CE28: goto L214;
        case 0x8004CE2C: goto L215;
        case 0x8004CE30: goto L216;
        case 0x8004CE34: goto L217;
        case 0x8004CE38: goto L218;
        case 0x8004CE3C: goto L219;
        case 0x8004CE40: goto L220;
        case 0x8004CE44: goto LExit;
        case 0x8004CE48: goto L221;
        case 0x8004CE4C: goto L222;
        case 0x8004CE50: goto L223;
        case 0x8004CE54: goto L224;
        case 0x8004CE58: goto L225;
        case 0x8004CE5C: goto L226;
        case 0x8004CE60: goto L226;
        case 0x8004CE64: goto L227;
        case 0x8004CE68: goto L228;
        case 0x8004CE6C: goto L229;
        case 0x8004CE70: goto L230;
        case 0x8004CE74: goto L231;
        case 0x8004CE78: goto L232;
        case 0x8004CE7C: goto L233;
        case 0x8004CE80: goto L234;
        case 0x8004CE84: goto L235;
        case 0x8004CE88: goto L236;
        case 0x8004CE8C: goto L237;
        case 0x8004CE90: goto L238;
        case 0x8004CE94: goto L239;
        case 0x8004CE98: goto L240;
        case 0x8004CE9C: goto L241;
        case 0x8004CEA0: goto L242;
        
        // A target not listed here is run through the dispatcher, and this method returns without
        // visiting further entries.
        default: Dispatcher.Call(c, m, c.A0); return;
    }
    // Mask 0, where all three tests are positive: the entry is skipped and the loop moves to the
    // next one.
    L0:
    uint tmp8 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp8);
    continue;
    // Steps to the next entry first, then runs the handler for mask 8.
    L1:
    uint tmp9 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp9);
    goto L3;
    // Mask 56, where all three tests fail: returns at once without stepping T2 and without running
    // the tail, so FP, SP and T9 are left as they were.
    L2:
    return;
    // Handler for mask 8, where only the At test failed. T3 becomes 0x80074040, and the registers
    // are saved at offsets 48 to 72 from it.
    L3:
    c.T3 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
    L4:
    uint tmp11 = c.T3;
    c.T3 = c.T3 + 16448;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 16448, c.T3, tmp11);
    // Saves At, V0, V1, A2, A3, T0 and RA at T3+48 through T3+72 so they can be restored after the
    // two calls. RA has to be saved because each call sequence loads RA with its own return
    // address.
    L5:
    memory.WriteU32(c.T3 + 48, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
    L6:
    memory.WriteU32(c.T3 + 52, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3 + 52U, c.V0);
    L7:
    memory.WriteU32(c.T3 + 56, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 56U, c.V1);
    L8:
    memory.WriteU32(c.T3 + 60, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 60U, c.A2);
    L9:
    memory.WriteU32(c.T3 + 64, c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T3 + 64U, c.A3);
    L10:
    memory.WriteU32(c.T3 + 68, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3 + 68U, c.T0);
    L11:
    memory.WriteU32(c.T3 + 72, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.T3 + 72U, c.RA);
    // The first call gets A0 = V0, A1 = At, A2 = T7 and A3 = T6. Afterward the code uses the At
    // and V0 left by the callee as that call's results.
    L12:
    c.A0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
    L13:
    c.A1 = c.At;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 1, c.A1);
    L14:
    c.A2 = c.T7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 15, c.A2);
    L15:
    c.A3 = c.T6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
    // RA is set to the guest return address, 0x8004CB14, so the callee and PGXP see the same RA as
    // on the guest. The C# call still returns here directly.
    c.RA = 2147797780U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004CFB8(c, m);
    // A3 is loaded from T6 again after the call rather than relying on its earlier value.
    L16:
    c.A3 = c.T6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
    // The second call gets the saved V1 and the saved At with S0 and T6. Before the call, the At
    // returned by the first call overwrites slot 48, so every later read of slot 48 yields that
    // value.
    L17:
    c.A0 = memory.ReadU32(c.T3 + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 56U, c.A0);
    L18:
    c.A1 = memory.ReadU32(c.T3 + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 48U, c.A1);
    L19:
    c.A2 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
    L20:
    c.A3 = c.T6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
    L21:
    memory.WriteU32(c.T3 + 48, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
    // T6 is set from V0 both before and after the second call, so after it T6 equals the V0 the
    // second call returned.
    L22:
    c.T6 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(14, 2, c.T6);
    c.RA = 2147797808U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004CFB8(c, m);
    L23:
    c.T6 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(14, 2, c.T6);
    // A0 = 0x80070000 - 2132 = 0x8006F7AC, a word holding the append cursor. The word it points to
    // becomes A1, the slot for the new record.
    L24:
    c.A0 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    L25:
    uint tmp159 = c.A0;
    c.A0 = c.A0 - 2132;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2132, c.A0, tmp159);
    L26:
    c.A1 = memory.ReadU32(c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0, c.A1);
    L27:
    c.V1 = memory.ReadU32(c.T3 + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T3 + 56U, c.V1);
    // The record written here has, by offset: 0 the second call's At, 4 the first call's At, 8 the
    // original V1, 12 the second call's V0, 16 T6, 20 S0, and 24 the entry address T2.
    L28:
    memory.WriteU32(c.A1, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1, c.At);
    L29:
    memory.WriteU32(c.A1 + 12, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 12U, c.V0);
    L30:
    memory.WriteU32(c.A1 + 16, c.T6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A1 + 16U, c.T6);
    L31:
    memory.WriteU32(c.A1 + 20, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A1 + 20U, c.S0);
    L32:
    c.At = memory.ReadU32(c.T3 + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3 + 48U, c.At);
    L33:
    c.V0 = memory.ReadU32(c.T3 + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 52U, c.V0);
    L34:
    memory.WriteU32(c.A1 + 4, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1 + 4U, c.At);
    L35:
    memory.WriteU32(c.A1 + 8, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 8U, c.V1);
    L36:
    memory.WriteU32(c.A1 + 24, c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 24U, c.T2);
    // The cursor moves past the 28-byte record and is written back, so the next appended record
    // lands directly after this one.
    L37:
    uint tmp178 = c.A1;
    c.A1 = c.A1 + 28;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 28, c.A1, tmp178);
    L38:
    memory.WriteU32(c.A0, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
    // A2, A3, T0 and RA are restored. At is reloaded from slot 48 and so becomes the first call's
    // At, while V0 and V1 keep their original values for the next entry's tests.
    L39:
    c.A2 = memory.ReadU32(c.T3 + 60);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3 + 60U, c.A2);
    L40:
    c.A3 = memory.ReadU32(c.T3 + 64);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T3 + 64U, c.A3);
    L41:
    c.T0 = memory.ReadU32(c.T3 + 68);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 68U, c.T0);
    L42:
    c.RA = memory.ReadU32(c.T3 + 72);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.T3 + 72U, c.RA);
    // Moves to the next entry and restarts the loop.
    L43:
    uint tmp191 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp191);
    continue;
    // Steps to the next entry first, then runs the handler for mask 16.
    L44:
    uint tmp192 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp192);
    // Handler for mask 16, where only the V0 test failed. It uses the same save area and layout as
    // the mask 8 handler.
    L45:
    c.T3 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
    L46:
    uint tmp194 = c.T3;
    c.T3 = c.T3 + 16448;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 16448, c.T3, tmp194);
    L47:
    memory.WriteU32(c.T3 + 48, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
    L48:
    memory.WriteU32(c.T3 + 52, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3 + 52U, c.V0);
    L49:
    memory.WriteU32(c.T3 + 56, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 56U, c.V1);
    L50:
    memory.WriteU32(c.T3 + 60, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 60U, c.A2);
    L51:
    memory.WriteU32(c.T3 + 64, c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T3 + 64U, c.A3);
    L52:
    memory.WriteU32(c.T3 + 68, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3 + 68U, c.T0);
    L53:
    memory.WriteU32(c.T3 + 72, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.T3 + 72U, c.RA);
    // The first call gets V1, V0, S0 and T7. The second gets the saved At, the saved V0, T6 and
    // T7. Between them the first call's At replaces slot 52, and T7 is taken from V0 as in the
    // other handlers.
    L54:
    c.A0 = c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
    L55:
    c.A1 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
    L56:
    c.A2 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
    L57:
    c.A3 = c.T7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
    c.RA = 2147797948U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004CFB8(c, m);
    L58:
    c.A3 = c.T7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
    L59:
    c.A0 = memory.ReadU32(c.T3 + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 48U, c.A0);
    L60:
    c.A1 = memory.ReadU32(c.T3 + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 52U, c.A1);
    L61:
    c.A2 = c.T6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 14, c.A2);
    L62:
    c.A3 = c.T7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
    L63:
    memory.WriteU32(c.T3 + 52, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 52U, c.At);
    L64:
    c.T7 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(15, 2, c.T7);
    c.RA = 2147797976U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004CFB8(c, m);
    L65:
    c.T7 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(15, 2, c.T7);
    // The appended record has, by offset: 0 the second call's At, 4 the first call's At (from slot
    // 52), 8 the original At, 12 the second call's V0, 16 T7, 20 T6, and 24 T2. After restoring,
    // V0 holds the first call's At.
    L66:
    c.A0 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    L67:
    uint tmp367 = c.A0;
    c.A0 = c.A0 - 2132;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2132, c.A0, tmp367);
    L68:
    c.A1 = memory.ReadU32(c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0, c.A1);
    L69:
    c.V1 = memory.ReadU32(c.T3 + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T3 + 56U, c.V1);
    L70:
    memory.WriteU32(c.A1, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1, c.At);
    L71:
    memory.WriteU32(c.A1 + 12, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 12U, c.V0);
    L72:
    memory.WriteU32(c.A1 + 16, c.T7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A1 + 16U, c.T7);
    L73:
    memory.WriteU32(c.A1 + 20, c.T6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A1 + 20U, c.T6);
    L74:
    c.At = memory.ReadU32(c.T3 + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3 + 48U, c.At);
    L75:
    c.V0 = memory.ReadU32(c.T3 + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 52U, c.V0);
    L76:
    memory.WriteU32(c.A1 + 8, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1 + 8U, c.At);
    L77:
    memory.WriteU32(c.A1 + 4, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4U, c.V0);
    L78:
    memory.WriteU32(c.A1 + 24, c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 24U, c.T2);
    L79:
    uint tmp386 = c.A1;
    c.A1 = c.A1 + 28;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 28, c.A1, tmp386);
    L80:
    memory.WriteU32(c.A0, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
    L81:
    c.A2 = memory.ReadU32(c.T3 + 60);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3 + 60U, c.A2);
    L82:
    c.A3 = memory.ReadU32(c.T3 + 64);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T3 + 64U, c.A3);
    L83:
    c.T0 = memory.ReadU32(c.T3 + 68);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 68U, c.T0);
    L84:
    c.RA = memory.ReadU32(c.T3 + 72);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.T3 + 72U, c.RA);
    L85:
    uint tmp399 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp399);
    continue;
    // Steps to the next entry first, then runs the handler for mask 24.
    L86:
    uint tmp400 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp400);
    // Handler for mask 24, where both the At and the V0 tests failed. It makes two calls but
    // appends no record; the results stay in registers.
    L87:
    c.T3 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
    L88:
    uint tmp402 = c.T3;
    c.T3 = c.T3 + 16448;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 16448, c.T3, tmp402);
    L89:
    memory.WriteU32(c.T3 + 48, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
    L90:
    memory.WriteU32(c.T3 + 52, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3 + 52U, c.V0);
    L91:
    memory.WriteU32(c.T3 + 56, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 56U, c.V1);
    L92:
    memory.WriteU32(c.T3 + 60, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 60U, c.A2);
    L93:
    memory.WriteU32(c.T3 + 64, c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T3 + 64U, c.A3);
    L94:
    memory.WriteU32(c.T3 + 68, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3 + 68U, c.T0);
    L95:
    memory.WriteU32(c.T3 + 72, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.T3 + 72U, c.RA);
    // The first call gets V1, At, S0 and T6; its At goes to slot 48 and its V0 to T6. The second
    // call gets the saved V1, the saved V0, S0 and T7, and its V0 goes to T7.
    L96:
    c.A0 = c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
    L97:
    c.A1 = c.At;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 1, c.A1);
    L98:
    c.A2 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
    L99:
    c.A3 = c.T6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
    c.RA = 2147798116U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004CFB8(c, m);
    L100:
    c.A3 = c.T6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
    L101:
    memory.WriteU32(c.T3 + 48, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
    L102:
    c.T6 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(14, 2, c.T6);
    L103:
    c.A0 = memory.ReadU32(c.T3 + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 56U, c.A0);
    L104:
    c.A1 = memory.ReadU32(c.T3 + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 52U, c.A1);
    L105:
    c.A2 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
    L106:
    c.A3 = c.T7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
    c.RA = 2147798144U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004CFB8(c, m);
    L107:
    c.A3 = c.T7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
    L108:
    c.T7 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(15, 2, c.T7);
    // V0 takes the second call's At, At is reloaded with the first call's At, and V1 is reloaded
    // unchanged. These become the points the next entry is tested against.
    L109:
    c.V0 = c.At;
    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 1, c.V0);
    L110:
    c.At = memory.ReadU32(c.T3 + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3 + 48U, c.At);
    L111:
    c.V1 = memory.ReadU32(c.T3 + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T3 + 56U, c.V1);
    L112:
    c.A2 = memory.ReadU32(c.T3 + 60);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3 + 60U, c.A2);
    L113:
    c.A3 = memory.ReadU32(c.T3 + 64);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T3 + 64U, c.A3);
    L114:
    c.T0 = memory.ReadU32(c.T3 + 68);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 68U, c.T0);
    L115:
    c.RA = memory.ReadU32(c.T3 + 72);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.T3 + 72U, c.RA);
    L116:
    uint tmp576 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp576);
    continue;
    // Steps to the next entry first, then runs the handler for mask 32.
    L117:
    uint tmp577 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp577);
    // Handler for mask 32, where only the V1 test failed.
    L118:
    c.T3 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
    L119:
    uint tmp579 = c.T3;
    c.T3 = c.T3 + 16448;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 16448, c.T3, tmp579);
    L120:
    memory.WriteU32(c.T3 + 48, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
    L121:
    memory.WriteU32(c.T3 + 52, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3 + 52U, c.V0);
    L122:
    memory.WriteU32(c.T3 + 56, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 56U, c.V1);
    L123:
    memory.WriteU32(c.T3 + 60, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 60U, c.A2);
    L124:
    memory.WriteU32(c.T3 + 64, c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T3 + 64U, c.A3);
    L125:
    memory.WriteU32(c.T3 + 68, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3 + 68U, c.T0);
    L126:
    memory.WriteU32(c.T3 + 72, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.T3 + 72U, c.RA);
    // The first call gets At, V1, T6 and S0. The second gets the saved V0, the saved V1, T7 and
    // S0. Between them the first call's At replaces slot 56, and S0 is taken from V0.
    L127:
    c.A0 = c.At;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 1, c.A0);
    L128:
    c.A1 = c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
    L129:
    c.A2 = c.T6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 14, c.A2);
    L130:
    c.A3 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
    c.RA = 2147798240U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004CFB8(c, m);
    L131:
    c.A3 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
    L132:
    c.A0 = memory.ReadU32(c.T3 + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 52U, c.A0);
    L133:
    c.A1 = memory.ReadU32(c.T3 + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 56U, c.A1);
    L134:
    c.A2 = c.T7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 15, c.A2);
    L135:
    c.A3 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
    L136:
    memory.WriteU32(c.T3 + 56, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 56U, c.At);
    L137:
    c.S0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
    c.RA = 2147798268U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004CFB8(c, m);
    L138:
    c.S0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
    // The appended record has, by offset: 0 the second call's At, 4 the first call's At (from slot
    // 56), 8 the original V0, 12 the second call's V0, 16 S0, 20 T7, and 24 T2. Afterward V1 holds
    // the first call's At and At its original value.
    L139:
    c.A0 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    L140:
    uint tmp586 = c.A0;
    c.A0 = c.A0 - 2132;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2132, c.A0, tmp586);
    L141:
    c.A1 = memory.ReadU32(c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0, c.A1);
    L142:
    c.V1 = memory.ReadU32(c.T3 + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T3 + 56U, c.V1);
    L143:
    memory.WriteU32(c.A1, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1, c.At);
    L144:
    memory.WriteU32(c.A1 + 12, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 12U, c.V0);
    L145:
    memory.WriteU32(c.A1 + 16, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A1 + 16U, c.S0);
    L146:
    memory.WriteU32(c.A1 + 20, c.T7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A1 + 20U, c.T7);
    L147:
    c.V0 = memory.ReadU32(c.T3 + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 52U, c.V0);
    L148:
    memory.WriteU32(c.A1 + 4, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 4U, c.V1);
    L149:
    memory.WriteU32(c.A1 + 8, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 8U, c.V0);
    L150:
    memory.WriteU32(c.A1 + 24, c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 24U, c.T2);
    L151:
    uint tmp604 = c.A1;
    c.A1 = c.A1 + 28;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 28, c.A1, tmp604);
    L152:
    memory.WriteU32(c.A0, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
    L153:
    c.At = memory.ReadU32(c.T3 + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3 + 48U, c.At);
    L154:
    c.A2 = memory.ReadU32(c.T3 + 60);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3 + 60U, c.A2);
    L155:
    c.A3 = memory.ReadU32(c.T3 + 64);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T3 + 64U, c.A3);
    L156:
    c.T0 = memory.ReadU32(c.T3 + 68);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 68U, c.T0);
    L157:
    c.RA = memory.ReadU32(c.T3 + 72);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.T3 + 72U, c.RA);
    L158:
    uint tmp617 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp617);
    continue;
    // Steps to the next entry first, then runs the handler for mask 40.
    L159:
    uint tmp618 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp618);
    // Handler for mask 40, where the At and V1 tests failed. It makes two calls and appends no
    // record.
    L160:
    c.T3 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
    L161:
    uint tmp620 = c.T3;
    c.T3 = c.T3 + 16448;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 16448, c.T3, tmp620);
    L162:
    memory.WriteU32(c.T3 + 48, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
    L163:
    memory.WriteU32(c.T3 + 52, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3 + 52U, c.V0);
    L164:
    memory.WriteU32(c.T3 + 56, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 56U, c.V1);
    L165:
    memory.WriteU32(c.T3 + 60, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 60U, c.A2);
    L166:
    memory.WriteU32(c.T3 + 64, c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T3 + 64U, c.A3);
    L167:
    memory.WriteU32(c.T3 + 68, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3 + 68U, c.T0);
    L168:
    memory.WriteU32(c.T3 + 72, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.T3 + 72U, c.RA);
    // The first call gets V0, At, T7 and T6; its At goes to slot 48 and its V0 to T6. The second
    // call gets the saved V0, the saved V1, T7 and S0, and its V0 goes to S0.
    L169:
    c.A0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
    L170:
    c.A1 = c.At;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 1, c.A1);
    L171:
    c.A2 = c.T7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 15, c.A2);
    L172:
    c.A3 = c.T6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
    c.RA = 2147798408U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004CFB8(c, m);
    L173:
    c.A3 = c.T6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
    L174:
    memory.WriteU32(c.T3 + 48, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
    L175:
    c.T6 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(14, 2, c.T6);
    L176:
    c.A0 = memory.ReadU32(c.T3 + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 52U, c.A0);
    L177:
    c.A1 = memory.ReadU32(c.T3 + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 56U, c.A1);
    L178:
    c.A2 = c.T7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 15, c.A2);
    L179:
    c.A3 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
    c.RA = 2147798436U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004CFB8(c, m);
    L180:
    c.A3 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
    L181:
    c.S0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
    // V1 takes the second call's At, At is reloaded as the first call's At, and V0 is reloaded
    // unchanged.
    L182:
    c.V1 = c.At;
    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 1, c.V1);
    L183:
    c.At = memory.ReadU32(c.T3 + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3 + 48U, c.At);
    L184:
    c.V0 = memory.ReadU32(c.T3 + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 52U, c.V0);
    L185:
    c.A2 = memory.ReadU32(c.T3 + 60);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3 + 60U, c.A2);
    L186:
    c.A3 = memory.ReadU32(c.T3 + 64);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T3 + 64U, c.A3);
    L187:
    c.T0 = memory.ReadU32(c.T3 + 68);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 68U, c.T0);
    L188:
    c.RA = memory.ReadU32(c.T3 + 72);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.T3 + 72U, c.RA);
    L189:
    uint tmp762 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp762);
    continue;
    // Steps to the next entry first, then runs the handler for mask 48.
    L190:
    uint tmp763 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp763);
    // Handler for mask 48, where the V0 and V1 tests failed. It makes two calls and appends no
    // record.
    L191:
    c.T3 = 2147942400U;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
    L192:
    uint tmp765 = c.T3;
    c.T3 = c.T3 + 16448;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 16448, c.T3, tmp765);
    L193:
    memory.WriteU32(c.T3 + 48, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
    L194:
    memory.WriteU32(c.T3 + 52, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3 + 52U, c.V0);
    L195:
    memory.WriteU32(c.T3 + 56, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 56U, c.V1);
    L196:
    memory.WriteU32(c.T3 + 60, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 60U, c.A2);
    L197:
    memory.WriteU32(c.T3 + 64, c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T3 + 64U, c.A3);
    L198:
    memory.WriteU32(c.T3 + 68, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3 + 68U, c.T0);
    L199:
    memory.WriteU32(c.T3 + 72, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.T3 + 72U, c.RA);
    // The first call gets At, V0, T6 and T7; its V0 goes to T7 and its At to slot 52. The second
    // call gets the saved At, the saved V1, T6 and S0, and its V0 goes to S0.
    L200:
    c.A0 = c.At;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 1, c.A0);
    L201:
    c.A1 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
    L202:
    c.A2 = c.T6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 14, c.A2);
    L203:
    c.A3 = c.T7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
    c.RA = 2147798532U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004CFB8(c, m);
    L204:
    c.A3 = c.T7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
    L205:
    c.T7 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(15, 2, c.T7);
    L206:
    memory.WriteU32(c.T3 + 52, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 52U, c.At);
    L207:
    c.A0 = memory.ReadU32(c.T3 + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 48U, c.A0);
    L208:
    c.A1 = memory.ReadU32(c.T3 + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 56U, c.A1);
    L209:
    c.A2 = c.T6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 14, c.A2);
    L210:
    c.A3 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
    c.RA = 2147798560U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8004CFB8(c, m);
    L211:
    c.A3 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
    L212:
    c.S0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
    // V1 takes the second call's At, V0 is reloaded as the first call's At, and At is reloaded
    // unchanged.
    L213:
    c.V1 = c.At;
    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 1, c.V1);
    L214:
    c.At = memory.ReadU32(c.T3 + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3 + 48U, c.At);
    L215:
    c.V0 = memory.ReadU32(c.T3 + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 52U, c.V0);
    L216:
    c.A2 = memory.ReadU32(c.T3 + 60);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3 + 60U, c.A2);
    L217:
    c.A3 = memory.ReadU32(c.T3 + 64);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T3 + 64U, c.A3);
    L218:
    c.T0 = memory.ReadU32(c.T3 + 68);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 68U, c.T0);
    L219:
    c.RA = memory.ReadU32(c.T3 + 72);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.T3 + 72U, c.RA);
    // After stepping T2 there is no continue here; control reaches the loop's closing brace, which
    // repeats the loop the same way.
    L220:
    uint tmp964 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp964);
    }
    // Reached only from its switch case: steps T2 once, then runs the tail.
    LExit:
    uint tmp969 = c.T2;
    c.T2 = c.T2 + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, tmp969);
    // Tail of the walk. T9 XOR FP is stored at the word SP marks. Since this tail sets SP to FP
    // and T9 to S2 or S3, the next run of the tail fills the first word of the record written now.
    L221:
    uint tmp970 = c.T9;
    uint tmp971 = c.FP;
    c.A0 = tmp970 ^ tmp971;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 25, 30, c.A0, tmp970, tmp971);
    L222:
    memory.WriteU32(c.SP, c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP, c.A0);
    // If T6, T7 and S0 are all equal, the compact 20-byte record is used; any difference leads to
    // the full 28-byte one at L234. Both paths set SP to FP first.
    L223:
    if(c.T6 != c.T7) {
        uint tmp972 = c.FP;
        c.SP = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 30, 0, c.SP, tmp972);
        goto L234;
    }
    L224:
    uint tmp973 = c.FP;
    c.SP = c.FP;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 30, 0, c.SP, tmp973);
    // T6 equals T7 here, so this check alone decides between the compact and the full record.
    L225:
    if(c.T6 != c.S0) goto L234;
    // Compact record: T9 = S2, and FP+4 gets T6 - S1 (the T6 register keeps that difference).
    // Example: T6 = T7 = S0 = 100 and S1 = 40 store 60, followed by At, V0 and V1 at FP+8, FP+12
    // and FP+16.
    L226:
    uint tmp974 = c.S2;
    c.T9 = c.S2;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 18, 0, c.T9, tmp974);
    L227:
    uint tmp975 = c.T6;
    uint tmp976 = c.S1;
    c.T6 = tmp975 - tmp976;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 14, 17, c.T6, tmp975, tmp976);
    L228:
    memory.WriteU32(c.FP + 4, c.T6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.FP + 4U, c.T6);
    L229:
    memory.WriteU32(c.FP + 8, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 8U, c.At);
    L230:
    memory.WriteU32(c.FP + 12, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 12U, c.V0);
    L231:
    memory.WriteU32(c.FP + 16, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 16U, c.V1);
    // FP moves past the 20-byte record. Word FP+0 of the record is left for the next tail's link
    // write.
    L232:
    uint tmp980 = c.FP;
    c.FP = c.FP + 20;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 20, c.FP, tmp980);
    return;
    // Reached only from its switch case: advances FP by 20, then writes a full record.
    L233:
    uint tmp981 = c.FP;
    c.FP = c.FP + 20;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 20, c.FP, tmp981);
    // Full record: T9 = S3, and FP+4 through FP+24 get T6, At, T7, V0, S0 and V1 in that order. FP
    // then moves 28 bytes on, again leaving FP+0 for the next link.
    L234:
    uint tmp982 = c.S3;
    c.T9 = c.S3;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 19, 0, c.T9, tmp982);
    L235:
    memory.WriteU32(c.FP + 8, c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 8U, c.At);
    L236:
    memory.WriteU32(c.FP + 16, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 16U, c.V0);
    L237:
    memory.WriteU32(c.FP + 24, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 24U, c.V1);
    L238:
    memory.WriteU32(c.FP + 4, c.T6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.FP + 4U, c.T6);
    L239:
    memory.WriteU32(c.FP + 12, c.T7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.FP + 12U, c.T7);
    L240:
    memory.WriteU32(c.FP + 20, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.FP + 20U, c.S0);
    L241:
    uint tmp988 = c.FP;
    c.FP = c.FP + 28;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 28, c.FP, tmp988);
    return;
    // Reached only from its switch case: advances FP by 28 and leaves the method.
    L242:
    uint tmp989 = c.FP;
    c.FP = c.FP + 28;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 28, c.FP, tmp989);
    }
}
