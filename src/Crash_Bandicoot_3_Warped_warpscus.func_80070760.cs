/*
 * Converts a run of byte values into 16-bit codes in a caller-supplied buffer, then reverses the
 * two bytes of every code written. It first calls func_800480B0 with a stack buffer at SP+16 and
 * the destination, then reads its source bytes from that stack buffer, one per output halfword.
 * Bytes in three fixed ranges get arithmetic offsets, other bytes go through a byte-pair table at
 * 0x8005C028, and after the first zero byte every remaining slot gets 0x8140. A second pass swaps
 * each halfword's bytes in place. S0–S2 and RA are saved in a 96-byte frame and restored before
 * return.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_warpscus {
  /// <summary>
  /// Takes A0 as the destination address and A1 as a signed halfword count; a count of zero or less
  /// skips both passes, leaving only the call.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80070760(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    uint src = c.SP;
    // Frame layout: the byte buffer starts at SP+16, and S0, S1, S2 and RA are saved at SP+80,
    // +84, +88 and +92.
    c.SP = c.SP - 96u;
    if (Pgxp.CpuTracking) {
      PgxpCpu.Addi(29, 29, (short)(-96), c.SP, src);
    }
    mem.WriteU32(c.SP + 88u, c.S2);
    if (Pgxp.CpuTracking) {
      PgxpCpu.Sw(18, c.SP + 88u, c.S2);
    }
    // Destination and count move into S2 and S1 because A0 and A1 are reused as call arguments.
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) {
      PgxpCpu.Move(18, 4, c.S2);
    }
    mem.WriteU32(c.SP + 84u, c.S1);
    if (Pgxp.CpuTracking) {
      PgxpCpu.Sw(17, c.SP + 84u, c.S1);
    }
    c.S1 = c.A1;
    if (Pgxp.CpuTracking) {
      PgxpCpu.Move(17, 5, c.S1);
    }
    mem.WriteU32(c.SP + 80u, c.S0);
    if (Pgxp.CpuTracking) {
      PgxpCpu.Sw(16, c.SP + 80u, c.S0);
    }
    // S0 is the end flag: 0 until a zero source byte is met, 1 afterwards.
    c.S0 = 0u;
    if (Pgxp.CpuTracking) {
      PgxpCpu.Move(16, 0, c.S0);
    }
    src = c.SP;
    c.A0 = c.SP + 16u;
    if (Pgxp.CpuTracking) {
      PgxpCpu.Addi(4, 29, (short)16, c.A0, src);
    }
    mem.WriteU32(c.SP + 92u, c.RA);
    if (Pgxp.CpuTracking) {
      PgxpCpu.Sw(31, c.SP + 92u, c.RA);
    }
    c.A1 = c.S2;
    if (Pgxp.CpuTracking) {
      PgxpCpu.Move(5, 18, c.A1);
    }
    // RA is set to 0x8007078C, a point in this routine just past the call, as a MIPS jump-and-link
    // would set it.
    c.RA = 2147944332u;
    if (Pgxp.CpuTracking) {
      PgxpCpu.Const(31, c.RA);
    }
    // The callee gets A0 = SP+16 and A1 = destination; the loop below reads its source bytes from
    // SP+16.
    Crash_Bandicoot_3_Warped_main.func_800480B0(c, m);
    c.A1 = c.S2;
    if (Pgxp.CpuTracking) {
      PgxpCpu.Move(5, 18, c.A1);
    }
    src = c.SP;
    c.A3 = c.SP + 16u;
    if (Pgxp.CpuTracking) {
      PgxpCpu.Addi(7, 29, (short)16, c.A3, src);
    }
    // The count is compared as signed, so a value with the top bit set counts as negative and
    // skips the loop.
    if ((int)c.S1 > 0) {
      c.T0 = c.S0;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Move(8, 16, c.T0);
      }
      // T2 holds the fill code 0x8140; T4 is the table base 0x80060000 − 16344 = 0x8005C028.
      c.T2 = 33088u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Ori(10, 0, (ushort)33088, c.T2, 0u);
      }
      c.T3 = 2147876864u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(11, c.T3);
      }
      src = c.T3;
      c.T4 = c.T3 - 16344u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(12, 11, (short)(-16344), c.T4, src);
      }
      while (true) {
        Interrupts.Poll(c, m);
        c.A0 = mem.ReadU8(c.A3);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Invalidate(4);
        }
        bool lookup = false;
        if (c.S0 == 0u) {
          c.V0 = c.A0 - 97u;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 4, (short)(-97), c.V0, c.A0);
          }
          src = c.V0;
          // One unsigned compare tests 97..122: smaller bytes wrap to huge values and fail the <
          // 26 test.
          c.V0 = (uint)(c.V0 < 26u ? 1 : 0);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(2, 2, (ushort)26, c.V0, src);
          }
          if (c.V0 == 0u) {
            c.V0 = c.A0 - 32224u;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Addi(2, 4, (short)(-32224), c.V0, c.A0);
            }
            c.V0 = c.A0 - 65u;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Addi(2, 4, (short)(-65), c.V0, c.A0);
            }
            src = c.V0;
            c.V0 = (uint)(c.V0 < 26u ? 1 : 0);
            if (Pgxp.CpuTracking) {
              PgxpCpu.Sltiu(2, 2, (ushort)26, c.V0, src);
            }
            if (c.V0 != 0u) {
              c.V0 = c.A0 - 32225u;
              if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 4, (short)(-32225), c.V0, c.A0);
              }
              // Bytes 65..90 subtract 32225 and keep 16 bits; 65 gives 0x8260.
              mem.WriteU16(c.A1, (ushort)c.V0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A1, c.V0);
              }
            } else {
              c.V0 = c.A0 - 32225u;
              if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 4, (short)(-32225), c.V0, c.A0);
              }
              c.V0 = c.A0 - 48u;
              if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 4, (short)(-48), c.V0, c.A0);
              }
              src = c.V0;
              c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, (ushort)10, c.V0, src);
              }
              if (c.V0 == 0u) {
                c.V0 = c.A0 - 32225u;
                if (Pgxp.CpuTracking) {
                  PgxpCpu.Addi(2, 4, (short)(-32225), c.V0, c.A0);
                }
                // Bytes outside all three ranges, zero included, go to the table lookup.
                lookup = true;
              } else {
                c.V0 = c.A0 - 32225u;
                if (Pgxp.CpuTracking) {
                  PgxpCpu.Addi(2, 4, (short)(-32225), c.V0, c.A0);
                }
                // Bytes 48..57 use the same offset; 48 gives 0x824F.
                mem.WriteU16(c.A1, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                  PgxpCpu.Sh(2, c.A1, c.V0);
                }
              }
            }
          } else {
            c.V0 = c.A0 - 32224u;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Addi(2, 4, (short)(-32224), c.V0, c.A0);
            }
            // Bytes 97..122 subtract 32224, one less than the other ranges; 97 gives 0x8281.
            mem.WriteU16(c.A1, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
              PgxpCpu.Sh(2, c.A1, c.V0);
            }
          }
        } else {
          c.V0 = c.A0 - 97u;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 4, (short)(-97), c.V0, c.A0);
          }
          // Once the end flag is set, every remaining slot gets the fill code whatever the source
          // byte is.
          mem.WriteU16(c.A1, (ushort)c.T2);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(10, c.A1, c.T2);
          }
        }
        if (lookup) {
          // The fill code is written first, so a byte with no table entry keeps 0x8140.
          mem.WriteU16(c.A1, (ushort)c.T2);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(10, c.A1, c.T2);
          }
          c.V1 = mem.ReadU8(c.T3 - 16344u);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
          }
          c.V0 = 255u;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
          }
          bool found = false;
          // The table holds (key, value) byte pairs ending at key 255; if the first key is 255 the
          // scan is skipped, and byte 255 can never match.
          if (c.V1 != c.V0) {
            c.A2 = c.A0 & 255u;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Andi(6, 4, (ushort)255, c.A2, c.A0);
            }
            c.T1 = c.V0;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Move(9, 2, c.T1);
            }
            c.V1 = c.T4;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Move(3, 12, c.V1);
            }
            c.V0 = mem.ReadU8(c.T4);
            if (Pgxp.CpuTracking) {
              PgxpCpu.Invalidate(2);
            }
            // Steps two bytes per pair and stops at the first matching key, so with duplicate keys
            // the earliest pair wins.
            do {
              Interrupts.Poll(c, m);
              if (c.V0 == c.A2) {
                found = true;
                break;
              }
              src = c.V1;
              c.V1 = c.V1 + 2u;
              if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)2, c.V1, src);
              }
              c.V0 = mem.ReadU8(c.V1);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
              }
            } while (c.V0 != c.T1);
          }
          if (found) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU8(c.V1 + 1u);
            if (Pgxp.CpuTracking) {
              PgxpCpu.Invalidate(2);
            }
            src = c.V0;
            // The stored value becomes the low byte of an 0x81xx code; value 0x49 gives 0x8149.
            c.V0 = c.V0 | 33024u;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Ori(2, 2, (ushort)33024, c.V0, src);
            }
            mem.WriteU16(c.A1, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
              PgxpCpu.Sh(2, c.A1, c.V0);
            }
          }
          // A zero byte sets the end flag and overwrites any lookup result with 0, so a table
          // entry for key 0 has no effect.
          if (c.A0 == 0u) {
            c.S0 = 1u;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Const(16, c.S0);
            }
            mem.WriteU16(c.A1, (ushort)0);
            if (Pgxp.CpuTracking) {
              PgxpCpu.Sh(0, c.A1, 0u);
            }
          }
        }
        // Source advances one byte and destination two bytes per entry; A1 only steps inside the
        // loop when another pass follows, so the extra step after the loop leaves A1 just past the
        // last halfword.
        src = c.A3;
        c.A3 = c.A3 + 1u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(7, 7, (short)1, c.A3, src);
        }
        src = c.T0;
        c.T0 = c.T0 + 1u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(8, 8, (short)1, c.T0, src);
        }
        // Signed compare of the pass counter T0 with the count in S1.
        c.V0 = (uint)((int)c.T0 < (int)c.S1 ? 1 : 0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Slt(2, 8, 17, c.V0, c.T0, c.S1);
        }
        if (c.V0 == 0u) {
          break;
        }
        src = c.A1;
        c.A1 = c.A1 + 2u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(5, 5, (short)2, c.A1, src);
        }
      }
      src = c.A1;
      c.A1 = c.A1 + 2u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(5, 5, (short)2, c.A1, src);
      }
    } else {
      c.T0 = c.S0;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Move(8, 16, c.T0);
      }
    }
    c.A3 = c.S2;
    if (Pgxp.CpuTracking) {
      PgxpCpu.Move(7, 18, c.A3);
    }
    // The second pass covers the same count of halfwords, starting at the destination again.
    if ((int)c.S1 > 0) {
      c.T0 = 0u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Move(8, 0, c.T0);
      }
      src = c.A3;
      c.V1 = c.A3 + 1u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(3, 7, (short)1, c.V1, src);
      }
      while (true) {
        Interrupts.Poll(c, m);
        c.A0 = mem.ReadU8(c.A3);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Invalidate(4);
        }
        c.V0 = mem.ReadU8(c.V1);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Invalidate(2);
        }
        src = c.T0;
        c.T0 = c.T0 + 1u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(8, 8, (short)1, c.T0, src);
        }
        // Both bytes are read before either write, so no temporary is needed; bytes 0x81, 0x82
        // become 0x82, 0x81.
        mem.WriteU8(c.A3, (byte)c.V0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.InvalidateMem(c.A3, c.V0);
        }
        mem.WriteU8(c.V1, (byte)c.A0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.InvalidateMem(c.V1, c.A0);
        }
        src = c.V1;
        c.V1 = c.V1 + 2u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(3, 3, (short)2, c.V1, src);
        }
        c.V0 = (uint)((int)c.T0 < (int)c.S1 ? 1 : 0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Slt(2, 8, 17, c.V0, c.T0, c.S1);
        }
        if (c.V0 == 0u) {
          break;
        }
        src = c.A3;
        c.A3 = c.A3 + 2u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(7, 7, (short)2, c.A3, src);
        }
      }
      src = c.A3;
      c.A3 = c.A3 + 2u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(7, 7, (short)2, c.A3, src);
      }
    } else {
      c.T0 = 0u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Move(8, 0, c.T0);
      }
    }
    // Saved registers are reloaded from the frame before SP is raised by the same 96 bytes.
    c.RA = mem.ReadU32(c.SP + 92u);
    if (Pgxp.CpuTracking) {
      PgxpCpu.Lw(31, c.SP + 92u, c.RA);
    }
    c.S2 = mem.ReadU32(c.SP + 88u);
    if (Pgxp.CpuTracking) {
      PgxpCpu.Lw(18, c.SP + 88u, c.S2);
    }
    c.S1 = mem.ReadU32(c.SP + 84u);
    if (Pgxp.CpuTracking) {
      PgxpCpu.Lw(17, c.SP + 84u, c.S1);
    }
    c.S0 = mem.ReadU32(c.SP + 80u);
    if (Pgxp.CpuTracking) {
      PgxpCpu.Lw(16, c.SP + 80u, c.S0);
    }
    src = c.SP;
    c.SP = c.SP + 96u;
    if (Pgxp.CpuTracking) {
      PgxpCpu.Addi(29, 29, (short)96, c.SP, src);
    }
  }
}
