/*
 * Two routines that run on a CPU register context and memory. Each load, store, shift, add and
 * coprocessor move is mirrored to PgxpCpu when Pgxp.CpuTracking is on. func_800428D0 works on a
 * record addressed by V1: for each of three vertices, chosen by bits 18 and 19 of At, A3 and T0,
 * it may call func_80041B7C, then stores T9 into the record at offsets 400, 404 and 408 before
 * jumping on to func_80041648. func_80042994 reads those three words back as GTE depth-cue factors
 * and replaces the colors in T5, T6 and T7 with depth-cued ones unless bit 19 of the matching flag
 * word is set, then continues in func_80041768. The words at V1+400..408 link the two methods: the
 * first writes them and the second reads them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS0219, CS0162

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800428D0(CpuContext c, IMemory m) {
        PSMemory _ms = (PSMemory)m;
        // Four fields of the record at V1 are loaded. The word at offset 240 serves only as a
        // shift count for S4, and T8 is then reused as scratch.
        c.S4 = _ms.ReadU32(c.V1 + 28u);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V1 + 28u, c.S4);
        c.T8 = _ms.ReadU32(c.V1 + 240u);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 240u, c.T8);
        c.S6 = _ms.ReadU32(c.V1 + 96u);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V1 + 96u, c.S6);
        c.T2 = _ms.ReadU32(c.V1 + 204u);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 204u, c.T2);
        {
            uint _v1 = c.T8;
            uint _sa = c.S4;
            // The arithmetic shift keeps the sign and uses only the low five bits of the count, so
            // a count of 33 shifts by 1.
            c.S4 = (uint)((int)_sa >> ((int)_v1 & 31));
            if(Pgxp.CpuTracking) PgxpCpu.Sra(20, 20, (int)_v1 & 31, c.S4, _sa);
        }
        {
            uint _v1 = c.At;
            // Shifting left by 13 moves bit 18 of At into the sign bit, so the signed test reads
            // that bit without a mask; At = 0x00040000 gives T8 = 0x80000000, which is negative.
            c.T8 = c.At << 13;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(24, 1, 13, c.T8, _v1);
        }
        bool _skip = false;
        if(((int)c.T8 < 0)) {
            // T3 is saved at offset 120 on both paths and is reloaded from there before the final
            // jump.
            _ms.WriteU32(c.V1 + 120u, c.T3);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 120u, c.T3);
        } else {
            _ms.WriteU32(c.V1 + 120u, c.T3);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 120u, c.T3);
            {
                uint _v1 = c.At;
                c.T8 = c.At << 12;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(24, 1, 12, c.T8, _v1);
            }
            // The branch is skipped only when bit 18 is clear and bit 19 is set; with bit 18 set,
            // or with both bits clear, the full path with the call runs.
            _skip = (int)c.T8 < 0;
        }
        if(_skip) {
            // S3 is loaded on the skip path too, matching the first step of the full path.
            c.S3 = Gte.Read(0);
            if(Pgxp.CpuTracking) PgxpCpu.Mfc2(19, 0, c.S3);
        } else {
            c.S3 = Gte.Read(0);
            if(Pgxp.CpuTracking) PgxpCpu.Mfc2(19, 0, c.S3);
            c.GP = Gte.Read(1);
            if(Pgxp.CpuTracking) PgxpCpu.Mfc2(28, 1, c.GP);
            {
                uint _add_a = c.GP;
                uint _add_b = c.T2;
                // T8 becomes GTE register 1 plus the word from offset 204 and is left in the
                // context for func_80041B7C.
                c.T8 = _add_a + _add_b;
                if(Pgxp.CpuTracking) PgxpCpu.Add(24, 28, 10, c.T8, _add_a, _add_b);
            }
            // RA holds a fixed address for each call site, and each of the three call sites uses a
            // different value.
            c.RA = 2147756296u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041B7C(c, m);
            {
                uint _v1 = c.At;
                // Bit 18 of At is read again from the context after the call, because the callee
                // shares that context.
                c.T8 = c.At << 13;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(24, 1, 13, c.T8, _v1);
            }
            if(((int)c.T8 >= 0)) {
                _ms.WriteU32(c.V1 + 400u, c.T9);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 400u, c.T9);
            } else {
                _ms.WriteU32(c.V1 + 400u, c.T9);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 400u, c.T9);
                // When bit 18 is set, the S3 and GP values taken before the call are written back
                // to GTE registers 0 and 1.
                Gte.Write(0, c.S3);
                if(Pgxp.CpuTracking) PgxpCpu.Mtc2(0, 19, c.S3);
                Gte.Write(1, c.GP);
                if(Pgxp.CpuTracking) PgxpCpu.Mtc2(1, 28, c.GP);
            }
        }
        {
            uint _v1 = c.A3;
            // The second vertex follows the same pattern, using bits 18 and 19 of A3, GTE
            // registers 2 and 3, and offset 404.
            c.T8 = c.A3 << 13;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(24, 7, 13, c.T8, _v1);
        }
        _skip = false;
        if(((int)c.T8 < 0)) {
            {
                uint _v1 = c.A3;
                c.T8 = c.A3 << 12;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(24, 7, 12, c.T8, _v1);
            }
        } else {
            {
                uint _v1 = c.A3;
                c.T8 = c.A3 << 12;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(24, 7, 12, c.T8, _v1);
            }
            _skip = (int)c.T8 < 0;
        }
        if(_skip) {
            c.S3 = Gte.Read(2);
            if(Pgxp.CpuTracking) PgxpCpu.Mfc2(19, 2, c.S3);
        } else {
            c.S3 = Gte.Read(2);
            if(Pgxp.CpuTracking) PgxpCpu.Mfc2(19, 2, c.S3);
            c.GP = Gte.Read(3);
            if(Pgxp.CpuTracking) PgxpCpu.Mfc2(28, 3, c.GP);
            {
                uint _add_a = c.GP;
                uint _add_b = c.T2;
                c.T8 = _add_a + _add_b;
                if(Pgxp.CpuTracking) PgxpCpu.Add(24, 28, 10, c.T8, _add_a, _add_b);
            }
            c.RA = 2147756348u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041B7C(c, m);
            {
                uint _v1 = c.A3;
                c.T8 = c.A3 << 13;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(24, 7, 13, c.T8, _v1);
            }
            if(((int)c.T8 >= 0)) {
                _ms.WriteU32(c.V1 + 404u, c.T9);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 404u, c.T9);
            } else {
                _ms.WriteU32(c.V1 + 404u, c.T9);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 404u, c.T9);
                Gte.Write(2, c.S3);
                if(Pgxp.CpuTracking) PgxpCpu.Mtc2(2, 19, c.S3);
                Gte.Write(3, c.GP);
                if(Pgxp.CpuTracking) PgxpCpu.Mtc2(3, 28, c.GP);
            }
        }
        {
            uint _v1 = c.T0;
            c.T8 = c.T0 << 13;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(24, 8, 13, c.T8, _v1);
        }
        _skip = false;
        if(((int)c.T8 < 0)) {
            {
                uint _v1 = c.T0;
                c.T8 = c.T0 << 12;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(24, 8, 12, c.T8, _v1);
            }
        } else {
            {
                uint _v1 = c.T0;
                c.T8 = c.T0 << 12;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(24, 8, 12, c.T8, _v1);
            }
            _skip = (int)c.T8 < 0;
        }
        if(_skip) {
            c.S3 = c.V0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        } else {
            // The third vertex takes its pair from V0 and A2 instead of GTE registers. It still
            // writes the pair to GTE registers 4 and 5 when bit 18 of T0 is set.
            c.S3 = c.V0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.GP = c.A2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(28, 6, c.GP);
            {
                uint _add_a = c.GP;
                uint _add_b = c.T2;
                c.T8 = _add_a + _add_b;
                if(Pgxp.CpuTracking) PgxpCpu.Add(24, 28, 10, c.T8, _add_a, _add_b);
            }
            c.RA = 2147756400u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80041B7C(c, m);
            {
                uint _v1 = c.T0;
                c.T8 = c.T0 << 13;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(24, 8, 13, c.T8, _v1);
            }
            if(((int)c.T8 >= 0)) {
                _ms.WriteU32(c.V1 + 408u, c.T9);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 408u, c.T9);
            } else {
                _ms.WriteU32(c.V1 + 408u, c.T9);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 408u, c.T9);
                Gte.Write(4, c.S3);
                if(Pgxp.CpuTracking) PgxpCpu.Mtc2(4, 19, c.S3);
                Gte.Write(5, c.GP);
                if(Pgxp.CpuTracking) PgxpCpu.Mtc2(5, 28, c.GP);
            }
        }
        // T3 is restored, and S6 and T2 are replaced with the words at 472 and 476 before control
        // passes to func_80041648.
        c.T3 = _ms.ReadU32(c.V1 + 120u);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 120u, c.T3);
        c.S6 = _ms.ReadU32(c.V1 + 472u);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V1 + 472u, c.S6);
        c.T2 = _ms.ReadU32(c.V1 + 476u);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 476u, c.T2);
        func_80041648(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042994(CpuContext c, IMemory m) {
        PSMemory _ms = (PSMemory)m;
        {
            // The word stored at offset 400 goes into GTE register 8 as the depth-cue factor, and
            // T5 goes into register 6 as the color. Lwc2 is reported to PgxpCpu even when tracking
            // is off.
            uint _v = _ms.ReadU32(c.V1 + 400u);
            Gte.Write(8, _v);
            PgxpCpu.Lwc2(8, c.V1 + 400u, _v);
        }
        Gte.Write(6, c.T5);
        if(Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 13, c.T5);
        {
            uint _v1 = c.At;
            // At is shifted in place, so its bit 19 becomes the sign and the shifted value is what
            // later code sees.
            c.At = c.At << 12;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, 12, c.At, _v1);
        }
        if(((int)c.At < 0)) {
            {
                uint _v1 = c.A3;
                // A3 is shifted on both branches, which prepares the next test whatever the
                // outcome here.
                c.A3 = c.A3 << 12;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 12, c.A3, _v1);
            }
        } else {
            {
                uint _v1 = c.A3;
                c.A3 = c.A3 << 12;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 12, c.A3, _v1);
            }
            // With bit 19 clear, DPCS depth-cues the color, and the result read from register 22
            // replaces T5. With the bit set, T5 keeps its input color.
            Gte.Dpcs(12, false);
            c.T5 = Gte.Read(22);
            if(Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 22, c.T5);
        }
        {
            uint _v = _ms.ReadU32(c.V1 + 404u);
            Gte.Write(8, _v);
            PgxpCpu.Lwc2(8, c.V1 + 404u, _v);
        }
        Gte.Write(6, c.T6);
        if(Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 14, c.T6);
        // A3's sign is now its original bit 19, so this choice for T6 uses the same rule as the
        // one for T5.
        if(((int)c.A3 < 0)) {
            {
                uint _v1 = c.T0;
                c.T0 = c.T0 << 12;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 12, c.T0, _v1);
            }
        } else {
            {
                uint _v1 = c.T0;
                c.T0 = c.T0 << 12;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 12, c.T0, _v1);
            }
            Gte.Dpcs(12, false);
            c.T6 = Gte.Read(22);
            if(Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 22, c.T6);
        }
        {
            uint _v = _ms.ReadU32(c.V1 + 408u);
            Gte.Write(8, _v);
            PgxpCpu.Lwc2(8, c.V1 + 408u, _v);
        }
        Gte.Write(6, c.T7);
        if(Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 15, c.T7);
        // If bit 19 of T0 is set, T7 is left as it was and func_80041768 is entered directly.
        if(((int)c.T0 < 0)) {
            func_80041768(c, m);
            return;
        }
        // Otherwise the third color is depth-cued with the factor from offset 408 before the same
        // continuation.
        Gte.Dpcs(12, false);
        c.T7 = Gte.Read(22);
        if(Pgxp.CpuTracking) PgxpCpu.Mfc2(15, 22, c.T7);
        func_80041768(c, m);
    }
}
