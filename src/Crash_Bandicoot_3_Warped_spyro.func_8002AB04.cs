/*
 * Copies six values from a 24-byte entry chosen by a word n into fixed globals. Then, for each
 * item in a counted list, it splits a per-item quotient of n into a whole index and a weight in
 * 64ths. It uses them to blend two adjacent packed 10-bit triples into three words of an 88-byte
 * record. A header pointer stored at 0x800FF690 supplies n at +0, the item count at +12, the entry
 * table base at +16 and a per-item pointer array from +20; a second pointer at 0x800FF840 gives
 * the record array. A selector byte reached through the pointer list at 0x80102624 picks the
 * divisor (16 → 8, 21 → 6, 32 → 4, any other → 2). Every register and memory step is mirrored to
 * PgxpCpu only when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_spyro {
        /// <summary>
        /// NoInlining keeps this as a separate call in the host, so it shows up as its own frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002AB04(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless the runtime passes a PSMemory; every
            // read and write below goes through this typed view.
            var mem = (PSMemory)(object)m;
            // 0x80100000 is the shared upper half for the globals; the header pointer sits at
            // 0x80100000 - 0x970 = 0x800FF690.
            c.A0 = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);                   // lui         a0, 0x8010
            // From here on A0 holds the header pointer P; it stays valid through the header-copy
            // section and is only overwritten inside the selector case 21.
            c.A0 = mem.ReadU32(c.A0 - 2416U);                             // lw          a0, -0x970(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2416U, c.A0);
            // n is the word at P+0. The same word is re-read before each of the six copies and
            // again in the per-item cases, rather than kept in a register.
            c.V1 = mem.ReadU32(c.A0);                                     // lw          v1, 0x0(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            {
                // Arithmetic shift, so the index is floor(n/2): n = 7 gives 3, n = -1 gives -1.
                var t = c.V1; c.V1 = (uint)((int)t >> 1);                 // sra         v1, v1, 1
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t); }
            {
                // Doubling the index here and adding it back in the next step gives index*3.
                var t = c.V1; c.V0 = t << 1;                              // sll         v0, v1,  1
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t); }
            {
                // index*2 + index = index*3; with index 3 this is 9.
                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2;             // add         v0, v0, v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            // P+16 holds the base address of the entry table.
            c.V1 = mem.ReadU32(c.A0 + 16U);                               // lw          v1, 0x10(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16U, c.V1);
            {
                // index*3*8 = index*24, the entry stride; index 3 lands 72 bytes into the table.
                var t = c.V0; c.V0 = t << 3;                              // sll         v0, v0,  3
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t); }
            {
                // V0 is now the address of the entry selected by n.
                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2;             // add         v0, v0, v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            // First word of the entry (offset 0).
            c.V0 = mem.ReadU32(c.V0);                                     // lw          v0, 0x0(v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);                   // lui         at, 0x8010
            // Stored at 0x80103060. The same address arithmetic then repeats for each following
            // field.
            mem.WriteU32(c.At + 12384U, c.V0);                            // sw          v0, 0x3060(at)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12384U, c.V0);
            // The header word and table base are read again here and for each later field, so each
            // copy uses whatever P+0 and P+16 hold at that moment.
            c.V1 = mem.ReadU32(c.A0);                                     // lw          v1, 0x0(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            {
                var t = c.V1; c.V1 = (uint)((int)t >> 1);                 // sra         v1, v1, 1
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t); }
            {
                var t = c.V1; c.V0 = t << 1;                              // sll         v0, v1,  1
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t); }
            {
                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2;             // add         v0, v0, v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            c.V1 = mem.ReadU32(c.A0 + 16U);                               // lw          v1, 0x10(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16U, c.V1);
            {
                var t = c.V0; c.V0 = t << 3;                              // sll         v0, v0,  3
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t); }
            {
                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2;             // add         v0, v0, v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            // Second word of the entry (offset 4).
            c.V0 = mem.ReadU32(c.V0 + 4U);                                // lw          v0, 0x4(v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4U, c.V0);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);                   // lui         at, 0x8010
            // Stored at 0x80103064, directly after the first copy.
            mem.WriteU32(c.At + 12388U, c.V0);                            // sw          v0, 0x3064(at)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12388U, c.V0);
            c.V1 = mem.ReadU32(c.A0);                                     // lw          v1, 0x0(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            {
                var t = c.V1; c.V1 = (uint)((int)t >> 1);                 // sra         v1, v1, 1
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t); }
            {
                var t = c.V1; c.V0 = t << 1;                              // sll         v0, v1,  1
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t); }
            {
                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2;             // add         v0, v0, v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            c.V1 = mem.ReadU32(c.A0 + 16U);                               // lw          v1, 0x10(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16U, c.V1);
            {
                var t = c.V0; c.V0 = t << 3;                              // sll         v0, v0,  3
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t); }
            {
                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2;             // add         v0, v0, v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            // Third word of the entry (offset 8).
            c.V0 = mem.ReadU32(c.V0 + 8U);                                // lw          v0, 0x8(v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8U, c.V0);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);                   // lui         at, 0x8010
            // Stored at 0x80103068.
            mem.WriteU32(c.At + 12392U, c.V0);                            // sw          v0, 0x3068(at)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12392U, c.V0);
            c.V1 = mem.ReadU32(c.A0);                                     // lw          v1, 0x0(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            {
                var t = c.V1; c.V1 = (uint)((int)t >> 1);                 // sra         v1, v1, 1
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t); }
            {
                var t = c.V1; c.V0 = t << 1;                              // sll         v0, v1,  1
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t); }
            {
                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2;             // add         v0, v0, v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            c.V1 = mem.ReadU32(c.A0 + 16U);                               // lw          v1, 0x10(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16U, c.V1);
            {
                var t = c.V0; c.V0 = t << 3;                              // sll         v0, v0,  3
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t); }
            {
                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2;             // add         v0, v0, v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            // Fourth word of the entry (offset 12). It is read as a full word, but only its low
            // half is kept.
            c.V0 = mem.ReadU32(c.V0 + 12U);                               // lw          v0, 0xc(v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12U, c.V0);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);                   // lui         at, 0x8010
            // Only the low 16 bits reach 0x80103084; the upper half of the source word is dropped
            // by the halfword store.
            mem.WriteU16(c.At + 12420U, (ushort)c.V0);                    // sh          v0, 0x3084(at)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12420U, c.V0);
            c.V1 = mem.ReadU32(c.A0);                                     // lw          v1, 0x0(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            {
                var t = c.V1; c.V1 = (uint)((int)t >> 1);                 // sra         v1, v1, 1
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t); }
            {
                var t = c.V1; c.V0 = t << 1;                              // sll         v0, v1,  1
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t); }
            {
                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2;             // add         v0, v0, v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            c.V1 = mem.ReadU32(c.A0 + 16U);                               // lw          v1, 0x10(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16U, c.V1);
            {
                var t = c.V0; c.V0 = t << 3;                              // sll         v0, v0,  3
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t); }
            {
                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2;             // add         v0, v0, v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            // Fifth word of the entry (offset 16).
            c.V0 = mem.ReadU32(c.V0 + 16U);                               // lw          v0, 0x10(v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16U, c.V0);
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);                   // lui         at, 0x8010
            // Low 16 bits go to 0x80103086, next to the previous halfword.
            mem.WriteU16(c.At + 12422U, (ushort)c.V0);                    // sh          v0, 0x3086(at)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12422U, c.V0);
            c.V1 = mem.ReadU32(c.A0);                                     // lw          v1, 0x0(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            {
                var t = c.V1; c.V1 = (uint)((int)t >> 1);                 // sra         v1, v1, 1
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t); }
            {
                var t = c.V1; c.V0 = t << 1;                              // sll         v0, v1,  1
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t); }
            {
                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2;             // add         v0, v0, v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            c.V1 = mem.ReadU32(c.A0 + 16U);                               // lw          v1, 0x10(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16U, c.V1);
            {
                var t = c.V0; c.V0 = t << 3;                              // sll         v0, v0,  3
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t); }
            {
                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2;             // add         v0, v0, v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            // Sixth word of the entry (offset 20), the last field of the 24-byte entry.
            c.V0 = mem.ReadU32(c.V0 + 20U);                               // lw          v0, 0x14(v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20U, c.V0);
            {
                // Opens a 40-byte frame before the count test, so the release at the end balances
                // it on both paths. Only SP+0 to SP+27 are used, as scratch for the six extracted
                // fields.
                var t = c.SP; c.SP = t - 40U;                             // addiu       sp, sp, -0x28
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, t); }
            c.At = 2147942400U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);                   // lui         at, 0x8010
            // Low 16 bits of the last field go to 0x80103088; this ends the header copy.
            mem.WriteU16(c.At + 12424U, (ushort)c.V0);                    // sh          v0, 0x3088(at)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 12424U, c.V0);
            // Item count from P+12, compared as a signed value.
            c.V0 = mem.ReadU32(c.A0 + 12U);                               // lw          v0, 0xc(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12U, c.V0);
            // A count of zero or less skips the whole loop; the only register effect on that path
            // is T4 = 0.
            if ((int)c.V0 <= 0) {                                         // blez        v0
                c.T4 = 0U;                                                // addiu       t4, zero, 0x0
                if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
            } else {
                // T4 counts processed items and is compared with the count after each item.
                c.T4 = 0U;                                                // addiu       t4, zero, 0x0
                if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
                // T6 = 0x88888889 is the multiplier used below for signed division by 60. It stays
                // loaded for the whole loop.
                c.T6 = 2290614272U;                                       // lui         t6, 0x8888
                if (Pgxp.CpuTracking) PgxpCpu.Lui(14, c.T6);
                {
                    var t = c.T6; c.T6 = t | 34953;                       // ori         t6, t6, 0x8889
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(14, 14, 34953, c.T6, t); }
                // T7 = 0x3FF00000 masks bits 20 to 29 of a packed word.
                c.T7 = 1072693248U;                                       // lui         t7, 0x3ff0
                if (Pgxp.CpuTracking) PgxpCpu.Lui(15, c.T7);
                // T5 is completed to 0x000FFC00 on the next step, masking bits 10 to 19.
                c.T5 = 983040U;                                           // lui         t5, 0xf
                if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
                {
                    var t = c.T5; c.T5 = t | 64512;                       // ori         t5, t5, 0xfc00
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(13, 13, 64512, c.T5, t); }
                // T3 is a byte offset stepping by 4, indexing both the pointer list at 0x80102624
                // and the array at P+20.
                c.T3 = 0U;                                                // addiu       t3, zero, 0x0
                if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
                // T1 is a byte offset into the 88-byte record array, advanced by 0x58 per item.
                c.T1 = 0U;                                                // move        t1, zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
                // Runs at least once, since count > 0 here. The exit test comes at the bottom,
                // after the item has been written.
                while (true) {
                    // Calls the Interrupts Poll hook at the top of each iteration, before any of
                    // that iteration's loads.
                    Poll(c, m);

                    c.At = 2147942400U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);           // lui         at, 0x8010
                    {
                        // AT = 0x80100000 + T3, so the load below reads element T3/4 of a word
                        // array at 0x80102624.
                        var t1 = c.At; var t2 = c.T3; c.At = t1 + t2;     // addu        at, at, t3
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 11, c.At, t1, t2); }
                    c.V0 = mem.ReadU32(c.At + 9764U);                     // lw          v0, 0x2624(at)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 9764U, c.V0);
                    // Follows the element to a second pointer at +0x38.
                    c.V0 = mem.ReadU32(c.V0 + 56U);                       // lw          v0, 0x38(v0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 56U, c.V0);
                    // The selector byte at +0xC of that object; it picks how n is split into an
                    // index (A2) and a weight (T0).
                    c.V1 = mem.ReadU8(c.V0 + 12U);                        // lbu         v1, 0xc(v0)
                    // A byte load has no tracked value, so Pgxp tracking for V1 is dropped instead
                    // of recorded.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 16U;                                           // addiu       v0, zero, 0x10
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Selector 16 goes to the last else branch: index n/8, weight in steps of 8.
                    if (c.V1 != c.V0) {                                   // bne         v1, v0
                        c.V0 = 21U;                                       // addiu       v0, zero, 0x15
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Selector 21 takes the divide-by-6 path in the else branch below.
                        if (c.V1 != c.V0) {                               // bne         v1, v0
                            c.V0 = 32U;                                   // addiu       v0, zero, 0x20
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Selector 32 splits n into a quarter index and a weight in steps of
                            // 16.
                            if (c.V1 == c.V0) {                           // beq         v1, v0
                                c.V0 = 2147942400U;                       // lui         v0, 0x8010
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU32(c.V0 - 2416U);         // lw          v0, -0x970(v0)
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2416U, c.V0);
                                c.V0 = mem.ReadU32(c.V0);                 // lw          v0, 0x0(v0)
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                                {
                                    // Index = n >> 2 (floor of n/4).
                                    var t = c.V0; c.A2 = (uint)((int)t >> 2); // sra         a2, v0,  2
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 2, c.A2, t); }
                                {
                                    // Keeps the remainder n & 3, 0 to 3.
                                    var t = c.V0; c.V0 = t & 3U;          // andi        v0, v0,  3
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, t); }
                                {
                                    // Weight = remainder*16, so 0, 16, 32 or 48; n = 9 gives index
                                    // 2, weight 16.
                                    var t = c.V0; c.T0 = t << 4;          // sll         t0, v0,  4
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 2, 4, c.T0, t); }
                            } else {
                                // Any selector other than 16, 21 or 32 lands here and splits n in
                                // halves.
                                c.V0 = 2147942400U;                       // lui         v0, 0x8010
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU32(c.V0 - 2416U);         // lw          v0, -0x970(v0)
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2416U, c.V0);
                                c.V0 = mem.ReadU32(c.V0);                 // lw          v0, 0x0(v0)
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                                {
                                    // Index = n >> 1 (floor of n/2).
                                    var t = c.V0; c.A2 = (uint)((int)t >> 1); // sra         a2, v0,  1
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 1, c.A2, t); }
                                {
                                    // Remainder n & 1.
                                    var t = c.V0; c.V0 = t & 1U;          // andi        v0, v0,  1
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t); }
                                {
                                    // Weight 0 or 32; n = 5 gives index 2, weight 32.
                                    var t = c.V0; c.T0 = t << 5;          // sll         t0, v0,  5
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 2, 5, c.T0, t); }
                            }
                        } else {
                            c.V0 = 32U;                                   // addiu       v0, zero, 0x20
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 2147942400U;                           // lui         v0, 0x8010
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU32(c.V0 - 2416U);             // lw          v0, -0x970(v0)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2416U, c.V0);
                            // A0 becomes 0x2AAAAAAB on the next step, the multiplier for signed
                            // division by 6. The header pointer in A0 is no longer needed; later
                            // code re-reads it from memory.
                            c.A0 = 715784192U;                            // lui         a0, 0x2aaa
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            // n is read again through the header pointer.
                            c.V1 = mem.ReadU32(c.V0);                     // lw          v1, 0x0(v0)
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                            {
                                var t = c.A0; c.A0 = c.A0 | (ushort)43691; // ori         a0, a0, 0xaaab
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 43691, c.A0, t); }
                            {
                                var t1 = c.V1; var t2 = c.A0; 
                                // Signed 64-bit product; only the high word is used. For n = 20 it
                                // gives HI = 3.
                                var res = (long)(int)t1 * (long)(int)t2; // mult        v1, a0
                                c.LO = (uint)res;
                                c.HI = (uint)(res >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, t1, t2, true); }
                            {
                                // -1 for negative n and 0 otherwise; subtracting it turns the
                                // floor from HI into truncation toward zero.
                                var t = c.V1; c.V0 = (uint)((int)t >> 31); // sra         v0, v1, 31
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 31, c.V0, t); }
                            c.T8 = c.HI;                                  // mfhi        t8
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(24, c.T8, c.HI);
                            {
                                // Index = trunc(n/6): n = 20 gives 3, and n = -7 gives -1.
                                var t1 = c.T8; var t2 = c.V0; c.A2 = t1 - t2; // subu        a2, t8, v0
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 24, 2, c.A2, t1, t2); }
                            {
                                // The shift and add of the next two steps build index*3, then
                                // index*6.
                                var t = c.A2; c.V0 = t << 1;              // sll         v0, a2,  1
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, t); }
                            {
                                var t1 = c.V0; var t2 = c.A2; c.V0 = t1 + t2; // addu        v0, v0, a2
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, t1, t2); }
                            {
                                // V0 = 6*index.
                                var t = c.V0; c.V0 = t << 1;              // sll         v0, v0,  1
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t); }
                            {
                                // Remainder n - 6*index: 20 - 18 = 2. For negative n it can be
                                // negative, since the quotient truncates.
                                var t1 = c.V1; var t2 = c.V0; c.V1 = t1 - t2; // subu        v1, v1, v0
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t1, t2); }
                            {
                                // Remainder*4 + remainder = remainder*5.
                                var t = c.V1; c.V0 = t << 2;              // sll         v0, v1,  2
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t); }
                            {
                                var t1 = c.V0; var t2 = c.V1; c.V0 = t1 + t2; // addu        v0, v0, v1
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
                            {
                                // Weight = remainder*10, 0 to 50 for non-negative n; n = 20 gives
                                // 20.
                                var t = c.V0; c.T0 = t << 1;              // sll         t0, v0,  1
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 2, 1, c.T0, t); }
                        }
                    } else {
                        // Selector 16 splits n into an eighth index.
                        c.V0 = 21U;                                       // addiu       v0, zero, 0x15
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 2147942400U;                               // lui         v0, 0x8010
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32(c.V0 - 2416U);                 // lw          v0, -0x970(v0)
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2416U, c.V0);
                        c.V0 = mem.ReadU32(c.V0);                         // lw          v0, 0x0(v0)
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        {
                            // Index = n >> 3 (floor of n/8).
                            var t = c.V0; c.A2 = (uint)((int)t >> 3);     // sra         a2, v0,  3
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 3, c.A2, t); }
                        {
                            // Remainder n & 7, 0 to 7.
                            var t = c.V0; c.V0 = t & 7U;                  // andi        v0, v0,  7
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, t); }
                        {
                            // Weight = remainder*8, 0 to 56; n = 19 gives index 2, weight 24.
                            var t = c.V0; c.T0 = t << 3;                  // sll         t0, v0,  3
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 2, 3, c.T0, t); }
                    }
                    {
                        var t1 = c.A2; var t2 = c.T6; 
                        // Common tail for all four cases. The HI of index*0x88888889, plus the
                        // index, shifted right 5 and corrected by the sign, is trunc(index/60).
                        // For index 125: HI = -59, plus 125 is 66, shifted right 5 is 2.
                        var res = (long)(int)t1 * (long)(int)t2; // mult        a2, t6
                        c.LO = (uint)res;
                        c.HI = (uint)(res >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 14, c.HI, c.LO, t1, t2, true); }
                    {
                        // Sign mask of the index, subtracted below for truncation toward zero.
                        var t = c.A2; c.V0 = (uint)((int)t >> 31);        // sra         v0, a2, 31
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 31, c.V0, t); }
                    c.A0 = 2147942400U;                                   // lui         a0, 0x8010
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // Record array base from 0x80100000 - 0x7C0. It is reloaded before every store
                    // instead of being kept.
                    c.A0 = mem.ReadU32(c.A0 - 1984U);                     // lw          a0, -0x7c0(a0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1984U, c.A0);
                    {
                        // A1 = index + 1, the second of the two adjacent entries that get blended.
                        var t = c.A2; c.A1 = t + 1U;                      // addiu       a1, a2,  1
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 6, 1, c.A1, t); }
                    {
                        // A0 = record base + T1, the current 88-byte record.
                        var t1 = c.T1; var t2 = c.A0; c.A0 = t1 + t2;     // addu        a0, t1, a0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 9, 4, c.A0, t1, t2); }
                    // HI is copied before the mult of index+1 overwrites it.
                    c.T8 = c.HI;                                          // mfhi        t8
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(24, c.T8, c.HI);
                    {
                        // Adds the dividend back into the high product, as the 0x88888889
                        // multiplier needs.
                        var t1 = c.T8; var t2 = c.A2; c.V1 = t1 + t2;     // addu        v1, t8, a2
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 24, 6, c.V1, t1, t2); }
                    {
                        // Shift by 5 completes the divide by 60.
                        var t = c.V1; c.V1 = (uint)((int)t >> 5);         // sra         v1, v1,  5
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, t); }
                    {
                        // V1 = trunc(index/60); 125 gives 2.
                        var t1 = c.V1; var t2 = c.V0; c.V1 = t1 - t2;     // subu        v1, v1, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t1, t2); }
                    {
                        var t1 = c.A1; var t2 = c.T6; 
                        // Starts the same divide by 60 for index+1 while the first result is still
                        // being used.
                        var res = (long)(int)t1 * (long)(int)t2; // mult        a1, t6
                        c.LO = (uint)res;
                        c.HI = (uint)(res >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 14, c.HI, c.LO, t1, t2, true); }
                    {
                        // V1*16 - V1 = V1*15; the shift by 2 after it makes 60*quotient.
                        var t = c.V1; c.V0 = t << 4;                      // sll         v0, v1,  4
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t); }
                    {
                        var t1 = c.V0; var t2 = c.V1; c.V0 = t1 - t2;     // subu        v0, v0, v1
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t1, t2); }
                    {
                        // V0 = 60*quotient; for 125 that is 120.
                        var t = c.V0; c.V0 = t << 2;                      // sll         v0, v0,  2
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t); }
                    // Record byte +0x3C gets index/60. Only the low 8 bits are kept, so quotients
                    // above 255 wrap.
                    mem.WriteU8(c.A0 + 60U, unchecked((byte)c.V1));       // sb          v1, 0x3c(a0)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 60U, c.V1);
                    c.A0 = 2147942400U;                                   // lui         a0, 0x8010
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = mem.ReadU32(c.A0 - 1984U);                     // lw          a0, -0x7c0(a0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1984U, c.A0);
                    {
                        // Remainder index - 60*quotient: 125 - 120 = 5. It is negative for a
                        // negative index.
                        var t1 = c.A2; var t2 = c.V0; c.V0 = t1 - t2;     // subu        v0, a2, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 2, c.V0, t1, t2); }
                    {
                        var t1 = c.T1; var t2 = c.A0; c.A0 = t1 + t2;     // addu        a0, t1, a0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 9, 4, c.A0, t1, t2); }
                    // Record byte +0x3E gets index mod 60.
                    mem.WriteU8(c.A0 + 62U, unchecked((byte)c.V0));       // sb          v0, 0x3e(a0)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 62U, c.V0);
                    c.A0 = 2147942400U;                                   // lui         a0, 0x8010
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = mem.ReadU32(c.A0 - 1984U);                     // lw          a0, -0x7c0(a0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1984U, c.A0);
                    {
                        // Sign of index+1, for truncation toward zero as above.
                        var t = c.A1; c.V0 = (uint)((int)t >> 31);        // sra         v0, a1, 31
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 31, c.V0, t); }
                    {
                        var t1 = c.T1; var t2 = c.A0; c.A0 = t1 + t2;     // addu        a0, t1, a0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 9, 4, c.A0, t1, t2); }
                    c.T8 = c.HI;                                          // mfhi        t8
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(24, c.T8, c.HI);
                    {
                        // HI + (index+1), then shifted and sign-corrected: for 126 this is 2.
                        var t1 = c.T8; var t2 = c.A1; c.V1 = t1 + t2;     // addu        v1, t8, a1
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 24, 5, c.V1, t1, t2); }
                    {
                        var t = c.V1; c.V1 = (uint)((int)t >> 5);         // sra         v1, v1,  5
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, t); }
                    {
                        var t1 = c.V1; var t2 = c.V0; c.V1 = t1 - t2;     // subu        v1, v1, v0
                        // V1 = trunc((index+1)/60).
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t1, t2); }
                    {
                        // Rebuilds 60*quotient as 16q - q, then times 4.
                        var t = c.V1; c.V0 = t << 4;                      // sll         v0, v1,  4
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t); }
                    {
                        var t1 = c.V0; var t2 = c.V1; c.V0 = t1 - t2;     // subu        v0, v0, v1
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t1, t2); }
                    {
                        var t = c.V0; c.V0 = t << 2;                      // sll         v0, v0,  2
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t); }
                    // Record byte +0x3D gets (index+1)/60, between the two bytes of the current
                    // index.
                    mem.WriteU8(c.A0 + 61U, unchecked((byte)c.V1));       // sb          v1, 0x3d(a0)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 61U, c.V1);
                    c.A0 = 2147942400U;                                   // lui         a0, 0x8010
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = mem.ReadU32(c.A0 - 1984U);                     // lw          a0, -0x7c0(a0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 1984U, c.A0);
                    {
                        // A1 = (index+1) mod 60: 126 gives 6. A1 stops being index+1 here.
                        var t1 = c.A1; var t2 = c.V0; c.A1 = t1 - t2;     // subu        a1, a1, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, t1, t2); }
                    {
                        var t1 = c.T1; var t2 = c.A0; c.A0 = t1 + t2;     // addu        a0, t1, a0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 9, 4, c.A0, t1, t2); }
                    // Record byte +0x3F gets (index+1) mod 60.
                    mem.WriteU8(c.A0 + 63U, unchecked((byte)c.A1));       // sb          a1, 0x3f(a0)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 63U, c.A1);
                    c.V0 = 2147942400U;                                   // lui         v0, 0x8010
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 1984U);                     // lw          v0, -0x7c0(v0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 1984U, c.V0);
                    {
                        var t1 = c.T1; var t2 = c.V0; c.V0 = t1 + t2;     // addu        v0, t1, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 2, c.V0, t1, t2); }
                    // Record byte +0x40 gets the weight in 64ths (0 to 56 for non-negative n).
                    mem.WriteU8(c.V0 + 64U, unchecked((byte)c.T0));       // sb          t0, 0x40(v0)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 64U, c.T0);
                    c.A3 = 2147942400U;                                   // lui         a3, 0x8010
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    // A3 keeps the header pointer until the loop test, which reads the count
                    // through it.
                    c.A3 = mem.ReadU32(c.A3 - 2416U);                     // lw          a3, -0x970(a3)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 - 2416U, c.A3);
                    {
                        // A1 = P + T3, so P+20+T3 is this item's pointer to its packed-word array.
                        var t1 = c.T3; var t2 = c.A3; c.A1 = t1 + t2;     // addu        a1, t3, a3
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 11, 7, c.A1, t1, t2); }
                    c.V0 = mem.ReadU32(c.A1 + 20U);                       // lw          v0, 0x14(a1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 20U, c.V0);
                    {
                        // A0 = index*4. The array words at index and index+1 are the two ends of
                        // the blend.
                        var t = c.A2; c.A0 = t << 2;                      // sll         a0, a2,  2
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 2, c.A0, t); }
                    {
                        var t1 = c.A0; var t2 = c.V0; c.V0 = t1 + t2;     // addu        v0, a0, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t1, t2); }
                    // First packed word, holding three 10-bit fields in bits 20-29, 10-19 and 0-9.
                    c.V1 = mem.ReadU32(c.V0);                             // lw          v1, 0x0(v0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                    {
                        // Bits 20 to 29 are kept. Bit 31 is cleared by the mask, so the signed
                        // shift below adds no sign bits.
                        var t1 = c.V1; var t2 = c.T7; c.V1 = t1 & t2;     // and         v1, v1, t7
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 15, c.V1, t1, t2); }
                    {
                        // Shifting right 12 moves the field to bits 8 to 17, so the value is
                        // field*256.
                        var t = c.V1; c.V1 = (uint)((int)t >> 12);        // sra         v1, v1, 12
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, t); }
                    // SP+0, SP+4 and SP+8 hold the three fields of the first word; SP+16, SP+20
                    // and SP+24 hold those of the second.
                    mem.WriteU32(c.SP, c.V1);                             // sw          v1, 0x0(sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP, c.V1);
                    c.V0 = mem.ReadU32(c.A1 + 20U);                       // lw          v0, 0x14(a1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 20U, c.V0);
                    {
                        var t1 = c.A0; var t2 = c.V0; c.V0 = t1 + t2;     // addu        v0, a0, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t1, t2); }
                    c.V0 = mem.ReadU32(c.V0);                             // lw          v0, 0x0(v0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    // A2 is reused as 64; the index is no longer needed because A0 already holds
                    // index*4.
                    c.A2 = 64U;                                           // addiu       a2, zero, 0x40
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    {
                        // Bits 10 to 19 are kept.
                        var t1 = c.V0; var t2 = c.T5; c.V0 = t1 & t2;     // and         v0, v0, t5
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 13, c.V0, t1, t2); }
                    {
                        // Shifting right 2 moves the field to bits 8 to 17, again field*256.
                        var t = c.V0; c.V0 = (uint)((int)t >> 2);         // sra         v0, v0,  2
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, t); }
                    mem.WriteU32(c.SP + 4U, c.V0);                        // sw          v0, 0x4(sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 4U, c.V0);
                    c.V0 = mem.ReadU32(c.A1 + 20U);                       // lw          v0, 0x14(a1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 20U, c.V0);
                    {
                        // A2 = 64 - weight. The two weights always sum to 64, so a weight of 0
                        // reproduces the first word exactly.
                        var t1 = c.A2; var t2 = c.T0; c.A2 = t1 - t2;     // subu        a2, a2, t0
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 8, c.A2, t1, t2); }
                    {
                        var t1 = c.A0; var t2 = c.V0; c.V0 = t1 + t2;     // addu        v0, a0, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t1, t2); }
                    c.V0 = mem.ReadU32(c.V0);                             // lw          v0, 0x0(v0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    {
                        var t1 = c.V1; var t2 = c.A2; 
                        // First field of the first word times (64 - weight); LO stays pending
                        // until it is copied to T2.
                        var res = (long)(int)t1 * (long)(int)t2; // mult        v1, a2
                        c.LO = (uint)res;
                        c.HI = (uint)(res >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 6, c.HI, c.LO, t1, t2, true); }
                    {
                        // Low field, bits 0 to 9.
                        var t = c.V0; c.V0 = t & 1023U;                   // andi        v0, v0, 0x3ff
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1023, c.V0, t); }
                    {
                        // Shifted left 8 to the same field*256 scale as the other two fields.
                        var t = c.V0; c.V0 = t << 8;                      // sll         v0, v0,  8
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t); }
                    mem.WriteU32(c.SP + 8U, c.V0);                        // sw          v0, 0x8(sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 8U, c.V0);
                    c.V0 = mem.ReadU32(c.A1 + 20U);                       // lw          v0, 0x14(a1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 20U, c.V0);
                    {
                        var t1 = c.A0; var t2 = c.V0; c.V0 = t1 + t2;     // addu        v0, a0, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t1, t2); }
                    // Second packed word at index+1, split the same way.
                    c.V1 = mem.ReadU32(c.V0 + 4U);                        // lw          v1, 0x4(v0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 4U, c.V1);
                    {
                        var t1 = c.V1; var t2 = c.T7; c.V1 = t1 & t2;     // and         v1, v1, t7
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 15, c.V1, t1, t2); }
                    {
                        var t = c.V1; c.V1 = (uint)((int)t >> 12);        // sra         v1, v1, 12
                        // Top field of the second word, as field*256.
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, t); }
                    mem.WriteU32(c.SP + 16U, c.V1);                       // sw          v1, 0x10(sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16U, c.V1);
                    c.V0 = mem.ReadU32(c.A1 + 20U);                       // lw          v0, 0x14(a1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 20U, c.V0);
                    {
                        var t1 = c.A0; var t2 = c.V0; c.V0 = t1 + t2;     // addu        v0, a0, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t1, t2); }
                    c.V0 = mem.ReadU32(c.V0 + 4U);                        // lw          v0, 0x4(v0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4U, c.V0);
                    // LO is saved before the next mult overwrites it.
                    c.T2 = c.LO;                                          // mflo        t2
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
                    {
                        var t1 = c.V0; var t2 = c.T5; c.V0 = t1 & t2;     // and         v0, v0, t5
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 13, c.V0, t1, t2); }
                    {
                        // Middle field of the second word, as field*256.
                        var t = c.V0; c.V0 = (uint)((int)t >> 2);         // sra         v0, v0,  2
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, t); }
                    {
                        var t1 = c.V1; var t2 = c.T0; 
                        // First field of the second word times the weight.
                        var res = (long)(int)t1 * (long)(int)t2; // mult        v1, t0
                        c.LO = (uint)res;
                        c.HI = (uint)(res >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 8, c.HI, c.LO, t1, t2, true); }
                    mem.WriteU32(c.SP + 20U, c.V0);                       // sw          v0, 0x14(sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20U, c.V0);
                    c.V0 = mem.ReadU32(c.A1 + 20U);                       // lw          v0, 0x14(a1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 20U, c.V0);
                    {
                        // A0 becomes the address of the second word; this is its last use as an
                        // offset.
                        var t1 = c.A0; var t2 = c.V0; c.A0 = t1 + t2;     // addu        a0, a0, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t1, t2); }
                    c.V0 = mem.ReadU32(c.A0 + 4U);                        // lw          v0, 0x4(a0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4U, c.V0);
                    {
                        // Low field of the second word.
                        var t = c.V0; c.V0 = t & 1023U;                   // andi        v0, v0, 0x3ff
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1023, c.V0, t); }
                    c.V1 = 2147942400U;                                   // lui         v1, 0x8010
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // Record base once more, for the three blended outputs.
                    c.V1 = mem.ReadU32(c.V1 - 1984U);                     // lw          v1, -0x7c0(v1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 1984U, c.V1);
                    {
                        var t = c.V0; c.V0 = t << 8;                      // sll         v0, v0,  8
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t); }
                    mem.WriteU32(c.SP + 24U, c.V0);                       // sw          v0, 0x18(sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24U, c.V0);
                    {
                        // V1 = address of the current record.
                        var t1 = c.T1; var t2 = c.V1; c.V1 = t1 + t2;     // addu        v1, t1, v1
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 3, c.V1, t1, t2); }
                    c.T9 = c.LO;                                          // mflo        t9
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(25, c.T9, c.LO);
                    {
                        // Weighted sum of both first fields; at most 64*1023*256, so it cannot
                        // overflow 32 bits.
                        var t1 = c.T2; var t2 = c.T9; c.V0 = t1 + t2;     // addu        v0, t2, t9
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 25, c.V0, t1, t2); }
                    {
                        // Dividing by 64 gives the blend on the field*256 scale. Fields 100 and
                        // 200 with weight 16 give (25600*48 + 51200*16) >> 6 = 32000 = 125*256.
                        var t = c.V0; c.V0 = (uint)((int)t >> 6);         // sra         v0, v0,  6
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, t); }
                    // Blended first field goes to record +12.
                    mem.WriteU32(c.V1 + 12U, c.V0);                       // sw          v0, 0xc(v1)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12U, c.V0);
                    c.V0 = mem.ReadU32(c.SP + 4U);                        // lw          v0, 0x4(sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 4U, c.V0);
                    {
                        var t1 = c.V0; var t2 = c.A2; 
                        // Middle field of the first word times (64 - weight).
                        var res = (long)(int)t1 * (long)(int)t2; // mult        v0, a2
                        c.LO = (uint)res;
                        c.HI = (uint)(res >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 6, c.HI, c.LO, t1, t2, true); }
                    c.A0 = c.LO;                                          // mflo        a0
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                    c.V0 = mem.ReadU32(c.SP + 20U);                       // lw          v0, 0x14(sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20U, c.V0);
                    {
                        var t1 = c.V0; var t2 = c.T0; 
                        // Middle field of the second word times the weight.
                        var res = (long)(int)t1 * (long)(int)t2; // mult        v0, t0
                        c.LO = (uint)res;
                        c.HI = (uint)(res >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 8, c.HI, c.LO, t1, t2, true); }
                    c.V0 = c.LO;                                          // mflo        v0
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    {
                        var t1 = c.A0; var t2 = c.V0; c.V0 = t1 + t2;     // addu        v0, a0, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t1, t2); }
                    {
                        // Divided by 64, like the first field.
                        var t = c.V0; c.V0 = (uint)((int)t >> 6);         // sra         v0, v0,  6
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, t); }
                    // Blended middle field goes to record +16.
                    mem.WriteU32(c.V1 + 16U, c.V0);                       // sw          v0, 0x10(v1)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 16U, c.V0);
                    c.V0 = mem.ReadU32(c.SP + 8U);                        // lw          v0, 0x8(sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 8U, c.V0);
                    {
                        var t1 = c.V0; var t2 = c.A2; 
                        // Low field of the first word times (64 - weight).
                        var res = (long)(int)t1 * (long)(int)t2; // mult        v0, a2
                        c.LO = (uint)res;
                        c.HI = (uint)(res >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 6, c.HI, c.LO, t1, t2, true); }
                    c.A0 = c.LO;                                          // mflo        a0
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                    c.V0 = mem.ReadU32(c.SP + 24U);                       // lw          v0, 0x18(sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24U, c.V0);
                    {
                        var t1 = c.V0; var t2 = c.T0; 
                        // Low field of the second word times the weight.
                        var res = (long)(int)t1 * (long)(int)t2; // mult        v0, t0
                        c.LO = (uint)res;
                        c.HI = (uint)(res >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 8, c.HI, c.LO, t1, t2, true); }
                    {
                        // The item counter and the 4-byte offset advance while the mult is
                        // pending; neither touches LO.
                        var t = c.T4; c.T4 = t + 1U;                      // addiu       t4, t4,  1
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, 1, c.T4, t); }
                    {
                        var t = c.T3; c.T3 = t + 4U;                      // addiu       t3, t3,  4
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 4, c.T3, t); }
                    c.V0 = c.LO;                                          // mflo        v0
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    {
                        var t1 = c.A0; var t2 = c.V0; c.V0 = t1 + t2;     // addu        v0, a0, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t1, t2); }
                    {
                        // Divided by 64 to finish the third blend.
                        var t = c.V0; c.V0 = (uint)((int)t >> 6);         // sra         v0, v0,  6
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, t); }
                    // Blended low field goes to record +20, the last output for this item.
                    mem.WriteU32(c.V1 + 20U, c.V0);                       // sw          v0, 0x14(v1)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 20U, c.V0);
                    // The count is read again through the header each iteration, not cached from
                    // before the loop.
                    c.V0 = mem.ReadU32(c.A3 + 12U);                       // lw          v0, 0xc(a3)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 12U, c.V0);
                    {
                        // Signed test: the loop continues while items processed < count.
                        var t1 = c.T4; var t2 = c.V0; c.V0 = (int)t1 < (int)t2 ? 1U : 0U; // slt         v0, t4, v0
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 12, 2, c.V0, t1, t2); }
                    // Exits after the last item. At that point T4 = count and T3 = 4*count.
                    if (c.V0 == 0U) break;                                // bnez        v0
                    {
                        // Moves to the next 88-byte record when the loop continues.
                        var t = c.T1; c.T1 = t + 88U;                     // addiu       t1, t1,  0x58
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)88, c.T1, t); }
                }
                {
                    // Also taken after the exit, so at return T1 = count*88 (one 0x58 step per
                    // item).
                    var t = c.T1; c.T1 = t + 88U;                         // addiu       t1, t1,  0x58
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)88, c.T1, t); }
            }
            {
                // Releases the 40-byte frame opened before the count test; reached on both the
                // empty and non-empty paths.
                var t = c.SP; c.SP = t + 40U;                             // addiu       sp, sp,  0x28
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t); }
        }
    }
}
