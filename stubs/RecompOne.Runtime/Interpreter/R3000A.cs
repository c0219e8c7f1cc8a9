// Stand-in for the runtime's interpreter: runs guest machine code (R3000A, MIPS I, little-endian)
// that the translation left out, in the same CpuContext as the translated routines.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Interpreter;

public static class R3000A
{
    // What an instruction does to the flow of control.
    private enum Flow
    {
        Next,   // not a branch or jump
        Branch, // conditional branch (BEQ, BNE, BLEZ, BGTZ, BLTZ, BGEZ): always interpreted
        Jump,   // J, JR: to a held address it is a tail call
        Call,   // JAL, JALR, BLTZAL, BGEZAL: to a held address it is a call, then on at pc + 8
    }

    /// <summary>
    /// Runs the code at <paramref name="address"/> until it jumps to the RA it was entered with
    /// (usually its closing JR RA). Jumps and calls to addresses a loaded table holds go through
    /// Dispatcher.Call; everything else is interpreted.
    /// </summary>
    public static void Run(CpuContext c, IMemory m, uint address)
    {
        uint exit = c.RA;
        uint pc = address;
        while (pc != exit)
        {
            uint word = m.ReadU32(pc);
            Flow flow = Execute(c, m, pc, word, out uint target, out bool taken);
            if (flow == Flow.Next)
            {
                pc += 4;
                continue;
            }

            // The delay slot runs after the branch has read its registers (and after the link
            // register is set), before the jump takes effect.
            uint slotWord = m.ReadU32(pc + 4);
            if (Execute(c, m, pc + 4, slotWord, out _, out _) != Flow.Next)
            {
                throw new RunEndException($"jump in a delay slot 0x{slotWord:X8} at 0x{pc + 4:X8}");
            }

            if (!taken)
            {
                pc += 8;
                continue;
            }

            if (flow != Flow.Branch && target != exit && Dispatcher.Holds(target))
            {
                Dispatcher.Call(c, m, target);
                // A call returns here; a tail call returns to whatever RA holds now (usually the
                // RA this run was entered with, which ends the run).
                pc = flow == Flow.Call ? pc + 8 : c.RA;
                continue;
            }

            if (target <= pc)
            {
                Interrupts.Poll(c, m);
            }
            pc = target;
        }
    }

