/*
 * Walks a zero-terminated list of record pointers read through RA. For each record it unpacks the
 * vertex words into the geometry coprocessor and transforms each one with Rtps. Each result is
 * stored as a word holding the screen result shifted left by 5, with four bound-test flags in bits
 * 0–3. The record's color words are depth-cued with Dpcs into a fixed output buffer. If every
 * vertex shares a flag, the record is dropped and the next pointer is taken, and a zero pointer
 * ends the walk through func_8004DD40; otherwise each 8-byte face whose three vertices share no
 * flag has its colors and screen words loaded and is passed to func_8004D818, and the face list's
 * end tail-calls func_8004DCC8.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Inputs arrive in the CpuContext: RA points into the pointer list, and A2, A3, T0 and T1 hold
    /// the four bounds the vertex tests subtract. Every exit goes through one of the two tail
    /// calls. When Pgxp.CpuTracking is set, each register step is mirrored into PgxpCpu, and
    /// Interrupts.Poll runs at each loop head.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004D5A0(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;

        // Each rN keeps a copy of a register's value taken just before it is overwritten, so the
        // PgxpCpu call gets both old and new values; the rN names do not match register numbers
        // and are reused freely.
        uint r1, r2, r3, r4, r5, r6, r16, r17, r18, r19, r20, r21, r22, r23, r24, r25, r26, r27, r28, r29, r30, r31;
        // Each pass handles one record; the loop repeats only when all of the record's vertices
        // shared at least one bound flag, so that record is rejected whole and its faces are never
        // read.
        do {
            Interrupts.Poll(c, m);
            // RA serves as a data pointer here: the word at RA is the next record address, and RA
            // then steps 4 bytes to the following entry.
            c.S3 = ps.ReadU32(c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.RA, c.S3);
            r31 = c.RA; c.RA = unchecked((uint)((int)c.RA + (int)4));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(31, 31, unchecked((short)4), c.RA, r31);
            // A zero entry ends the list; the load from offset 8 is still performed before
            // func_8004DD40 takes over and this method returns.
            if (c.S3 == 0u)
            {
                c.At = ps.ReadU32(c.S3 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S3 + 8, c.At);
                func_8004DD40(c, m);
                return;
            }
            // Header words: offset 8 holds two signed 16-bit offsets, offset 12 holds a signed
            // 16-bit offset in its high half and the vertex count in its low half, and offset 16
            // holds the color byte length above bit 14 and the face count in bits 0–12.
            c.At = ps.ReadU32(c.S3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S3 + 8, c.At);
            c.V0 = ps.ReadU32(c.S3 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 12, c.V0);
            r1 = c.At; c.S6 = (uint)((int)c.At >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(22, 1, 16, c.S6, r1);
            // The left shift by 16 followed by an arithmetic right shift sign-extends the low
            // half, so a low half of 65534 becomes -2.
            r2 = c.At; c.S5 = unchecked(c.At << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 1, 16, c.S5, r2);
            r3 = c.S5; c.S5 = (uint)((int)c.S5 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 21, 16, c.S5, r3);
            r4 = c.V0; c.S4 = (uint)((int)c.V0 >> (int)16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 16, c.S4, r4);
            // S1 points at the first vertex word, at record offset 24.
            r5 = c.S3; c.S1 = unchecked(c.S3 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, unchecked((short)24), c.S1, r5);
            r6 = c.V0; c.S2 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 2, unchecked((ushort)65535), c.S2, r6);
            // S2 = S1 + 4·count + 8 is the vertex loop's stop address; the extra 8 is there
            // because S1 is already two words ahead when it is tested. For count 3 with S1 = R+24,
            // S2 = R+44.
            r16 = c.S2; c.S2 = unchecked(c.S2 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 2, c.S2, r16);
            r17 = c.S2; var b1 = c.S1;
            c.S2 = unchecked(r17 + b1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 17, c.S2, r17, b1);
            r18 = c.S2; c.S2 = unchecked(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)8), c.S2, r18);
            c.T8 = ps.ReadU32(c.S3 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S3 + 16, c.T8);
            // S7 is the write cursor for the per-vertex words and restarts at the same fixed
            // address for every record. S0 starts with all bits set so the AND in the loop keeps
            // only the flags every vertex has.
            c.S7 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
            c.S0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            // This global word's three low bytes, each multiplied by 16, go to control registers
            // 21, 22 and 23, the color Dpcs blends toward; bytes 32, 64 and 128 give 512, 1024 and
            // 2048.
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            r19 = c.At; c.At = unchecked(c.At - 2072);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)-2072), c.At, r19);
            c.At = ps.ReadU32(c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.At, c.At);
            // A0 is the color output buffer. The same address is rebuilt into S4 in the face phase
            // so faces can index the depth-cued colors.
            c.A0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            r20 = c.A0; c.A0 = unchecked(c.A0 - 25636);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-25636), c.A0, r20);
            r21 = c.A0; c.A0 = unchecked(c.A0 + 10240);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)10240), c.A0, r21);
            r22 = c.At; c.V0 = c.At & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 1, unchecked((ushort)255), c.V0, r22);
            r23 = c.V0; c.V0 = unchecked(c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, r23);
            r24 = c.At; c.At = unchecked(c.At >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, r24);
            r25 = c.At; c.V1 = c.At & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 1, unchecked((ushort)255), c.V1, r25);
            r26 = c.V1; c.V1 = unchecked(c.V1 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, r26);
            r27 = c.At; c.At = unchecked(c.At >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(1, 1, 8, c.At, r27);
            r28 = c.At; c.At = c.At & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 1, unchecked((ushort)255), c.At, r28);
            r29 = c.At; c.At = unchecked(c.At << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 4, c.At, r29);
            Gte.WriteControl(23, c.At);
            Gte.WriteControl(21, c.V0);
            Gte.WriteControl(22, c.V1);
            // A global word goes to data register 8, the blend factor Dpcs applies to every color
            // of this record.
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            r30 = c.V0; c.V0 = unchecked(c.V0 - 2192);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-2192), c.V0, r30);
            c.V0 = ps.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            // T3 starts right after the vertex words (S2 - 8 = S1 + 4·count), where the colors
            // begin. T2 is start + byte length + 4 and is compared with T3 after T3 advances, so
            // the color loop runs length/4 times and exits only on exact equality.
            r31 = c.S2; c.T3 = unchecked(c.S2 - 8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 18, unchecked((short)-8), c.T3, r31);
            r2 = c.T8; c.T2 = c.T8 >> 14;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 24, 14, c.T2, r2);
            r4 = c.T2; var b2 = c.T3;
            c.T2 = unchecked(r4 + b2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 11, c.T2, r4, b2);
            Gte.Write(8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 2, c.V0);
            // The first color is preloaded into register 6 so each pass can run Dpcs on one color
            // while loading the next.
            c.At = ps.ReadU32(c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3, c.At);
            r17 = c.T3; c.T3 = unchecked(c.T3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)4), c.T3, r17);
            Gte.Write(6, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 1, c.At);
            r21 = c.T2; c.T2 = unchecked(c.T2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)4), c.T2, r21);
            // Each pass depth-cues the color in register 6, reads the result from register 22,
            // stores it at A0 and loads the following color into register 6. The last pass reads
            // one word past the block, which goes unused.
            while (true) {
                Interrupts.Poll(c, m);
                Gte.Dpcs(12, false);
                c.At = ps.ReadU32(c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T3, c.At);
                c.A1 = Gte.Read(22);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 22, c.A1);
                r24 = c.T3; c.T3 = unchecked(c.T3 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)4), c.T3, r24);
                ps.WriteU32(c.A0, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
                Gte.Write(6, c.At);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 1, c.At);
                if (c.T2 == c.T3) {
                    break;
                }
                r28 = c.A0; c.A0 = unchecked(c.A0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, r28);
            };
            // A0 steps past the last stored color, but it is reused for vertex decoding right
            // after, so this value is not read.
            r29 = c.A0; c.A0 = unchecked(c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, r29);
            // Vertex words pack three fields: bits 21–31 plus S4 go to register 1, S5 minus bits
            // 10–20 becomes the low half of register 0, and S6 minus bits 0–9 becomes its high
            // half. With fields 5, 100 and 20 and S4 = 1000, S5 = 300, S6 = -50, this gives 1005,
            // 200 and -70.
            c.At = ps.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1, c.At);
            r31 = c.S1; c.S1 = unchecked(c.S1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)4), c.S1, r31);
            c.V0 = unchecked(c.At >> 21);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 21, c.V0, c.At);
            c.V1 = unchecked(c.At >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 1, 10, c.V1, c.At);
            r5 = c.V1; c.V1 = c.V1 & 2047u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)2047), c.V1, r5);
            r6 = c.At; c.A0 = c.At & 1023u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 1, unchecked((ushort)1023), c.A0, r6);
            var b3 = c.S4; r16 = c.V0; 
            c.V0 = unchecked(r16 + b3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, r16, b3);
            var b4 = c.V1; r17 = c.S5; 
            c.V1 = unchecked(r17 - b4);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 21, 3, c.V1, r17, b4);
            var b5 = c.A0; r18 = c.S6; 
            c.A0 = unchecked(r18 - b5);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 22, 4, c.A0, r18, b5);
            r19 = c.A0; c.A0 = unchecked(c.A0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, r19);
            var b6 = c.A0; r20 = c.V1; 
            c.V1 = unchecked(r20 + b6);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, r20, b6);
            Gte.Write(1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
            Gte.Write(0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
            // The second vertex word is preloaded so each pass can decode vertex k+1 while Rtps
            // works on vertex k.
            c.At = ps.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1, c.At);
            r23 = c.S1; c.S1 = unchecked(c.S1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)4), c.S1, r23);
            // Each pass transforms the vertex already in registers 0 and 1, writes the next
            // decoded vertex, reads the transformed screen word from register 14 and classifies
            // it. The vertex decoded on the final pass is never transformed.
            while (true) {
                Interrupts.Poll(c, m);
                Gte.Rtps(12, false);
                r24 = c.At; c.V0 = unchecked(c.At >> 21);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 1, 21, c.V0, r24);
                r26 = c.At; c.V1 = unchecked(c.At >> 10);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 1, 10, c.V1, r26);
                r28 = c.V1; c.V1 = c.V1 & 2047u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)2047), c.V1, r28);
                r29 = c.At; c.A0 = c.At & 1023u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 1, unchecked((ushort)1023), c.A0, r29);
                var b7 = c.S4; r31 = c.V0; 
                c.V0 = unchecked(r31 + b7);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, r31, b7);
                var b8 = c.V1; r2 = c.S5; 
                c.V1 = unchecked(r2 - b8);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 21, 3, c.V1, r2, b8);
                var b9 = c.A0; r4 = c.S6; 
                c.A0 = unchecked(r4 - b9);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 22, 4, c.A0, r4, b9);
                r5 = c.A0; c.A0 = unchecked(c.A0 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, r5);
                var b10 = c.A0; r6 = c.V1; 
                c.V1 = unchecked(r6 + b10);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, r6, b10);
                c.At = ps.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.S1, c.At);
                Gte.Write(1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 2, c.V0);
                // Register 14 is read after register 1 is written but before register 0 is; it
                // still holds the Rtps result from the top of this pass.
                c.V0 = Gte.Read(14);
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(2, 14, c.V0);
                Gte.Write(0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 3, c.V1);
                // A0 builds the stored word for this vertex: the screen word shifted left by 5,
                // which leaves bits 0–4 clear for flags.
                r18 = c.V0; c.A0 = unchecked(c.V0 << 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 5, c.A0, r18);
                var b11 = c.A3; r19 = c.V0; 
                c.A1 = unchecked(r19 - b11);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 7, c.A1, r19, b11);
                // Both arms of each test perform the same next subtraction; only the flag add
                // differs. Bit 0 (add 1) is set when the whole screen word minus A3 is zero or
                // negative as a signed 32-bit value.
                if((int)c.A1 > 0) {
                    var b12 = c.T0; r20 = c.V0; 
                    c.A1 = unchecked(r20 - b12);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 8, c.A1, r20, b12);
                }
                else {
                    var b13 = c.T0; r21 = c.V0; 
                    c.A1 = unchecked(r21 - b13);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 8, c.A1, r21, b13);
                    r22 = c.A0; c.A0 = unchecked(c.A0 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, r22);
                }
                // Bit 1 (add 2) is set when the screen word minus T0 is zero or positive. A1 is
                // then refilled with the screen word shifted left 16, so the next two tests
                // compare its low half in the top bits.
                if((int)c.A1 < 0) {
                    r23 = c.V0; c.A1 = unchecked(c.V0 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 16, c.A1, r23);
                }
                else {
                    r24 = c.V0; c.A1 = unchecked(c.V0 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 16, c.A1, r24);
                    r26 = c.A0; c.A0 = unchecked(c.A0 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)2), c.A0, r26);
                }
                var b14 = c.A2; r27 = c.A1; 
                c.V1 = unchecked(r27 - b14);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 6, c.V1, r27, b14);
                // Bit 2 (add 4) is set when that shifted value minus A2 is zero or negative.
                if((int)c.V1 > 0) {
                    var b15 = c.T1; r28 = c.A1; 
                    c.A1 = unchecked(r28 - b15);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 9, c.A1, r28, b15);
                }
                else {
                    var b16 = c.T1; r29 = c.A1; 
                    c.A1 = unchecked(r29 - b16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 9, c.A1, r29, b16);
                    r30 = c.A0; c.A0 = unchecked(c.A0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, r30);
                }
                // Bit 3 (add 8) is set when the shifted value minus T1 is zero or positive; both
                // arms advance S1 alike. The adds total at most 15 and never carry, so bit 4 stays
                // clear, and a vertex failing only the A3 test stores flags 1.
                if((int)c.A1 < 0) {
                    r31 = c.S1; c.S1 = unchecked(c.S1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)4), c.S1, r31);
                }
                else {
                    r2 = c.S1; c.S1 = unchecked(c.S1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)4), c.S1, r2);
                    r4 = c.A0; c.A0 = unchecked(c.A0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)8), c.A0, r4);
                }
                // S0 keeps only the bits present in every stored word so far.
                var b17 = c.A0; r5 = c.S0; 
                c.S0 = r5 & b17;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 4, c.S0, r5, b17);
                ps.WriteU32(c.S7, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7, c.A0);
                // S1 advances once per pass starting two words past the first vertex, so this exit
                // fires after exactly count passes; for count 3 the words go to base, base+4 and
                // base+8.
                if (c.S1 == c.S2) {
                    break;
                }
                r16 = c.S7; c.S7 = unchecked(c.S7 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, unchecked((short)4), c.S7, r16);
            };
            r20 = c.S7; c.S7 = unchecked(c.S7 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, unchecked((short)4), c.S7, r20);
            // A nonzero flag result sends the outer loop to the next list entry. Zero falls
            // through to the face phase with this record's registers still set.
            r21 = c.S0; c.S0 = unchecked(c.S0 & 15u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, unchecked((ushort)15), c.S0, r21);
        } while(c.S0 != 0u);
        // Face phase: S7 again points at the start of the stored vertex words, which the faces
        // index by byte offset.
        c.S7 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        // S5 = color start + color byte length, the address of the first face word.
        r22 = c.S2; c.S4 = unchecked(c.S2 - 8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 18, unchecked((short)-8), c.S4, r22);
        r24 = c.T8; c.S5 = unchecked(c.T8 >> 14);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 24, 14, c.S5, r24);
        var b18 = c.S4; r26 = c.S5; 
        c.S5 = unchecked(r26 + b18);
        if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 20, c.S5, r26, b18);
        // S4 returns to the color output buffer so the face color offsets can be added to it.
        c.S4 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
        r27 = c.S4; c.S4 = unchecked(c.S4 - 25636);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)-25636), c.S4, r27);
        r28 = c.S4; c.S4 = unchecked(c.S4 + 10240);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)10240), c.S4, r28);
        // S6 ends the face list: the face count from T8 bits 0–12 times 8 bytes, added to S5. With
        // 5 faces the list spans 40 bytes.
        r29 = c.T8; c.S6 = unchecked(c.T8 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 24, 3, c.S6, r29);
        r30 = c.S6; c.S6 = c.S6 & 65528u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(22, 22, unchecked((ushort)65528), c.S6, r30);
        var b19 = c.S5; r31 = c.S6; 
        c.S6 = unchecked(r31 + b19);
        if (Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 21, c.S6, r31, b19);
        // S3, S2 and S1 are set to fixed values once and are not changed by this loop's own code.
        c.S3 = 2248146944u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        c.S2 = 2214592512u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        c.S1 = 268435456u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        r2 = c.A0; c.A0 = unchecked(c.A0 + 16448);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16448), c.A0, r2);
        // RA still holds the position in the pointer list. It is saved to a global word because
        // every drawn face sets RA to a fixed value before calling func_8004D818.
        ps.WriteU32(c.A0 + 84u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.A0 + 84, c.RA);
        while (true) {
            Interrupts.Poll(c, m);
            // Reaching S6 ends the faces: the word at S6 is loaded into T4 and func_8004DCC8 takes
            // over. With zero faces this happens on the first pass.
            if (c.S5 == c.S6) {
                c.T4 = ps.ReadU32(c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S5, c.T4);
                func_8004DCC8(c, m);
                return;
            }
            // Each face is two words. The first holds three byte offsets into the stored vertex
            // words: bits 20–31, bits 12–19 (shifted down by 10 and masked to a multiple of 4) and
            // bits 2–9.
            c.T4 = ps.ReadU32(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S5, c.T4);
            r6 = c.S5; c.S5 = unchecked(c.S5 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)8), c.S5, r6);
            r16 = c.T4; c.T6 = c.T4 >> 20;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 12, 20, c.T6, r16);
            r17 = c.T4; c.T7 = unchecked(c.T4 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 12, 10, c.T7, r17);
            r18 = c.T7; c.T7 = c.T7 & 1020u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, unchecked((ushort)1020), c.T7, r18);
            r19 = c.T4; c.S0 = c.T4 & 1020u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 12, unchecked((ushort)1020), c.S0, r19);
            var b20 = c.S7; r20 = c.T6; 
            c.T6 = unchecked(r20 + b20);
            if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 23, c.T6, r20, b20);
            var b21 = c.S7; r21 = c.T7; 
            c.T7 = unchecked(r21 + b21);
            if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 23, c.T7, r21, b21);
            var b22 = c.S7; r22 = c.S0; 
            c.S0 = unchecked(r22 + b22);
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 23, c.S0, r22, b22);
            c.At = ps.ReadU32(c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(1, c.T6, c.At);
            c.V0 = ps.ReadU32(c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T7, c.V0);
            c.V1 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            // The second face word holds three offsets, laid out the same way, into the color
            // output buffer.
            c.T5 = ps.ReadU32(c.S5 - 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S5 - 4, c.T5);
            // ANDing the three stored words and masking with 31 leaves a flag only if all three
            // vertices have it; any such flag skips the face, and the T6 value computed in that
            // branch goes unused.
            r24 = c.At; var b24 = c.V0;
            c.A0 = r24 & b24;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 1, 2, c.A0, r24, b24);
            r26 = c.A0; var b25 = c.V1;
            c.A0 = r26 & b25;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, r26, b25);
            r27 = c.A0; c.A0 = c.A0 & 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)31), c.A0, r27);
            if((int)c.A0 > 0) {
                r28 = c.T5; c.T6 = c.T5 >> 20;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 13, 20, c.T6, r28);
            }
            else {
                // Visible face: its three depth-cued colors are loaded into T6, T7 and S0.
                r29 = c.T5; c.T6 = c.T5 >> 20;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 13, 20, c.T6, r29);
                var b26 = c.S4; r30 = c.T6; 
                c.T6 = unchecked(r30 + b26);
                if (Pgxp.CpuTracking) PgxpCpu.Add(14, 14, 20, c.T6, r30, b26);
                c.T6 = ps.ReadU32(c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T6, c.T6);
                r31 = c.T5; c.T7 = unchecked(c.T5 >> 10);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(15, 13, 10, c.T7, r31);
                r2 = c.T7; c.T7 = c.T7 & 1020u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(15, 15, unchecked((ushort)1020), c.T7, r2);
                var b27 = c.S4; r4 = c.T7; 
                c.T7 = unchecked(r4 + b27);
                if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 20, c.T7, r4, b27);
                c.T7 = ps.ReadU32(c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T7, c.T7);
                r5 = c.T5; c.S0 = c.T5 & 1020u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 13, unchecked((ushort)1020), c.S0, r5);
                var b28 = c.S4; r2 = c.S0; 
                c.S0 = unchecked(r2 + b28);
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 20, c.S0, r2, b28);
                c.S0 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0, c.S0);
                // An arithmetic shift right by 5 drops the flag bits from each stored vertex word.
                // This gives back the screen word sign-extended from its bit 26.
                r2 = c.At; c.At = (uint)((int)c.At >> (int)5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(1, 1, 5, c.At, r2);
                r2 = c.V0; c.V0 = (uint)((int)c.V0 >> (int)5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, r2);
                r2 = c.V1; c.V1 = (uint)((int)c.V1 >> (int)5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, r2);
                // T2 and RA are set to fixed values right before func_8004D818; after the call
                // returns, the loop moves on to the next face.
                c.T2 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                r2 = c.T2; c.T2 = unchecked(c.T2 + 16648);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)16648), c.T2, r2);
                c.RA = 2147801104u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8004D818(c, m);
            }
        };
    }
}
