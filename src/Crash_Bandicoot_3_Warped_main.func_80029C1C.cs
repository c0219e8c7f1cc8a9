/*
 * Searches one list for an entry tied to the three-word record passed in A1, then runs a second
 * scan that may overwrite that record's middle word. The first phase walks the object reached
 * through the word at 0x80065D5C. It calls func_800142B4 and func_80031868 on each flagged slot
 * until one reports nonzero, then keeps func_8003C990's answer in S5. The second phase builds a
 * block of two corners ±0x4E20 around the record's first and third words and offers it to
 * func_8002B9A4 for qualifying entries of the table at 0x80068E98, keeping the latest answer other
 * than 0xC4653601. V0 returns either the first phase's result or the object the second phase
 * found.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.Crash_Bandicoot_3_Warped_main;

namespace Recompiled
{
   public static partial class Crash_Bandicoot_3_Warped_main
   {
      /// <summary>
      /// Uses the MIPS convention held in CpuContext: A1 carries the record pointer and V0 the
      /// result. S0–S7 and RA are saved in a 0x70-byte frame and restored before return. The memory
      /// interface is cast to PSMemory without a check, so any other implementation throws
      /// InvalidCastException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void func_80029C1C(CpuContext c, IMemory m)
      {
         PSMemory ram = (PSMemory)m;
         // The high half plus offset 0x5D5C gives 0x80060000 + 0x5D5C = 0x80065D5C, whose word is
         // the pointer loaded into V0.
         c.V0 = 0x80060000;
         // Each PgxpCpu call repeats the preceding operation for the precision tracker, naming
         // MIPS registers by number (2 is V0, 29 is SP, 31 is RA), and runs only while CPU
         // tracking is enabled.
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lui(2, c.V0);
         }
         c.V0 = ram.ReadU32(c.V0 + 0x5D5C);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(2, c.V0 + 0x5D5C, c.V0);
         }
         // Frame layout: 0x10–0x18 hold stack arguments for func_8002B9A4, 0x20–0x28 a copy of the
         // record, 0x30–0x44 the corner block, and 0x48–0x68 the saved registers.
         uint T4 = c.SP;
         c.SP = c.SP - 0x70;
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Addi(29, 29, -0x70, c.SP, T4);
         }
         ram.WriteU32(c.SP + 0x64, c.S7);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Sw(23, c.SP + 0x64, c.S7);
         }
         // S7 keeps the record pointer for the whole call, because A1 is reused to pass arguments.
         c.S7 = c.A1;
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Move(23, 5, c.S7);
         }
         ram.WriteU32(c.SP + 0x5C, c.S5);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Sw(21, c.SP + 0x5C, c.S5);
         }
         // S5 holds the first phase's result; it stays zero when nothing is found.
         c.S5 = 0;
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Move(21, 0, c.S5);
         }
         // RA must be saved because each call below overwrites it.
         ram.WriteU32(c.SP + 0x68, c.RA);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Sw(31, c.SP + 0x68, c.RA);
         }
         ram.WriteU32(c.SP + 0x60, c.S6);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Sw(22, c.SP + 0x60, c.S6);
         }
         ram.WriteU32(c.SP + 0x58, c.S4);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Sw(20, c.SP + 0x58, c.S4);
         }
         ram.WriteU32(c.SP + 0x54, c.S3);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Sw(19, c.SP + 0x54, c.S3);
         }
         ram.WriteU32(c.SP + 0x50, c.S2);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Sw(18, c.SP + 0x50, c.S2);
         }
         ram.WriteU32(c.SP + 0x4C, c.S1);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Sw(17, c.SP + 0x4C, c.S1);
         }
         ram.WriteU32(c.SP + 0x48, c.S0);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Sw(16, c.SP + 0x48, c.S0);
         }
         // The record's three words are copied to 0x20, 0x24 and 0x28, and the corners are built
         // from these copies. The final comparison instead reads the record's live middle word.
         c.T0 = ram.ReadU32(c.S7);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(8, c.S7, c.T0);
         }
         c.T1 = ram.ReadU32(c.S7 + 0x4);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(9, c.S7 + 0x4, c.T1);
         }
         c.T2 = ram.ReadU32(c.S7 + 0x8);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(10, c.S7 + 0x8, c.T2);
         }
         ram.WriteU32(c.SP + 0x20, c.T0);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Sw(8, c.SP + 0x20, c.T0);
         }
         ram.WriteU32(c.SP + 0x24, c.T1);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Sw(9, c.SP + 0x24, c.T1);
         }
         ram.WriteU32(c.SP + 0x28, c.T2);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Sw(10, c.SP + 0x28, c.T2);
         }
         // S4 is the list object: its word at 0x190 is the entry count, and it holds two parallel
         // word arrays, items from 0x194 and flags from 0x1D4, indexed together.
         c.S4 = ram.ReadU32(c.V0 + 0x10);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(20, c.V0 + 0x10, c.S4);
         }

         // Repeats the whole scan from index zero until it either passes every entry or ends with
         // a nonzero S5. A match whose func_8003C990 result is zero starts the scan again.
         while (true)
         {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = ram.ReadU32(c.S4 + 0x190);
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Lw(2, c.S4 + 0x190, c.V0);
            }
            // With a count of zero or less, no entry is examined and S3 is left at 0 for the exit
            // test below.
            if ((int)c.V0 <= 0)
            {
               c.S3 = 0;
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Move(19, 0, c.S3);
               }
            }
            else
            {
               c.S3 = 0;
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Move(19, 0, c.S3);
               }
               // S2 is the item's byte offset from S4, starting at 0x194, and S1 walks the flag
               // array. Both advance by 4, so entry i uses S4+0x194+4i and S4+0x1D4+4i.
               c.S2 = 0x194;
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Const(18, c.S2);
               }
               c.S1 = c.S4;
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Move(17, 20, c.S1);
               }
               // Set when func_80031868 accepts an entry; S0 then holds func_800142B4's pointer
               // for that entry and S3 its index.
               bool matched = false;
               while (true)
               {
                  RecompOne.Runtime.Interrupts.Poll(c, m);
                  c.V0 = ram.ReadU32(c.S1 + 0x1D4);
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Lw(2, c.S1 + 0x1D4, c.V0);
                  }
                  uint temp_v0 = c.V0;
                  // Only entries with flag bit 0x4 are tested; for the others A0 is computed but
                  // no call follows and the scan moves on.
                  c.V0 = c.V0 & 0x4;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Andi(2, 2, 0x4, c.V0, temp_v0);
                  }
                  if (c.V0 == 0)
                  {
                     uint temp_s4 = c.S4;
                     uint temp_s2 = c.S2;
                     c.A0 = temp_s4 + temp_s2;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Add(4, 20, 18, c.A0, temp_s4, temp_s2);
                     }
                  }
                  else
                  {
                     uint temp_s4_2 = c.S4;
                     uint temp_s2_2 = c.S2;
                     c.A0 = temp_s4_2 + temp_s2_2;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Add(4, 20, 18, c.A0, temp_s4_2, temp_s2_2);
                     }
                     // func_800142B4 gets the item address, 1 and 0; its result is then passed
                     // with the record to func_80031868.
                     c.A1 = 1;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Const(5, c.A1);
                     }
                     c.A2 = 0;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Move(6, 0, c.A2);
                     }
                     // RA is set to the address just after the call, as a jump-and-link would,
                     // before every call in this function.
                     c.RA = 0x80029CAC;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Const(31, c.RA);
                     }
                     func_800142B4(c, m);
                     c.S0 = c.V0;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Move(16, 2, c.S0);
                     }
                     c.A0 = c.S0;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Move(4, 16, c.A0);
                     }
                     c.A1 = c.S7;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Move(5, 23, c.A1);
                     }
                     c.RA = 0x80029CBC;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Const(31, c.RA);
                     }
                     func_80031868(c, m);
                     // A nonzero answer leaves the inner loop before S2, S3 and S1 advance, so
                     // they still describe the matched entry.
                     if (c.V0 != 0)
                     {
                        matched = true;
                        break;
                     }
                  }
                  uint temp_s2_3 = c.S2;
                  c.S2 = c.S2 + 0x4;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Addi(18, 18, 0x4, c.S2, temp_s2_3);
                  }
                  // The count is reread on every pass, so the bound follows any change made by the
                  // callees.
                  c.V0 = ram.ReadU32(c.S4 + 0x190);
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Lw(2, c.S4 + 0x190, c.V0);
                  }
                  uint temp_s3 = c.S3;
                  c.S3 = c.S3 + 0x1;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Addi(19, 19, 0x1, c.S3, temp_s3);
                  }
                  uint temp_s3_2 = c.S3;
                  uint temp_v0_2 = c.V0;
                  // Signed test index < count: with count 3, indices 0, 1 and 2 are examined and
                  // the loop leaves with S3 = 3.
                  c.V0 = (uint)((int)temp_s3_2 < (int)temp_v0_2 ? 1 : 0);
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Slt(2, 19, 2, c.V0, temp_s3_2, temp_v0_2);
                  }
                  if (c.V0 == 0)
                  {
                     break;
                  }
                  uint temp_s1 = c.S1;
                  c.S1 = c.S1 + 0x4;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Addi(17, 17, 0x4, c.S1, temp_s1);
                  }
               }
               // For the matched entry, calls func_8003C990 with the word at offset 0x14 of the
               // object from func_800142B4, the record and 9, keeping its result in S5.
               if (matched)
               {
                  c.A0 = ram.ReadU32(c.S0 + 0x14);
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Lw(4, c.S0 + 0x14, c.A0);
                  }
                  c.A1 = c.S7;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Move(5, 23, c.A1);
                  }
                  c.A2 = 0x9;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Const(6, c.A2);
                  }
                  c.RA = 0x80029D04;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Const(31, c.RA);
                  }
                  func_8003C990(c, m);
                  c.S5 = c.V0;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Move(21, 2, c.S5);
                  }
               }
               else
               {
                  uint temp_s1_2 = c.S1;
                  c.S1 = c.S1 + 0x4;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Addi(17, 17, 0x4, c.S1, temp_s1_2);
                  }
               }
               // The count is reloaded into V0 because the exit test compares it with S3 instead
               // of using the matched flag.
               RecompOne.Runtime.Interrupts.Poll(c, m);
               c.V0 = ram.ReadU32(c.S4 + 0x190);
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Lw(2, c.S4 + 0x190, c.V0);
               }
            }
            // S3 equal to the count means no entry matched (3 == 3 in the trace above, or 0 == 0
            // for an empty list), so the phase ends with S5 = 0. After a match S3 is smaller, and
            // the loop ends only if S5 is nonzero.
            if (c.S3 == c.V0)
            {
               c.S5 = 0;
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Move(21, 0, c.S5);
               }
               break;
            }
            if (c.S5 != 0)
            {
               break;
            }
         }

         // 0x80070000 - 0x7168 = 0x80068E98 is the second table's base; its word at 0x5C is the
         // entry count and its words from 0x390 are entry pointers.
         c.V0 = 0x80070000;
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lui(2, c.V0);
         }
         uint temp_v0_3 = c.V0;
         c.A2 = c.V0 - 0x7168;
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Addi(6, 2, -0x7168, c.A2, temp_v0_3);
         }
         c.A1 = ram.ReadU32(c.A2 + 0x5C);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(5, c.A2 + 0x5C, c.A1);
         }
         bool resultSet = false;
         // With no entries the second phase is skipped, and V0 is set from S5 further down, so the
         // first phase's result is returned.
         if ((int)c.A1 <= 0)
         {
            c.S2 = 0xC4650000;
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Lui(18, c.S2);
            }
         }
         else
         {
            // S2 starts at 0xC4653601, and results equal to that value are never kept. S4, reused
            // here, records the object of the last kept result and stays zero if none is kept.
            c.S2 = 0xC4650000;
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Lui(18, c.S2);
            }
            uint temp_s2_4 = c.S2;
            c.S2 = c.S2 | 0x3601;
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Ori(18, 18, 0x3601, c.S2, temp_s2_4);
            }
            c.S3 = 0;
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Move(19, 0, c.S3);
            }
            c.S4 = c.S3;
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Move(20, 19, c.S4);
            }
            // First corner at 0x30–0x38 is (first-0x4E20, middle, third-0x4E20), second at
            // 0x3C–0x44 is (first+0x4E20, middle, third+0x4E20), with 0x4E20 = 20000. A first word
            // of 1000 gives -19000 at 0x30 and 21000 at 0x3C.
            c.V1 = ram.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Lw(3, c.SP + 0x20, c.V1);
            }
            c.A0 = ram.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Lw(4, c.SP + 0x28, c.A0);
            }
            uint temp_v1 = c.V1;
            c.V0 = c.V1 - 0x4E20;
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Addi(2, 3, -0x4E20, c.V0, temp_v1);
            }
            uint temp_v1_2 = c.V1;
            c.V1 = c.V1 + 0x4E20;
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Addi(3, 3, 0x4E20, c.V1, temp_v1_2);
            }
            ram.WriteU32(c.SP + 0x30, c.V0);
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Sw(2, c.SP + 0x30, c.V0);
            }
            uint temp_a0 = c.A0;
            c.V0 = c.A0 - 0x4E20;
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Addi(2, 4, -0x4E20, c.V0, temp_a0);
            }
            ram.WriteU32(c.SP + 0x38, c.V0);
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Sw(2, c.SP + 0x38, c.V0);
            }
            c.V0 = ram.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Lw(2, c.SP + 0x24, c.V0);
            }
            uint temp_a0_2 = c.A0;
            c.A0 = c.A0 + 0x4E20;
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Addi(4, 4, 0x4E20, c.A0, temp_a0_2);
            }
            ram.WriteU32(c.SP + 0x3C, c.V1);
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Sw(3, c.SP + 0x3C, c.V1);
            }
            ram.WriteU32(c.SP + 0x44, c.A0);
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Sw(4, c.SP + 0x44, c.A0);
            }
            ram.WriteU32(c.SP + 0x40, c.V0);
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Sw(2, c.SP + 0x40, c.V0);
            }
            if ((int)c.A1 <= 0)
            {
               ram.WriteU32(c.SP + 0x34, c.V0);
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Sw(2, c.SP + 0x34, c.V0);
               }
            }
            else
            {
               // Storing the middle word at 0x34 completes the six-word block passed as A1.
               ram.WriteU32(c.SP + 0x34, c.V0);
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Sw(2, c.SP + 0x34, c.V0);
               }
               // S6 stays at the table base for rereading the count, while S1 steps by 4 through
               // the entry pointers at base+0x390.
               c.S6 = c.A2;
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Move(22, 6, c.S6);
               }
               c.S1 = c.S6;
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Move(17, 22, c.S1);
               }
               while (true)
               {
                  RecompOne.Runtime.Interrupts.Poll(c, m);
                  // The entry's word at offset 4 gives S0, whose word at 0xAC must have bit
                  // 0x20000 set for the entry to be offered to func_8002B9A4.
                  c.A0 = ram.ReadU32(c.S1 + 0x390);
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Lw(4, c.S1 + 0x390, c.A0);
                  }
                  c.S0 = ram.ReadU32(c.A0 + 0x4);
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Lw(16, c.A0 + 0x4, c.S0);
                  }
                  c.V0 = ram.ReadU32(c.S0 + 0xAC);
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Lw(2, c.S0 + 0xAC, c.V0);
                  }
                  c.V1 = 0x20000;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Lui(3, c.V1);
                  }
                  uint temp_v0_4 = c.V0;
                  uint temp_v1_3 = c.V1;
                  c.V0 = temp_v0_4 & temp_v1_3;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_4, temp_v1_3);
                  }
                  if (c.V0 == 0)
                  {
                     c.A1 = c.SP + 0x30;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Addi(5, 29, 0x30, c.A1, c.SP);
                     }
                  }
                  else
                  {
                     // Arguments are A0 the entry pointer, A1 the corner block, A2 = 1 and A3 = 0.
                     // The stack holds the current S2 at 0x10, the copied middle word at 0x14 and
                     // zero at 0x18.
                     c.A1 = c.SP + 0x30;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Addi(5, 29, 0x30, c.A1, c.SP);
                     }
                     c.A2 = 0x1;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Const(6, c.A2);
                     }
                     ram.WriteU32(c.SP + 0x10, c.S2);
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
                     }
                     c.V0 = ram.ReadU32(c.SP + 0x24);
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Lw(2, c.SP + 0x24, c.V0);
                     }
                     c.A3 = 0;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Move(7, 0, c.A3);
                     }
                     ram.WriteU32(c.SP + 0x18, 0x0);
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Sw(0, c.SP + 0x18, 0x0);
                     }
                     ram.WriteU32(c.SP + 0x14, c.V0);
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
                     }
                     c.RA = 0x80029DB8;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Const(31, c.RA);
                     }
                     func_8002B9A4(c, m);
                     c.V1 = 0xC4650000;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Lui(3, c.V1);
                     }
                     uint temp_v1_4 = c.V1;
                     c.V1 = c.V1 | 0x3601;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Ori(3, 3, 0x3601, c.V1, temp_v1_4);
                     }
                     // A result other than 0xC4653601 replaces S2 and makes this entry's object
                     // the candidate in S4. S2 is passed in on the next call, so each call sees
                     // the latest kept result.
                     if (c.V0 != c.V1)
                     {
                        c.S4 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                           PgxpCpu.Move(20, 16, c.S4);
                        }
                        c.S2 = c.V0;
                        if (Pgxp.CpuTracking)
                        {
                           PgxpCpu.Move(18, 2, c.S2);
                        }
                     }
                  }
                  c.V0 = ram.ReadU32(c.S6 + 0x5C);
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Lw(2, c.S6 + 0x5C, c.V0);
                  }
                  uint temp_s3_3 = c.S3;
                  c.S3 = c.S3 + 0x1;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Addi(19, 19, 0x1, c.S3, temp_s3_3);
                  }
                  uint temp_s3_4 = c.S3;
                  uint temp_v0_5 = c.V0;
                  // Same signed index < count test as in the first phase, using the table's live
                  // count.
                  c.V0 = (uint)((int)temp_s3_4 < (int)temp_v0_5 ? 1 : 0);
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Slt(2, 19, 2, c.V0, temp_s3_4, temp_v0_5);
                  }
                  if (c.V0 == 0)
                  {
                     break;
                  }
                  uint temp_s1_3 = c.S1;
                  c.S1 = c.S1 + 0x4;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Addi(17, 17, 0x4, c.S1, temp_s1_3);
                  }
               }
               uint temp_s1_4 = c.S1;
               c.S1 = c.S1 + 0x4;
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Addi(17, 17, 0x4, c.S1, temp_s1_4);
               }
            }
            // No result was kept, so the first phase's S5 is returned unchanged.
            if (c.S4 == 0)
            {
               c.V0 = c.S5;
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Move(2, 21, c.V0);
               }
               resultSet = true;
            }
            else
            {
               c.V0 = c.S5;
               if (Pgxp.CpuTracking)
               {
                  PgxpCpu.Move(2, 21, c.V0);
               }
               // When the first phase found something, it wins if the kept S2 is below the
               // record's current middle word (signed). S2 = 50 against 80 returns S5, while S2 =
               // 90 falls through to the update.
               if (c.S5 != 0)
               {
                  c.V0 = ram.ReadU32(c.S7 + 0x4);
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Lw(2, c.S7 + 0x4, c.V0);
                  }
                  uint temp_s2_5 = c.S2;
                  uint temp_v0_6 = c.V0;
                  c.V0 = (uint)((int)temp_s2_5 < (int)temp_v0_6 ? 1 : 0);
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Slt(2, 18, 2, c.V0, temp_s2_5, temp_v0_6);
                  }
                  if (c.V0 != 0)
                  {
                     c.V0 = c.S5;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Move(2, 21, c.V0);
                     }
                     resultSet = true;
                  }
                  else
                  {
                     c.V0 = c.S5;
                     if (Pgxp.CpuTracking)
                     {
                        PgxpCpu.Move(2, 21, c.V0);
                     }
                  }
               }
               // Otherwise, including when S5 is zero, S2 is written into the record's middle word
               // and the object from S4 becomes the result.
               if (!resultSet)
               {
                  ram.WriteU32(c.S7 + 0x4, c.S2);
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Sw(18, c.S7 + 0x4, c.S2);
                  }
                  c.S5 = c.S4;
                  if (Pgxp.CpuTracking)
                  {
                     PgxpCpu.Move(21, 20, c.S5);
                  }
               }
            }
         }
         // Covers the paths that did not set V0 above: the empty second table and the update path,
         // where S5 now holds S4.
         if (!resultSet)
         {
            c.V0 = c.S5;
            if (Pgxp.CpuTracking)
            {
               PgxpCpu.Move(2, 21, c.V0);
            }
         }

         // Restores RA and S0–S7 from the frame and releases the 0x70 bytes. V0 is untouched here,
         // so it carries the result back to the caller.
         c.RA = ram.ReadU32(c.SP + 0x68);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(31, c.SP + 0x68, c.RA);
         }
         c.S7 = ram.ReadU32(c.SP + 0x64);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(23, c.SP + 0x64, c.S7);
         }
         c.S6 = ram.ReadU32(c.SP + 0x60);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(22, c.SP + 0x60, c.S6);
         }
         c.S5 = ram.ReadU32(c.SP + 0x5C);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(21, c.SP + 0x5C, c.S5);
         }
         c.S4 = ram.ReadU32(c.SP + 0x58);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(20, c.SP + 0x58, c.S4);
         }
         c.S3 = ram.ReadU32(c.SP + 0x54);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(19, c.SP + 0x54, c.S3);
         }
         c.S2 = ram.ReadU32(c.SP + 0x50);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(18, c.SP + 0x50, c.S2);
         }
         c.S1 = ram.ReadU32(c.SP + 0x4C);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(17, c.SP + 0x4C, c.S1);
         }
         c.S0 = ram.ReadU32(c.SP + 0x48);
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Lw(16, c.SP + 0x48, c.S0);
         }
         uint temp_sp = c.SP;
         c.SP = c.SP + 0x70;
         if (Pgxp.CpuTracking)
         {
            PgxpCpu.Addi(29, 29, 0x70, c.SP, temp_sp);
         }
         return;
      }
   }
}