    // Executes one instruction. For branches and jumps it only evaluates the condition, computes
    // the target and writes the link register; the caller runs the delay slot and moves pc.
    private static Flow Execute(CpuContext c, IMemory m, uint pc, uint word, out uint target, out bool taken)
    {
        target = 0;
        taken = false;

        uint op = word >> 26;
        int rs = (int)((word >> 21) & 31);
        int rt = (int)((word >> 16) & 31);
        int rd = (int)((word >> 11) & 31);
        int shamt = (int)((word >> 6) & 31);
        uint funct = word & 63;
        uint imm = word & 0xFFFF;                 // zero-extended
        uint simm = (uint)(int)(short)imm;        // sign-extended
        uint branchTarget = pc + 4 + (simm << 2);

        switch (op)
        {
            case 0x00: // SPECIAL
                switch (funct)
                {
                    case 0x00: Set(c, rd, Get(c, rt) << shamt); return Flow.Next;                         // SLL
                    case 0x02: Set(c, rd, Get(c, rt) >> shamt); return Flow.Next;                         // SRL
                    case 0x03: Set(c, rd, (uint)((int)Get(c, rt) >> shamt)); return Flow.Next;            // SRA
                    case 0x04: Set(c, rd, Get(c, rt) << (int)(Get(c, rs) & 31)); return Flow.Next;        // SLLV
                    case 0x06: Set(c, rd, Get(c, rt) >> (int)(Get(c, rs) & 31)); return Flow.Next;        // SRLV
                    case 0x07: Set(c, rd, (uint)((int)Get(c, rt) >> (int)(Get(c, rs) & 31))); return Flow.Next; // SRAV
                    case 0x08: // JR
                        target = Get(c, rs);
                        taken = true;
                        return Flow.Jump;
                    case 0x09: // JALR: the target is read before the link is written (rd may be rs)
                        target = Get(c, rs);
                        Set(c, rd, pc + 8);
                        taken = true;
                        return Flow.Call;
                    case 0x0C: // SYSCALL
                        Bios.Syscall(c, m);
                        return Flow.Next;
                    case 0x0D: // BREAK
                        Bios.Break(c, m, pc);
                        return Flow.Next;
                    case 0x10: Set(c, rd, c.HI); return Flow.Next; // MFHI
                    case 0x11: c.HI = Get(c, rs); return Flow.Next; // MTHI
                    case 0x12: Set(c, rd, c.LO); return Flow.Next; // MFLO
                    case 0x13: c.LO = Get(c, rs); return Flow.Next; // MTLO
                    case 0x18: // MULT
                    {
                        long p = (long)(int)Get(c, rs) * (int)Get(c, rt);
                        c.LO = (uint)p;
                        c.HI = (uint)(p >> 32);
                        return Flow.Next;
                    }
                    case 0x19: // MULTU
                    {
                        ulong p = (ulong)Get(c, rs) * Get(c, rt);
                        c.LO = (uint)p;
                        c.HI = (uint)(p >> 32);
                        return Flow.Next;
                    }
                    case 0x1A: // DIV
                    {
                        int n = (int)Get(c, rs);
                        int d = (int)Get(c, rt);
                        if (d == 0)
                        {
                            // The hardware's results for a zero divisor.
                            c.LO = n >= 0 ? 0xFFFFFFFFu : 1u;
                            c.HI = (uint)n;
                        }
                        else if (n == int.MinValue && d == -1)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)(n / d);
                            c.HI = (uint)(n % d);
                        }
                        return Flow.Next;
                    }
                    case 0x1B: // DIVU
                    {
                        uint n = Get(c, rs);
                        uint d = Get(c, rt);
                        if (d == 0)
                        {
                            c.LO = 0xFFFFFFFFu;
                            c.HI = n;
                        }
                        else
                        {
                            c.LO = n / d;
                            c.HI = n % d;
                        }
                        return Flow.Next;
                    }
                    // ADD and SUB raise an overflow exception on the hardware; here they wrap
                    // like ADDU and SUBU.
                    case 0x20: case 0x21: Set(c, rd, Get(c, rs) + Get(c, rt)); return Flow.Next;     // ADD, ADDU
                    case 0x22: case 0x23: Set(c, rd, Get(c, rs) - Get(c, rt)); return Flow.Next;     // SUB, SUBU
                    case 0x24: Set(c, rd, Get(c, rs) & Get(c, rt)); return Flow.Next;                // AND
                    case 0x25: Set(c, rd, Get(c, rs) | Get(c, rt)); return Flow.Next;                // OR
                    case 0x26: Set(c, rd, Get(c, rs) ^ Get(c, rt)); return Flow.Next;                // XOR
                    case 0x27: Set(c, rd, ~(Get(c, rs) | Get(c, rt))); return Flow.Next;             // NOR
                    case 0x2A: Set(c, rd, (int)Get(c, rs) < (int)Get(c, rt) ? 1u : 0u); return Flow.Next; // SLT
                    case 0x2B: Set(c, rd, Get(c, rs) < Get(c, rt) ? 1u : 0u); return Flow.Next;     // SLTU
                }
                break;

            case 0x01: // REGIMM: the condition is read before the link is written
            {
                bool less = (int)Get(c, rs) < 0;
                switch (rt)
                {
                    case 0x00: target = branchTarget; taken = less; return Flow.Branch;  // BLTZ
                    case 0x01: target = branchTarget; taken = !less; return Flow.Branch; // BGEZ
                    case 0x10: // BLTZAL (links whether taken or not)
                        target = branchTarget;
                        taken = less;
                        c.RA = pc + 8;
                        return Flow.Call;
                    case 0x11: // BGEZAL
                        target = branchTarget;
                        taken = !less;
                        c.RA = pc + 8;
                        return Flow.Call;
                }
                break;
            }

