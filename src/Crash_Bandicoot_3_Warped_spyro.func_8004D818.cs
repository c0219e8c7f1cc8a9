/*
 * Tests the three vertex words in At, V0 and V1 against a zero-terminated list of 24-byte records
 * at T2, and reshapes or drops them by which side of each record's line they fall on. Each
 * record's words +4 and +8 go into the GTE as two packed points. Three NCLIP tests set flags 8, 16
 * and 32 for the vertices on the non-positive side, and the flag sum picks a block through a
 * switch on table addresses. Flagged blocks call func_8004CFB8 twice on vertex pairs with their
 * companion values in T6, T7 and S0, update the registers in place, and with a single flag also
 * append a 28-byte record through the pointer at 0x8008F7AC. When all three are flagged the method
 * returns at once; when the list ends, the surviving vertices are written at FP as a 20- or
 * 28-byte record tied to the previous one through SP and T9.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // func_8004D818
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004D818(CpuContext c, IMemory m)
    {
        // The runtime memory is cast to PSMemory once, so every read and write below goes through
        // its ReadU32 and WriteU32. An IMemory of any other type makes this cast throw
        // InvalidCastException before any record is touched.
        var _m = (PSMemory)m;
        // prev, lhs and rhs keep a register's value from before an operation, so the PGXP tracker
        // calls can be given both the old and the new value of the register being changed.
        uint prev, lhs, rhs;
        // Each pass handles one 24-byte record at T2. At, V0 and V1, and their companions T6, T7
        // and S0, are never reloaded from memory at the top of the loop. Whatever a block leaves
        // in them is what the next record is tested against, so changes made for one record carry
        // forward to every later one.
        while (true)
        {
            // Interrupts are polled at the top of every pass, so a long record list still lets
            // pending interrupts be serviced between records.
            Interrupts.Poll(c, m);
            // A record whose first word is zero ends the list. Any other value only lets the tests
            // run; it is not used otherwise.
            c.A0 = _m.ReadU32(c.T2);
            // Each guarded PgxpCpu call mirrors the operation next to it, passing register numbers
            // and values, and runs only when Pgxp.CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2, c.A0);
            if (c.A0 == 0)
            {
                c.A0 = _m.ReadU32(c.T2 + 4U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 4U, c.A0);
                // The end of the list jumps straight to the final write at L_221 without advancing
                // T2, so T2 is left on the zero record.
                goto L_221;
            }
            c.A0 = _m.ReadU32(c.T2 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 4U, c.A0);
            // Record words +4 and +8 go into GTE data registers 12 and 13 (SXY0 and SXY1). They
            // stay there for all three tests of this record, so each test uses the same line.
            Gte.Write(12, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(12, 4, c.A0);
            c.A0 = _m.ReadU32(c.T2 + 8U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 8U, c.A0);
            Gte.Write(13, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(13, 4, c.A0);
            // At becomes the third point in register 14 (SXY2), so the first test is At against
            // the line through the record's two points.
            Gte.Write(14, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(14, 1, c.At);
            // NCLIP leaves SX0*SY1 + SX1*SY2 + SX2*SY0 - SX0*SY2 - SX1*SY0 - SX2*SY1 in register
            // 24. Each word holds X in its low 16 bits and Y in its high 16 bits. Example: points
            // (0,0) and (10,0) with third point (0,10) give 10*10 = 100, which is positive, so no
            // flag is set.
            Gte.Nclip();
            // A1 gathers one bit per vertex: 8 for At, 16 for V0 and 32 for V1. That gives a sum
            // from 0 to 56 in steps of 8.
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A0 = Gte.Read(24);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 24, c.A0);
            // A result of zero counts as flagged too, so a vertex lying exactly on the line is
            // handled the same as one on the negative side.
            if ((int)c.A0 <= 0)
            {
                prev = c.A1;
                c.A1 = c.A1 | 8;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 8, c.A1, prev);
            }
            // Only register 14 is rewritten between tests. Registers 12 and 13 still hold the
            // record's two points, so V0 is tested against the same line.
            Gte.Write(14, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(14, 2, c.V0);
            Gte.Nclip();
            c.A0 = Gte.Read(24);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 24, c.A0);
            if ((int)c.A0 <= 0)
            {
                prev = c.A1;
                c.A1 = c.A1 | 16;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 16, c.A1, prev);
            }
            // The third test puts V1 against the same line and sets bit 32 on a non-positive
            // result.
            Gte.Write(14, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(14, 3, c.V1);
            Gte.Nclip();
            c.A0 = Gte.Read(24);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 24, c.A0);
            if ((int)c.A0 <= 0)
            {
                prev = c.A1;
                c.A1 = c.A1 | 32;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 32, c.A1, prev);
            }
            // 0x800A0000 - 10048 = 0x8009D8C0, the lowest case value below. The flag sum is added
            // to it to pick a block.
            c.A0 = 0x800A0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 - 10048;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -10048, c.A0, prev);
            lhs = c.A0;
            rhs = c.A1;
            // Example: At and V1 flagged gives A1 = 8 | 32 = 40, so A0 = 0x8009D8C0 + 40 =
            // 0x8009D8E8, which the switch sends to L_160.
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, lhs, rhs);
            // With A1 limited to 0 through 56 in steps of 8, A0 is one of eight values from
            // 0x8009D8C0 to 0x8009D8F8. They map as follows: flags 0 to L_000, 8 to L_003, 16 to
            // L_045, 24 to L_087, 32 to L_118, 40 to L_160, 48 to L_191 and 56 to L_002.
            switch (c.A0)
            {
                case 0x8009D8C0: goto L_000;
                case 0x8009D8C4: goto L_001;
                case 0x8009D8C8: goto L_003;
                case 0x8009D8CC: case 0x8009D8D0: goto L_045;
                case 0x8009D8D4: case 0x8009D8D8: goto L_087;
                case 0x8009D8DC: case 0x8009D8E0: goto L_118;
                case 0x8009D8E4: case 0x8009D8E8: goto L_160;
                case 0x8009D8EC: case 0x8009D8F0: goto L_191;
                case 0x8009D8F4: case 0x8009D8F8: goto L_002;
                case 0x8009D8FC: case 0x8009D900: goto L_003;
                case 0x8009D904: goto L_004;
                case 0x8009D908: goto L_005;
                case 0x8009D90C: goto L_006;
                case 0x8009D910: goto L_007;
                case 0x8009D914: goto L_008;
                case 0x8009D918: goto L_009;
                case 0x8009D91C: goto L_010;
                case 0x8009D920: goto L_011;
                case 0x8009D924: goto L_012;
                case 0x8009D928: goto L_013;
                case 0x8009D92C: goto L_014;
                case 0x8009D930: goto L_015;
                case 0x8009D934: goto L_016;
                case 0x8009D938: goto L_017;
                case 0x8009D93C: goto L_018;
                case 0x8009D940: goto L_019;
                case 0x8009D944: goto L_020;
                case 0x8009D948: goto L_021;
                case 0x8009D94C: goto L_022;
                case 0x8009D950: goto L_023;
                case 0x8009D954: goto L_024;
                case 0x8009D958: goto L_025;
                case 0x8009D95C: goto L_026;
                case 0x8009D960: goto L_027;
                case 0x8009D964: goto L_028;
                case 0x8009D968: goto L_029;
                case 0x8009D96C: goto L_030;
                case 0x8009D970: goto L_031;
                case 0x8009D974: goto L_032;
                case 0x8009D978: goto L_033;
                case 0x8009D97C: goto L_034;
                case 0x8009D980: goto L_035;
                case 0x8009D984: goto L_036;
                case 0x8009D988: goto L_037;
                case 0x8009D98C: goto L_038;
                case 0x8009D990: goto L_039;
                case 0x8009D994: goto L_040;
                case 0x8009D998: goto L_041;
                case 0x8009D99C: goto L_042;
                case 0x8009D9A0: goto L_043;
                case 0x8009D9A4: goto L_044;
                case 0x8009D9A8: goto L_045;
                case 0x8009D9AC: goto L_046;
                case 0x8009D9B0: goto L_047;
                case 0x8009D9B4: goto L_048;
                case 0x8009D9B8: goto L_049;
                case 0x8009D9BC: goto L_050;
                case 0x8009D9C0: goto L_051;
                case 0x8009D9C4: goto L_052;
                case 0x8009D9C8: goto L_053;
                case 0x8009D9CC: goto L_054;
                case 0x8009D9D0: goto L_055;
                case 0x8009D9D4: goto L_056;
                case 0x8009D9D8: goto L_057;
                case 0x8009D9DC: goto L_058;
                case 0x8009D9E0: goto L_059;
                case 0x8009D9E4: goto L_060;
                case 0x8009D9E8: goto L_061;
                case 0x8009D9EC: goto L_062;
                case 0x8009D9F0: goto L_063;
                case 0x8009D9F4: goto L_064;
                case 0x8009D9F8: goto L_065;
                case 0x8009D9FC: goto L_066;
                case 0x8009DA00: goto L_067;
                case 0x8009DA04: goto L_068;
                case 0x8009DA08: goto L_069;
                case 0x8009DA0C: goto L_070;
                case 0x8009DA10: goto L_071;
                case 0x8009DA14: goto L_072;
                case 0x8009DA18: goto L_073;
                case 0x8009DA1C: goto L_074;
                case 0x8009DA20: goto L_075;
                case 0x8009DA24: goto L_076;
                case 0x8009DA28: goto L_077;
                case 0x8009DA2C: goto L_078;
                case 0x8009DA30: goto L_079;
                case 0x8009DA34: goto L_080;
                case 0x8009DA38: goto L_081;
                case 0x8009DA3C: goto L_082;
                case 0x8009DA40: goto L_083;
                case 0x8009DA44: goto L_084;
                case 0x8009DA48: goto L_085;
                case 0x8009DA4C: goto L_086;
                case 0x8009DA50: goto L_087;
                case 0x8009DA54: goto L_088;
                case 0x8009DA58: goto L_089;
                case 0x8009DA5C: goto L_090;
                case 0x8009DA60: goto L_091;
                case 0x8009DA64: goto L_092;
                case 0x8009DA68: goto L_093;
                case 0x8009DA6C: goto L_094;
                case 0x8009DA70: goto L_095;
                case 0x8009DA74: goto L_096;
                case 0x8009DA78: goto L_097;
                case 0x8009DA7C: goto L_098;
                case 0x8009DA80: goto L_099;
                case 0x8009DA84: goto L_100;
                case 0x8009DA88: goto L_101;
                case 0x8009DA8C: goto L_102;
                case 0x8009DA90: goto L_103;
                case 0x8009DA94: goto L_104;
                case 0x8009DA98: goto L_105;
                case 0x8009DA9C: goto L_106;
                case 0x8009DAA0: goto L_107;
                case 0x8009DAA4: goto L_108;
                case 0x8009DAA8: goto L_109;
                case 0x8009DAAC: goto L_110;
                case 0x8009DAB0: goto L_111;
                case 0x8009DAB4: goto L_112;
                case 0x8009DAB8: goto L_113;
                case 0x8009DABC: goto L_114;
                case 0x8009DAC0: goto L_115;
                case 0x8009DAC4: goto L_116;
                case 0x8009DAC8: goto L_117;
                case 0x8009DACC: goto L_118;
                case 0x8009DAD0: goto L_119;
                case 0x8009DAD4: goto L_120;
                case 0x8009DAD8: goto L_121;
                case 0x8009DADC: goto L_122;
                case 0x8009DAE0: goto L_123;
                case 0x8009DAE4: goto L_124;
                case 0x8009DAE8: goto L_125;
                case 0x8009DAEC: goto L_126;
                case 0x8009DAF0: goto L_127;
                case 0x8009DAF4: goto L_128;
                case 0x8009DAF8: goto L_129;
                case 0x8009DAFC: goto L_130;
                case 0x8009DB00: goto L_131;
                case 0x8009DB04: goto L_132;
                case 0x8009DB08: goto L_133;
                case 0x8009DB0C: goto L_134;
                case 0x8009DB10: goto L_135;
                case 0x8009DB14: goto L_136;
                case 0x8009DB18: goto L_137;
                case 0x8009DB1C: goto L_138;
                case 0x8009DB20: goto L_139;
                case 0x8009DB24: goto L_140;
                case 0x8009DB28: goto L_141;
                case 0x8009DB2C: goto L_142;
                case 0x8009DB30: goto L_143;
                case 0x8009DB34: goto L_144;
                case 0x8009DB38: goto L_145;
                case 0x8009DB3C: goto L_146;
                case 0x8009DB40: goto L_147;
                case 0x8009DB44: goto L_148;
                case 0x8009DB48: goto L_149;
                case 0x8009DB4C: goto L_150;
                case 0x8009DB50: goto L_151;
                case 0x8009DB54: goto L_152;
                case 0x8009DB58: goto L_153;
                case 0x8009DB5C: goto L_154;
                case 0x8009DB60: goto L_155;
                case 0x8009DB64: goto L_156;
                case 0x8009DB68: goto L_157;
                case 0x8009DB6C: goto L_158;
                case 0x8009DB70: goto L_159;
                case 0x8009DB74: goto L_160;
                case 0x8009DB78: goto L_161;
                case 0x8009DB7C: goto L_162;
                case 0x8009DB80: goto L_163;
                case 0x8009DB84: goto L_164;
                case 0x8009DB88: goto L_165;
                case 0x8009DB8C: goto L_166;
                case 0x8009DB90: goto L_167;
                case 0x8009DB94: goto L_168;
                case 0x8009DB98: goto L_169;
                case 0x8009DB9C: goto L_170;
                case 0x8009DBA0: goto L_171;
                case 0x8009DBA4: goto L_172;
                case 0x8009DBA8: goto L_173;
                case 0x8009DBAC: goto L_174;
                case 0x8009DBB0: goto L_175;
                case 0x8009DBB4: goto L_176;
                case 0x8009DBB8: goto L_177;
                case 0x8009DBBC: goto L_178;
                case 0x8009DBC0: goto L_179;
                case 0x8009DBC4: goto L_180;
                case 0x8009DBC8: goto L_181;
                case 0x8009DBCC: goto L_182;
                case 0x8009DBD0: goto L_183;
                case 0x8009DBD4: goto L_184;
                case 0x8009DBD8: goto L_185;
                case 0x8009DBDC: goto L_186;
                case 0x8009DBE0: goto L_187;
                case 0x8009DBE4: goto L_188;
                case 0x8009DBE8: goto L_189;
                case 0x8009DBEC: goto L_190;
                case 0x8009DBF0: goto L_191;
                case 0x8009DBF4: goto L_192;
                case 0x8009DBF8: goto L_193;
                case 0x8009DBFC: goto L_194;
                case 0x8009DC00: goto L_195;
                case 0x8009DC04: goto L_196;
                case 0x8009DC08: goto L_197;
                case 0x8009DC0C: goto L_198;
                case 0x8009DC10: goto L_199;
                case 0x8009DC14: goto L_200;
                case 0x8009DC18: goto L_201;
                case 0x8009DC1C: goto L_202;
                case 0x8009DC20: goto L_203;
                case 0x8009DC24: goto L_204;
                case 0x8009DC28: goto L_205;
                case 0x8009DC2C: goto L_206;
                case 0x8009DC30: goto L_207;
                case 0x8009DC34: goto L_208;
                case 0x8009DC38: goto L_209;
                case 0x8009DC3C: goto L_210;
                case 0x8009DC40: goto L_211;
                case 0x8009DC44: goto L_212;
                case 0x8009DC48: goto L_213;
                case 0x8009DC4C: goto L_214;
                case 0x8009DC50: goto L_215;
                case 0x8009DC54: goto L_216;
                case 0x8009DC58: goto L_217;
                case 0x8009DC5C: goto L_218;
                case 0x8009DC60: goto L_219;
                case 0x8009DC64: goto L_220;
                case 0x8009DC68: goto L_exit;
                case 0x8009DC6C: goto L_221;
                case 0x8009DC70: goto L_222;
                case 0x8009DC74: goto L_223;
                case 0x8009DC78: goto L_224;
                case 0x8009DC7C: goto L_225;
                case 0x8009DC80: case 0x8009DC84: goto L_226;
                case 0x8009DC88: goto L_227;
                case 0x8009DC8C: goto L_228;
                case 0x8009DC90: goto L_229;
                case 0x8009DC94: goto L_230;
                case 0x8009DC98: goto L_231;
                case 0x8009DC9C: goto L_232;
                case 0x8009DCA0: goto L_233;
                case 0x8009DCA4: goto L_234;
                case 0x8009DCA8: goto L_235;
                case 0x8009DCAC: goto L_236;
                case 0x8009DCB0: goto L_237;
                case 0x8009DCB4: goto L_238;
                case 0x8009DCB8: goto L_239;
                case 0x8009DCBC: goto L_240;
                case 0x8009DCC0: goto L_241;
                case 0x8009DCC4: goto L_242;
                // An address with no case is passed to Dispatcher.Call. This method returns right
                // after it, which ends the record walk with no final write at FP.
                default: Dispatcher.Call(c, m, c.A0); return;
            }
            // No vertex is flagged, so the record is skipped. The next record is tested with all
            // six vertex and companion registers unchanged.
            L_000:;
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            continue;
            // This switch target advances T2 first and then runs the flag-8 block, so that block's
            // store of T2 at +24 records the next list entry.
            L_001:;
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            goto L_003;
            // All three vertices are flagged, so the method returns at once. Nothing is written at
            // FP or through SP, and T2 is left on this record.
            L_002:;
            return;
            // Single flag 8 (At only): At is paired with V0 and then with V1, and one record is
            // emitted. T3 = 0x80090000 + 16448 = 0x80094040, a scratch area whose words +48 to +72
            // hold At, V0, V1, A2, A3, T0 and RA across the two calls.
            L_003:;
            c.T3 = 0x80090000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            L_004:;
            prev = c.T3;
            c.T3 = c.T3 + 16448U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 16448, c.T3, prev);
            L_005:;
            // The saves come first because the calls take their arguments in A0 to A3 and their
            // return address in RA. At and V0 are also read back as the calls' results. RA in
            // particular must be kept, since it is overwritten before each call and the caller's
            // value is reloaded from +72 at the end.
            _m.WriteU32(c.T3 + 48U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
            L_006:;
            _m.WriteU32(c.T3 + 52U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3 + 52U, c.V0);
            L_007:;
            _m.WriteU32(c.T3 + 56U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 56U, c.V1);
            L_008:;
            _m.WriteU32(c.T3 + 60U, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 60U, c.A2);
            L_009:;
            _m.WriteU32(c.T3 + 64U, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T3 + 64U, c.A3);
            L_010:;
            _m.WriteU32(c.T3 + 68U, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3 + 68U, c.T0);
            L_011:;
            _m.WriteU32(c.T3 + 72U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.T3 + 72U, c.RA);
            L_012:;
            // First call: A0 = V0 and A1 = At, with their companions T7 and T6 in A2 and A3 in the
            // same order.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            L_013:;
            c.A1 = c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 1, c.A1);
            L_014:;
            c.A2 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 15, c.A2);
            L_015:;
            c.A3 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
            // RA is loaded with a fixed return address before each call. The value saved at +72 is
            // what gets restored afterwards, not this one.
            c.RA = 2147801400;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004CFB8(c, m);
            L_016:;
            c.A3 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
            L_017:;
            // Second call: the saved V1 (+56) and saved At (+48), with companions S0 and T6. The
            // first call's At overwrites +48 just before the call, which is how that result
            // survives it.
            c.A0 = _m.ReadU32(c.T3 + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 56U, c.A0);
            L_018:;
            c.A1 = _m.ReadU32(c.T3 + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 48U, c.A1);
            L_019:;
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            L_020:;
            c.A3 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
            L_021:;
            _m.WriteU32(c.T3 + 48U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
            L_022:;
            // T6 takes the first call's V0 before the second call and is then replaced by the
            // second call's V0 right after it.
            c.T6 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(14, 2, c.T6);
            c.RA = 2147801428;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004CFB8(c, m);
            L_023:;
            c.T6 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(14, 2, c.T6);
            L_024:;
            // 0x80090000 - 2132 = 0x8008F7AC holds a pointer to where the next 28-byte output
            // record goes, and A1 loads that pointer.
            c.A0 = 0x80090000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            L_025:;
            prev = c.A0;
            c.A0 = c.A0 - 2132;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2132, c.A0, prev);
            L_026:;
            c.A1 = _m.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0, c.A1);
            L_027:;
            c.V1 = _m.ReadU32(c.T3 + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T3 + 56U, c.V1);
            L_028:;
            // Record layout: +0 the second call's At, +4 the first call's At (from +48), +8 the
            // saved V1, +12 and +16 the second call's V0 (held in V0 and T6), +20 S0, +24 T2.
            _m.WriteU32(c.A1, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1, c.At);
            L_029:;
            _m.WriteU32(c.A1 + 12U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 12U, c.V0);
            L_030:;
            _m.WriteU32(c.A1 + 16U, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A1 + 16U, c.T6);
            L_031:;
            _m.WriteU32(c.A1 + 20U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A1 + 20U, c.S0);
            L_032:;
            c.At = _m.ReadU32(c.T3 + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3 + 48U, c.At);
            L_033:;
            c.V0 = _m.ReadU32(c.T3 + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 52U, c.V0);
            L_034:;
            _m.WriteU32(c.A1 + 4U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1 + 4U, c.At);
            L_035:;
            _m.WriteU32(c.A1 + 8U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 8U, c.V1);
            L_036:;
            // T2 is stored, so each emitted record carries the address of the list record being
            // processed when it was made.
            _m.WriteU32(c.A1 + 24U, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 24U, c.T2);
            L_037:;
            // The pointer advances by 28, the record size, and is written back, so emissions from
            // later records fill consecutive blocks.
            prev = c.A1;
            c.A1 = c.A1 + 28U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 28, c.A1, prev);
            L_038:;
            _m.WriteU32(c.A0, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
            L_039:;
            // A2, A3, T0 and RA are restored from the scratch area. At keeps the first call's At,
            // V0 returns to its saved value and V1 was reloaded from +56, so only At and T6 differ
            // for the next record.
            c.A2 = _m.ReadU32(c.T3 + 60U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3 + 60U, c.A2);
            L_040:;
            c.A3 = _m.ReadU32(c.T3 + 64U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T3 + 64U, c.A3);
            L_041:;
            c.T0 = _m.ReadU32(c.T3 + 68U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 68U, c.T0);
            L_042:;
            c.RA = _m.ReadU32(c.T3 + 72U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.T3 + 72U, c.RA);
            L_043:;
            // Moves on to the next 24-byte record and restarts the loop with the updated
            // registers.
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            continue;
            // This switch target advances T2 and then runs the flag-16 block.
            L_044:;
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            // Single flag 16 (V0 only): it uses the same scratch save as the flag-8 block, with V0
            // paired first against V1 and then against At.
            L_045:;
            c.T3 = 0x80090000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            L_046:;
            prev = c.T3;
            c.T3 = c.T3 + 16448U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 16448, c.T3, prev);
            L_047:;
            _m.WriteU32(c.T3 + 48U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
            L_048:;
            _m.WriteU32(c.T3 + 52U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3 + 52U, c.V0);
            L_049:;
            _m.WriteU32(c.T3 + 56U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 56U, c.V1);
            L_050:;
            _m.WriteU32(c.T3 + 60U, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 60U, c.A2);
            L_051:;
            _m.WriteU32(c.T3 + 64U, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T3 + 64U, c.A3);
            L_052:;
            _m.WriteU32(c.T3 + 68U, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3 + 68U, c.T0);
            L_053:;
            _m.WriteU32(c.T3 + 72U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.T3 + 72U, c.RA);
            L_054:;
            // First call: A0 = V1 and A1 = V0, with companions S0 and T7.
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            L_055:;
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            L_056:;
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            L_057:;
            c.A3 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
            c.RA = 2147801568;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004CFB8(c, m);
            L_058:;
            c.A3 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
            L_059:;
            c.A0 = _m.ReadU32(c.T3 + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 48U, c.A0);
            L_060:;
            // Second call: the saved At (+48) and saved V0 (+52), with companions T6 and T7. The
            // first call's At replaces +52 just before the call, and T7 ends up as the second
            // call's V0.
            c.A1 = _m.ReadU32(c.T3 + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 52U, c.A1);
            L_061:;
            c.A2 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 14, c.A2);
            L_062:;
            c.A3 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
            L_063:;
            _m.WriteU32(c.T3 + 52U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 52U, c.At);
            L_064:;
            c.T7 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(15, 2, c.T7);
            c.RA = 2147801596;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004CFB8(c, m);
            L_065:;
            c.T7 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(15, 2, c.T7);
            L_066:;
            c.A0 = 0x80090000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            L_067:;
            prev = c.A0;
            c.A0 = c.A0 - 2132;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2132, c.A0, prev);
            L_068:;
            c.A1 = _m.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0, c.A1);
            L_069:;
            c.V1 = _m.ReadU32(c.T3 + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T3 + 56U, c.V1);
            L_070:;
            // Record: +0 the second call's At, +12 and +16 the second call's V0, +20 T6, +24 T2.
            // Below, +8 gets the saved At and +4 the first call's At from +52, the opposite order
            // from the flag-8 block.
            _m.WriteU32(c.A1, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1, c.At);
            L_071:;
            _m.WriteU32(c.A1 + 12U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 12U, c.V0);
            L_072:;
            _m.WriteU32(c.A1 + 16U, c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A1 + 16U, c.T7);
            L_073:;
            _m.WriteU32(c.A1 + 20U, c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A1 + 20U, c.T6);
            L_074:;
            c.At = _m.ReadU32(c.T3 + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3 + 48U, c.At);
            L_075:;
            c.V0 = _m.ReadU32(c.T3 + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 52U, c.V0);
            L_076:;
            _m.WriteU32(c.A1 + 8U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1 + 8U, c.At);
            L_077:;
            _m.WriteU32(c.A1 + 4U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4U, c.V0);
            L_078:;
            _m.WriteU32(c.A1 + 24U, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 24U, c.T2);
            L_079:;
            prev = c.A1;
            c.A1 = c.A1 + 28U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 28, c.A1, prev);
            L_080:;
            _m.WriteU32(c.A0, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
            L_081:;
            // After the restore, At keeps its saved value, V0 holds the first call's At from +52,
            // V1 holds its saved value and T7 holds the second call's V0.
            c.A2 = _m.ReadU32(c.T3 + 60U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3 + 60U, c.A2);
            L_082:;
            c.A3 = _m.ReadU32(c.T3 + 64U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T3 + 64U, c.A3);
            L_083:;
            c.T0 = _m.ReadU32(c.T3 + 68U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 68U, c.T0);
            L_084:;
            c.RA = _m.ReadU32(c.T3 + 72U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.T3 + 72U, c.RA);
            L_085:;
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            continue;
            // This switch target advances T2 and then runs the flags-24 block.
            L_086:;
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            // Flags 24 (At and V0): no output record is written. Both flagged vertices and their
            // companions are replaced in the registers instead.
            L_087:;
            c.T3 = 0x80090000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            L_088:;
            prev = c.T3;
            c.T3 = c.T3 + 16448U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 16448, c.T3, prev);
            L_089:;
            _m.WriteU32(c.T3 + 48U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
            L_090:;
            _m.WriteU32(c.T3 + 52U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3 + 52U, c.V0);
            L_091:;
            _m.WriteU32(c.T3 + 56U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 56U, c.V1);
            L_092:;
            _m.WriteU32(c.T3 + 60U, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 60U, c.A2);
            L_093:;
            _m.WriteU32(c.T3 + 64U, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T3 + 64U, c.A3);
            L_094:;
            _m.WriteU32(c.T3 + 68U, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3 + 68U, c.T0);
            L_095:;
            _m.WriteU32(c.T3 + 72U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.T3 + 72U, c.RA);
            L_096:;
            // First call pairs V1 with At (companions S0 and T6). Its At is parked at +48 and its
            // V0 is kept in T6.
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            L_097:;
            c.A1 = c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 1, c.A1);
            L_098:;
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            L_099:;
            c.A3 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
            c.RA = 2147801736;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004CFB8(c, m);
            L_100:;
            c.A3 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
            L_101:;
            _m.WriteU32(c.T3 + 48U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
            L_102:;
            c.T6 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(14, 2, c.T6);
            L_103:;
            // Second call pairs the saved V1 with the saved V0 from +52 (companions S0 and T7).
            // Its V0 goes to T7 and its At to V0.
            c.A0 = _m.ReadU32(c.T3 + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 56U, c.A0);
            L_104:;
            c.A1 = _m.ReadU32(c.T3 + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 52U, c.A1);
            L_105:;
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            L_106:;
            c.A3 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
            c.RA = 2147801764;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004CFB8(c, m);
            L_107:;
            c.A3 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
            L_108:;
            c.T7 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(15, 2, c.T7);
            L_109:;
            c.V0 = c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 1, c.V0);
            L_110:;
            // At takes the first call's At from +48 and V1 its saved value, so the loop continues
            // with At/T6 and V0/T7 replaced and V1/S0 kept.
            c.At = _m.ReadU32(c.T3 + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3 + 48U, c.At);
            L_111:;
            c.V1 = _m.ReadU32(c.T3 + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T3 + 56U, c.V1);
            L_112:;
            c.A2 = _m.ReadU32(c.T3 + 60U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3 + 60U, c.A2);
            L_113:;
            c.A3 = _m.ReadU32(c.T3 + 64U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T3 + 64U, c.A3);
            L_114:;
            c.T0 = _m.ReadU32(c.T3 + 68U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 68U, c.T0);
            L_115:;
            c.RA = _m.ReadU32(c.T3 + 72U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.T3 + 72U, c.RA);
            L_116:;
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            continue;
            // This switch target advances T2 and then runs the flag-32 block.
            L_117:;
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            // Single flag 32 (V1 only): V1 is paired with At and then with V0, and one record is
            // emitted through the pointer at 0x8008F7AC.
            L_118:;
            c.T3 = 0x80090000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            L_119:;
            prev = c.T3;
            c.T3 = c.T3 + 16448U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 16448, c.T3, prev);
            L_120:;
            _m.WriteU32(c.T3 + 48U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
            L_121:;
            _m.WriteU32(c.T3 + 52U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3 + 52U, c.V0);
            L_122:;
            _m.WriteU32(c.T3 + 56U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 56U, c.V1);
            L_123:;
            _m.WriteU32(c.T3 + 60U, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 60U, c.A2);
            L_124:;
            _m.WriteU32(c.T3 + 64U, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T3 + 64U, c.A3);
            L_125:;
            _m.WriteU32(c.T3 + 68U, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3 + 68U, c.T0);
            L_126:;
            _m.WriteU32(c.T3 + 72U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.T3 + 72U, c.RA);
            L_127:;
            // First call: A0 = At and A1 = V1, with companions T6 and S0.
            c.A0 = c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 1, c.A0);
            L_128:;
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            L_129:;
            c.A2 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 14, c.A2);
            L_130:;
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            c.RA = 2147801860;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004CFB8(c, m);
            L_131:;
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            L_132:;
            // Second call: the saved V0 (+52) and saved V1 (+56), with companions T7 and S0. The
            // first call's At replaces +56 first, and S0 ends up as the second call's V0.
            c.A0 = _m.ReadU32(c.T3 + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 52U, c.A0);
            L_133:;
            c.A1 = _m.ReadU32(c.T3 + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 56U, c.A1);
            L_134:;
            c.A2 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 15, c.A2);
            L_135:;
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            L_136:;
            _m.WriteU32(c.T3 + 56U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 56U, c.At);
            L_137:;
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2147801888;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004CFB8(c, m);
            L_138:;
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            L_139:;
            c.A0 = 0x80090000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            L_140:;
            prev = c.A0;
            c.A0 = c.A0 - 2132;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2132, c.A0, prev);
            L_141:;
            c.A1 = _m.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0, c.A1);
            L_142:;
            c.V1 = _m.ReadU32(c.T3 + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T3 + 56U, c.V1);
            L_143:;
            // Record: +0 the second call's At, +4 the first call's At read back from +56 into V1,
            // +8 the saved V0, +12 and +16 the second call's V0, +20 T7, +24 T2. V1 keeps that
            // first-call At afterwards.
            _m.WriteU32(c.A1, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.A1, c.At);
            L_144:;
            _m.WriteU32(c.A1 + 12U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 12U, c.V0);
            L_145:;
            _m.WriteU32(c.A1 + 16U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A1 + 16U, c.S0);
            L_146:;
            _m.WriteU32(c.A1 + 20U, c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A1 + 20U, c.T7);
            L_147:;
            c.V0 = _m.ReadU32(c.T3 + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 52U, c.V0);
            L_148:;
            _m.WriteU32(c.A1 + 4U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 4U, c.V1);
            L_149:;
            _m.WriteU32(c.A1 + 8U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 8U, c.V0);
            L_150:;
            _m.WriteU32(c.A1 + 24U, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 24U, c.T2);
            L_151:;
            prev = c.A1;
            c.A1 = c.A1 + 28U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 28, c.A1, prev);
            L_152:;
            _m.WriteU32(c.A0, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
            L_153:;
            // At is reloaded from +48, which this block never overwrote, so it regains its value
            // from before the calls.
            c.At = _m.ReadU32(c.T3 + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3 + 48U, c.At);
            L_154:;
            c.A2 = _m.ReadU32(c.T3 + 60U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3 + 60U, c.A2);
            L_155:;
            c.A3 = _m.ReadU32(c.T3 + 64U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T3 + 64U, c.A3);
            L_156:;
            c.T0 = _m.ReadU32(c.T3 + 68U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 68U, c.T0);
            L_157:;
            c.RA = _m.ReadU32(c.T3 + 72U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.T3 + 72U, c.RA);
            L_158:;
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            continue;
            // This switch target advances T2 and then runs the flags-40 block.
            L_159:;
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            // Flags 40 (At and V1): like flags 24, no record is written. At/T6 take the first
            // call's results and V1/S0 take the second call's.
            L_160:;
            c.T3 = 0x80090000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            L_161:;
            prev = c.T3;
            c.T3 = c.T3 + 16448U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 16448, c.T3, prev);
            L_162:;
            _m.WriteU32(c.T3 + 48U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
            L_163:;
            _m.WriteU32(c.T3 + 52U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3 + 52U, c.V0);
            L_164:;
            _m.WriteU32(c.T3 + 56U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 56U, c.V1);
            L_165:;
            _m.WriteU32(c.T3 + 60U, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 60U, c.A2);
            L_166:;
            _m.WriteU32(c.T3 + 64U, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T3 + 64U, c.A3);
            L_167:;
            _m.WriteU32(c.T3 + 68U, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3 + 68U, c.T0);
            L_168:;
            _m.WriteU32(c.T3 + 72U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.T3 + 72U, c.RA);
            L_169:;
            // First call pairs V0 with At (companions T7 and T6). Its At is saved at +48 and its
            // V0 becomes T6.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            L_170:;
            c.A1 = c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 1, c.A1);
            L_171:;
            c.A2 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 15, c.A2);
            L_172:;
            c.A3 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
            c.RA = 2147802028;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004CFB8(c, m);
            L_173:;
            c.A3 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 14, c.A3);
            L_174:;
            _m.WriteU32(c.T3 + 48U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
            L_175:;
            c.T6 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(14, 2, c.T6);
            L_176:;
            // Second call pairs the saved V0 and saved V1 (companions T7 and S0). S0 takes its V0
            // and V1 takes its At.
            c.A0 = _m.ReadU32(c.T3 + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 52U, c.A0);
            L_177:;
            c.A1 = _m.ReadU32(c.T3 + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 56U, c.A1);
            L_178:;
            c.A2 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 15, c.A2);
            L_179:;
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            c.RA = 2147802056;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004CFB8(c, m);
            L_180:;
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            L_181:;
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            L_182:;
            c.V1 = c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 1, c.V1);
            L_183:;
            // At comes back as the first call's At from +48, and V0 as its own saved value from
            // +52.
            c.At = _m.ReadU32(c.T3 + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3 + 48U, c.At);
            L_184:;
            c.V0 = _m.ReadU32(c.T3 + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 52U, c.V0);
            L_185:;
            c.A2 = _m.ReadU32(c.T3 + 60U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3 + 60U, c.A2);
            L_186:;
            c.A3 = _m.ReadU32(c.T3 + 64U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T3 + 64U, c.A3);
            L_187:;
            c.T0 = _m.ReadU32(c.T3 + 68U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 68U, c.T0);
            L_188:;
            c.RA = _m.ReadU32(c.T3 + 72U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.T3 + 72U, c.RA);
            L_189:;
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            continue;
            // This switch target advances T2 and then runs the flags-48 block.
            L_190:;
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            // Flags 48 (V0 and V1): no record is written. V0/T7 take the first call's results,
            // V1/S0 the second call's, and At keeps its value.
            L_191:;
            c.T3 = 0x80090000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            L_192:;
            prev = c.T3;
            c.T3 = c.T3 + 16448U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 16448, c.T3, prev);
            L_193:;
            _m.WriteU32(c.T3 + 48U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 48U, c.At);
            L_194:;
            _m.WriteU32(c.T3 + 52U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T3 + 52U, c.V0);
            L_195:;
            _m.WriteU32(c.T3 + 56U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3 + 56U, c.V1);
            L_196:;
            _m.WriteU32(c.T3 + 60U, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T3 + 60U, c.A2);
            L_197:;
            _m.WriteU32(c.T3 + 64U, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T3 + 64U, c.A3);
            L_198:;
            _m.WriteU32(c.T3 + 68U, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3 + 68U, c.T0);
            L_199:;
            _m.WriteU32(c.T3 + 72U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.T3 + 72U, c.RA);
            L_200:;
            // First call pairs At with V0 (companions T6 and T7). Its V0 becomes T7 and its At is
            // saved at +52.
            c.A0 = c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 1, c.A0);
            L_201:;
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            L_202:;
            c.A2 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 14, c.A2);
            L_203:;
            c.A3 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
            c.RA = 2147802152;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004CFB8(c, m);
            L_204:;
            c.A3 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 15, c.A3);
            L_205:;
            c.T7 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(15, 2, c.T7);
            L_206:;
            _m.WriteU32(c.T3 + 52U, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T3 + 52U, c.At);
            L_207:;
            // Second call pairs the saved At and saved V1 with companions T6 and S0. Its V0
            // becomes S0 and its At becomes V1.
            c.A0 = _m.ReadU32(c.T3 + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + 48U, c.A0);
            L_208:;
            c.A1 = _m.ReadU32(c.T3 + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T3 + 56U, c.A1);
            L_209:;
            c.A2 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 14, c.A2);
            L_210:;
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            c.RA = 2147802180;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004CFB8(c, m);
            L_211:;
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            L_212:;
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            L_213:;
            c.V1 = c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 1, c.V1);
            L_214:;
            // At returns to its saved value, and V0 takes the first call's At from +52.
            c.At = _m.ReadU32(c.T3 + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3 + 48U, c.At);
            L_215:;
            c.V0 = _m.ReadU32(c.T3 + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T3 + 52U, c.V0);
            L_216:;
            c.A2 = _m.ReadU32(c.T3 + 60U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T3 + 60U, c.A2);
            L_217:;
            c.A3 = _m.ReadU32(c.T3 + 64U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T3 + 64U, c.A3);
            L_218:;
            c.T0 = _m.ReadU32(c.T3 + 68U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 68U, c.T0);
            L_219:;
            c.RA = _m.ReadU32(c.T3 + 72U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.T3 + 72U, c.RA);
            // End of a flagged block: the loop moves to the following record and tests it against
            // the updated vertices.
            L_220:;
            prev = c.T2;
            c.T2 = c.T2 + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
        }
        // This is reached through its switch case. It advances T2 and falls into the final write.
        L_exit:;
        prev = c.T2;
        c.T2 = c.T2 + 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
        L_221:;
        // T9 XOR FP is stored at the word SP points to. SP is then set to FP, and this path never
        // writes FP+0 itself, so that first word is left for this store on a later pass.
        lhs = c.T9;
        rhs = c.FP;
        c.A0 = lhs ^ rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 25, 30, c.A0, lhs, rhs);
        L_222:;
        _m.WriteU32(c.SP, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP, c.A0);
        L_223:;
        // If the companions T6, T7 and S0 are all equal, the short 20-byte form is used, and any
        // difference leads to the 28-byte form at L_234. Either branch first sets SP to the start
        // of the record about to be written.
        if (c.T6 != c.T7)
        {
            prev = c.FP;
            c.SP = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 30, 0, c.SP, prev);
            goto L_234;
        }
        L_224:;
        prev = c.FP;
        c.SP = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 30, 0, c.SP, prev);
        L_225:;
        // T6 already equals T7 here, so S0 alone decides between the two forms.
        if (c.T6 != c.S0) goto L_234;
        L_226:;
        prev = c.S2;
        // T9 takes S2 here and S3 in the long form, so the value XORed with FP at the top of this
        // path depends on which form the record used.
        c.T9 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 18, 0, c.T9, prev);
        L_227:;
        // Only one companion is stored, less S1. For example, T6 = 0x100 and S1 = 0x40 store 0xC0
        // at FP+4, and the unsigned subtraction wraps if S1 is larger.
        lhs = c.T6;
        rhs = c.S1;
        c.T6 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 14, 17, c.T6, lhs, rhs);
        L_228:;
        // Short form layout: +4 the adjusted companion, +8 At, +12 V0, +16 V1.
        _m.WriteU32(c.FP + 4U, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.FP + 4U, c.T6);
        L_229:;
        _m.WriteU32(c.FP + 8U, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 8U, c.At);
        L_230:;
        _m.WriteU32(c.FP + 12U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 12U, c.V0);
        L_231:;
        _m.WriteU32(c.FP + 16U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 16U, c.V1);
        L_232:;
        prev = c.FP;
        // FP advances by the 20 bytes used, so the next record starts right after this one.
        c.FP = c.FP + 20U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 20, c.FP, prev);
        return;
        // This switch target advances FP by 20 and then falls into the long form.
        L_233:;
        prev = c.FP;
        c.FP = c.FP + 20U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 20, c.FP, prev);
        L_234:;
        prev = c.S3;
        // The long form picks S3 for T9.
        c.T9 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 19, 0, c.T9, prev);
        L_235:;
        // Long form layout: +4 T6, +8 At, +12 T7, +16 V0, +20 S0, +24 V1. Each companion sits just
        // before its vertex word.
        _m.WriteU32(c.FP + 8U, c.At);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.FP + 8U, c.At);
        L_236:;
        _m.WriteU32(c.FP + 16U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 16U, c.V0);
        L_237:;
        _m.WriteU32(c.FP + 24U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 24U, c.V1);
        L_238:;
        _m.WriteU32(c.FP + 4U, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.FP + 4U, c.T6);
        L_239:;
        _m.WriteU32(c.FP + 12U, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.FP + 12U, c.T7);
        L_240:;
        _m.WriteU32(c.FP + 20U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.FP + 20U, c.S0);
        L_241:;
        prev = c.FP;
        // FP advances by the 28 bytes just written, and the method returns.
        c.FP = c.FP + 28U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 28, c.FP, prev);
        return;
        L_242:;
        // This switch target advances FP by 28, and then the method ends.
        prev = c.FP;
        c.FP = c.FP + 28U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 28, c.FP, prev);
    }
}