            case 0x02: // J
                target = ((pc + 4) & 0xF0000000u) | ((word & 0x03FFFFFFu) << 2);
                taken = true;
                return Flow.Jump;
            case 0x03: // JAL
                target = ((pc + 4) & 0xF0000000u) | ((word & 0x03FFFFFFu) << 2);
                c.RA = pc + 8;
                taken = true;
                return Flow.Call;
            case 0x04: target = branchTarget; taken = Get(c, rs) == Get(c, rt); return Flow.Branch; // BEQ
            case 0x05: target = branchTarget; taken = Get(c, rs) != Get(c, rt); return Flow.Branch; // BNE
            case 0x06: target = branchTarget; taken = (int)Get(c, rs) <= 0; return Flow.Branch;     // BLEZ
            case 0x07: target = branchTarget; taken = (int)Get(c, rs) > 0; return Flow.Branch;      // BGTZ

            // ADDI raises an overflow exception on the hardware; here it wraps like ADDIU.
            case 0x08: case 0x09: Set(c, rt, Get(c, rs) + simm); return Flow.Next;                  // ADDI, ADDIU
            case 0x0A: Set(c, rt, (int)Get(c, rs) < (int)simm ? 1u : 0u); return Flow.Next;         // SLTI
            case 0x0B: Set(c, rt, Get(c, rs) < simm ? 1u : 0u); return Flow.Next;                  // SLTIU
            case 0x0C: Set(c, rt, Get(c, rs) & imm); return Flow.Next;                              // ANDI
            case 0x0D: Set(c, rt, Get(c, rs) | imm); return Flow.Next;                              // ORI
            case 0x0E: Set(c, rt, Get(c, rs) ^ imm); return Flow.Next;                              // XORI
            case 0x0F: Set(c, rt, imm << 16); return Flow.Next;                                     // LUI

            case 0x10: // COP0: only SR (register 12) is kept; other registers read as 0
                if (rs == 0x00) // MFC0
                {
                    Set(c, rt, rd == 12 ? c.SR : 0u);
                    return Flow.Next;
                }
                if (rs == 0x04) // MTC0
                {
                    if (rd == 12)
                    {
                        c.SR = Get(c, rt);
                    }
                    return Flow.Next;
                }
                if (rs == 0x10 && funct == 0x10) // RFE
                {
                    c.SR = (c.SR & ~0xFu) | ((c.SR >> 2) & 0xFu);
                    return Flow.Next;
                }
                break;

            case 0x12: // COP2 (GTE)
                if ((word & (1u << 25)) != 0)
                {
                    Gte.Execute(word & 0x01FFFFFFu);
                    return Flow.Next;
                }
                switch (rs)
                {
                    case 0x00: Set(c, rt, Gte.Read(rd)); return Flow.Next;         // MFC2
                    case 0x02: Set(c, rt, Gte.ReadControl(rd)); return Flow.Next;  // CFC2
                    case 0x04: Gte.Write(rd, Get(c, rt)); return Flow.Next;        // MTC2
                    case 0x06: Gte.WriteControl(rd, Get(c, rt)); return Flow.Next; // CTC2
                }
                break;

            case 0x20: Set(c, rt, (uint)(sbyte)m.ReadU8(Get(c, rs) + simm)); return Flow.Next;   // LB
            case 0x21: Set(c, rt, (uint)(short)m.ReadU16(Get(c, rs) + simm)); return Flow.Next;  // LH
            case 0x22: Set(c, rt, ((PSMemory)m).ReadWordLeft(Get(c, rt), Get(c, rs) + simm)); return Flow.Next;  // LWL
            case 0x23: Set(c, rt, m.ReadU32(Get(c, rs) + simm)); return Flow.Next;               // LW
            case 0x24: Set(c, rt, m.ReadU8(Get(c, rs) + simm)); return Flow.Next;                // LBU
            case 0x25: Set(c, rt, m.ReadU16(Get(c, rs) + simm)); return Flow.Next;               // LHU
            case 0x26: Set(c, rt, ((PSMemory)m).ReadWordRight(Get(c, rt), Get(c, rs) + simm)); return Flow.Next; // LWR
            case 0x28: m.WriteU8(Get(c, rs) + simm, (byte)Get(c, rt)); return Flow.Next;         // SB
            case 0x29: m.WriteU16(Get(c, rs) + simm, (ushort)Get(c, rt)); return Flow.Next;      // SH
            case 0x2A: ((PSMemory)m).WriteWordLeft(Get(c, rs) + simm, Get(c, rt)); return Flow.Next;             // SWL
            case 0x2B: m.WriteU32(Get(c, rs) + simm, Get(c, rt)); return Flow.Next;              // SW
            case 0x2E: ((PSMemory)m).WriteWordRight(Get(c, rs) + simm, Get(c, rt)); return Flow.Next;            // SWR
            case 0x32: Gte.Write(rt, m.ReadU32(Get(c, rs) + simm)); return Flow.Next;            // LWC2
            case 0x3A: m.WriteU32(Get(c, rs) + simm, Gte.Read(rt)); return Flow.Next;            // SWC2
        }

        throw new RunEndException($"unknown instruction 0x{word:X8} at 0x{pc:X8}");
    }

    private static uint Get(CpuContext c, int r) => r switch
    {
        1 => c.At,
        2 => c.V0,
        3 => c.V1,
        4 => c.A0,
        5 => c.A1,
        6 => c.A2,
        7 => c.A3,
        8 => c.T0,
        9 => c.T1,
        10 => c.T2,
        11 => c.T3,
        12 => c.T4,
        13 => c.T5,
        14 => c.T6,
        15 => c.T7,
        16 => c.S0,
        17 => c.S1,
        18 => c.S2,
        19 => c.S3,
        20 => c.S4,
        21 => c.S5,
        22 => c.S6,
        23 => c.S7,
        24 => c.T8,
        25 => c.T9,
        26 => c.K0,
        27 => c.K1,
        28 => c.GP,
        29 => c.SP,
        30 => c.FP,
        31 => c.RA,
        _ => 0u, // register 0
    };

    private static void Set(CpuContext c, int r, uint v)
    {
        switch (r)
        {
            case 1: c.At = v; break;
            case 2: c.V0 = v; break;
            case 3: c.V1 = v; break;
            case 4: c.A0 = v; break;
            case 5: c.A1 = v; break;
            case 6: c.A2 = v; break;
            case 7: c.A3 = v; break;
            case 8: c.T0 = v; break;
            case 9: c.T1 = v; break;
            case 10: c.T2 = v; break;
            case 11: c.T3 = v; break;
            case 12: c.T4 = v; break;
            case 13: c.T5 = v; break;
            case 14: c.T6 = v; break;
            case 15: c.T7 = v; break;
            case 16: c.S0 = v; break;
            case 17: c.S1 = v; break;
            case 18: c.S2 = v; break;
            case 19: c.S3 = v; break;
            case 20: c.S4 = v; break;
            case 21: c.S5 = v; break;
            case 22: c.S6 = v; break;
            case 23: c.S7 = v; break;
            case 24: c.T8 = v; break;
            case 25: c.T9 = v; break;
            case 26: c.K0 = v; break;
            case 27: c.K1 = v; break;
            case 28: c.GP = v; break;
            case 29: c.SP = v; break;
            case 30: c.FP = v; break;
            case 31: c.RA = v; break;
            // register 0 stays 0
        }
    }
}
