// Stand-in for the console firmware (BIOS): the A0/B0/C0 function tables the game calls, its two
// system calls and the break instruction, written from the callers in src/.
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime;

public static class Bios
{
    // The firmware keeps its tables in low RAM, below the game's image at 0x10000. Word +24 of the
    // C0 table points at the exception handler's code, which _patch_gte copies 56 bytes into.
    const uint C0Table = 0x00000674, B0Table = 0x00000874, ExceptionHandler = 0x00000C80;

    // The firmware's event classes for the memory card, and the spec of the event that says the
    // card did not answer. With no card in, that is the only card event that ever arrives.
    const uint HwCard = 0xF0000011, SwCard = 0xF4000001, SpecTimeout = 0x0100;

    static bool _interruptsEnabled = true;
    static readonly List<(uint Class, uint Spec)> Events = new();
    static readonly uint[] ClearRCnt = new uint[4];

    /// <summary>Lays out what the game later reads from the firmware, and resets its state.</summary>
    public static void Init(IMemory m)
    {
        for (uint a = C0Table; a < C0Table + 0x80; a += 4) m.WriteU32(a, 0);
        for (uint a = B0Table; a < B0Table + 0x180; a += 4) m.WriteU32(a, 0);
        for (uint a = ExceptionHandler; a < ExceptionHandler + 0x80; a += 4) m.WriteU32(a, 0);
        m.WriteU32(C0Table + 24, ExceptionHandler);
        _interruptsEnabled = true;
        Events.Clear();
        Array.Clear(ClearRCnt);
        Hardware.Reset();
    }

    /// <summary>The break instruction: after main returns and at the compiler's divide traps. Ends the run.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Break(CpuContext c, IMemory m)
    {
        var where = new StackFrame(1).GetMethod()?.Name ?? "?";
        throw new RunEndException($"break in {where} (ra 0x{c.RA:X8})");
    }

    /// <summary>The break instruction met by the interpreter, which knows its address.</summary>
    internal static void Break(CpuContext c, IMemory m, uint pc) =>
        throw new RunEndException($"break at 0x{pc:X8} (ra 0x{c.RA:X8})");

    /// <summary>The syscall instruction: A0=1 EnterCriticalSection, A0=2 ExitCriticalSection.</summary>
    public static void Syscall(CpuContext c, IMemory m)
    {
        switch (c.A0)
        {
            case 0: break; // NoFunction
            case 1: c.V0 = _interruptsEnabled ? 1u : 0u; _interruptsEnabled = false; break;
            case 2: _interruptsEnabled = true; break;
            default: throw new RunEndException($"syscall {c.A0} is not in the firmware stand-in (ra 0x{c.RA:X8})");
        }
    }

    /// <summary>
    /// A call through the firmware's vector 0xA0, 0xB0 or 0xC0 with the function number in T1:
    /// arguments in A0..A3 (then the stack from SP+16), result in V0. These are every number src/ calls.
    /// </summary>
    internal static void CallFunction(CpuContext c, IMemory m, uint table)
    {
        uint n = c.T1;
        switch (table, n)
        {
            // ---- A0 table: C library, executable loading, devices ----
            case (0xA0, 0x10): c.V0 = (uint)Atoi(m, c.A0); break;                   // atoi(s)
            case (0xA0, 0x13): SetJmp(c, m); break;                                // setjmp(buf): saves the registers, returns 0
            case (0xA0, 0x15): Strcat(m, c.A0, c.A1); c.V0 = c.A0; break;          // strcat(dst, src)
            case (0xA0, 0x17): c.V0 = (uint)Strncmp(m, c.A0, c.A1, uint.MaxValue); break; // strcmp(a, b)
            case (0xA0, 0x18): c.V0 = (uint)Strncmp(m, c.A0, c.A1, c.A2); break;  // strncmp(a, b, n)
            case (0xA0, 0x19): Strcpy(m, c.A0, c.A1); c.V0 = c.A0; break;          // strcpy(dst, src)
            case (0xA0, 0x1B): c.V0 = Strlen(m, c.A0); break;                      // strlen(s)
            case (0xA0, 0x27): Copy(m, c.A1, c.A0, c.A2); c.V0 = c.A1; break;      // bcopy(src, dst, n)
            case (0xA0, 0x28): Fill(m, c.A0, 0, c.A1); c.V0 = c.A0; break;         // bzero(dst, n)
            case (0xA0, 0x2A): Copy(m, c.A0, c.A1, c.A2); c.V0 = c.A0; break;      // memcpy(dst, src, n)
            case (0xA0, 0x2B): Fill(m, c.A0, (byte)c.A1, c.A2); c.V0 = c.A0; break; // memset(dst, byte, n)
            case (0xA0, 0x2E): c.V0 = Memchr(m, c.A0, (byte)c.A1, c.A2); break;   // memchr(s, byte, n): pointer or 0
            case (0xA0, 0x39): break;                                              // InitHeap(addr, size): the firmware's own heap; its malloc is never called
            case (0xA0, 0x3F): Console.Out.Write(Printf(c, m)); break;             // printf(fmt, ...)
            case (0xA0, 0x44): break;                                              // FlushCache(): no cache to flush
            case (0xA0, 0x49): Hardware.Write(0x1F801810, c.A0, 4); break;         // GPU_cw(word): a word to the graphics command port
            case (0xA0, 0x51): LoadExec(c, m); break;                              // LoadExec(name, stackbase, stackoffset): never returns
            case (0xA0, 0x70): break;                                              // _bu_init(): memory-card device init
            case (0xA0, 0x71): break;                                              // _96_init(): CD device init (the drive is LibCd's)
            case (0xA0, 0x72): break;                                              // _96_remove(): CD device removal
            case (0xA0, 0xAB): c.V0 = 1; break;                                    // _card_info(port): accepted; the answer is the card's timeout event (no card)
            case (0xA0, 0xAC): c.V0 = 1; break;                                    // _card_load(port): likewise

            // ---- B0 table: events, exceptions, files, memory card ----
            case (0xB0, 0x07): break;                                              // DeliverEvent(class, spec): nothing waits on it
            case (0xB0, 0x08): c.V0 = OpenEvent(c.A0, c.A1); break;               // OpenEvent(class, spec, mode, handler): handle 0xF1000000+index
            case (0xB0, 0x09): c.V0 = 1; break;                                    // CloseEvent(handle)
            case (0xB0, 0x0A): c.V0 = 1; break;                                    // WaitEvent(handle): the event is there
            case (0xB0, 0x0B): c.V0 = TestEvent(c.A0); break;                     // TestEvent(handle)
            case (0xB0, 0x0C): c.V0 = 1; break;                                    // EnableEvent(handle)
            case (0xB0, 0x0D): c.V0 = 1; break;                                    // DisableEvent(handle)
            case (0xB0, 0x17): break;                                              // ReturnFromException(): only reached from the interrupt handler, which never runs
            case (0xB0, 0x18): break;                                              // ResetEntryInt()
            case (0xB0, 0x19): break;                                              // HookEntryInt(buf)
            case (0xB0, 0x32): c.V0 = uint.MaxValue; break;                        // open(name, mode): only "bu00:" files are opened, and no card is in
            case (0xB0, 0x34): c.V0 = uint.MaxValue; break;                        // read(fd, dst, n): no file is ever open
            case (0xB0, 0x35): c.V0 = Write(m, c.A0, c.A1, c.A2); break;          // write(fd, src, n): fd 0/1 is the terminal
            case (0xB0, 0x36): c.V0 = uint.MaxValue; break;                        // close(fd): no file is ever open
            case (0xB0, 0x38):                                                     // exit(code)
                throw new RunEndException($"exit({(int)c.A0}) (ra 0x{c.RA:X8})");
            case (0xB0, 0x3F): Console.Out.Write(ReadString(m, c.A0) + "\n"); break; // puts(s)
            case (0xB0, 0x41): c.V0 = 0; break;                                    // FormatDevice(name): fails, no card
            case (0xB0, 0x42): c.V0 = 0; break;                                    // firstfile(pattern, dirent): none
            case (0xB0, 0x43): c.V0 = 0; break;                                    // nextfile(dirent): none
            case (0xB0, 0x45): c.V0 = 0; break;                                    // erase(name): fails, no card
            case (0xB0, 0x4A): break;                                              // InitCard(pad_enable): from the card routines the translation left out
            case (0xB0, 0x4B): break;                                              // StartCard()
            case (0xB0, 0x4C): break;                                              // StopCard()
            case (0xB0, 0x4E): c.V0 = 1; break;                                    // write_card_sector(port, sector, src): accepted, then times out
            case (0xB0, 0x4F): c.V0 = 1; break;                                    // read_card_sector(port, sector, dst): accepted, then times out
            case (0xB0, 0x50): break;                                              // allow_new_card()
            case (0xB0, 0x56): c.V0 = C0Table; break;                              // GetC0Table()
            case (0xB0, 0x57): c.V0 = B0Table; break;                              // GetB0Table()
            case (0xB0, 0x5B): break;                                              // ChangeClearPad(flag)

            // ---- C0 table: interrupt chains and counters ----
            case (0xC0, 0x02): c.V0 = 0; break;                                    // SysEnqIntRP(priority, entry)
            case (0xC0, 0x03): c.V0 = 0; break;                                    // SysDeqIntRP(priority, entry)
            case (0xC0, 0x0A):                                                     // ChangeClearRCnt(timer, flag): returns the old flag
                c.V0 = ClearRCnt[c.A0 & 3];
                ClearRCnt[c.A0 & 3] = c.A1;
                break;

            default:
                throw new RunEndException($"firmware function {table:X2}(0x{n:X2}) is not in the stand-in (ra 0x{c.RA:X8})");
        }
    }

    static uint OpenEvent(uint cls, uint spec)
    {
        Events.Add((cls, spec));
        return 0xF1000000u + (uint)(Events.Count - 1);
    }

    // With no card in, a card event has arrived only when it is the timeout. Every other event
    // (the sound transfer's, the counter's) is taken as arrived, so no wait on it hangs.
    static uint TestEvent(uint handle)
    {
        uint index = handle - 0xF1000000u;
        if (index >= (uint)Events.Count) return 1;
        var (cls, spec) = Events[(int)index];
        if (cls is HwCard or SwCard) return spec == SpecTimeout ? 1u : 0u;
        return 1;
    }

    static uint Write(IMemory m, uint fd, uint src, uint n)
    {
        if (fd > 1) return uint.MaxValue;
        var sb = new StringBuilder();
        for (uint i = 0; i < n; i++) sb.Append((char)m.ReadU8(src + i));
        Console.Out.Write(sb.ToString());
        return n;
    }

    // The registers a longjmp would restore: RA, SP, FP, S0..S7, GP. Nothing jumps back.
    static void SetJmp(CpuContext c, IMemory m)
    {
        uint[] regs = [c.RA, c.SP, c.FP, c.S0, c.S1, c.S2, c.S3, c.S4, c.S5, c.S6, c.S7, c.GP];
        for (int i = 0; i < regs.Length; i++) m.WriteU32(c.A0 + (uint)(4 * i), regs[i]);
        c.V0 = 0;
    }

    // LoadExec: the named executable from the disc takes the place of the running one. Its text goes
    // to t_addr, its table is loaded, and its entry runs with its GP and the given stack.
    static void LoadExec(CpuContext c, IMemory m)
    {
        string name = ReadString(m, c.A0);
        uint stackBase = c.A1, stackOffset = c.A2;
        var cd = (m as PSMemory)?.Cd ?? throw new RunEndException($"LoadExec(\"{name}\"): no disc is attached");
        var disc = cd.Disc;
        if (!disc.TryFind(name, out int lba, out _))
            throw new RunEndException($"LoadExec(\"{name}\"): the file is not on the disc");

        var sector = new byte[2048];
        disc.ReadSector(lba, sector);
        if (Encoding.ASCII.GetString(sector, 0, 8) != "PS-X EXE")
            throw new RunEndException($"LoadExec(\"{name}\"): not an executable");
        uint Header(int offset) => BitConverter.ToUInt32(sector, offset);
        uint pc0 = Header(0x10), gp0 = Header(0x14), tAddr = Header(0x18), tSize = Header(0x1C);
        uint bAddr = Header(0x28), bSize = Header(0x2C);

        cd.LoadToMemory(name, tAddr, sector.Length, (int)tSize);
        if (bSize != 0) Fill(m, bAddr, 0, bSize);

        if (!Dispatcher.SwitchTo(lba))
            throw new RunEndException($"LoadExec(\"{name}\"): no translated code for the executable at sector {lba}");
        c.GP = gp0;
        if (stackBase != 0) c.SP = c.FP = stackBase + stackOffset;
        Dispatcher.Call(c, m, pc0);
        throw new RunEndException($"executable \"{name}\" returned");
    }

    // ---- the C library, on guest memory ----

    internal static string ReadString(IMemory m, uint address, int max = 4096)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < max; i++)
        {
            byte b = m.ReadU8(address + (uint)i);
            if (b == 0) break;
            sb.Append((char)b);
        }
        return sb.ToString();
    }

    static uint Strlen(IMemory m, uint s)
    {
        uint n = 0;
        while (m.ReadU8(s + n) != 0) n++;
        return n;
    }

    static void Strcpy(IMemory m, uint dst, uint src)
    {
        byte b;
        uint i = 0;
        do { b = m.ReadU8(src + i); m.WriteU8(dst + i, b); i++; } while (b != 0);
    }

    static void Strcat(IMemory m, uint dst, uint src) => Strcpy(m, dst + Strlen(m, dst), src);

    static int Strncmp(IMemory m, uint a, uint b, uint n)
    {
        for (uint i = 0; i < n; i++)
        {
            byte x = m.ReadU8(a + i), y = m.ReadU8(b + i);
            if (x != y) return x - y;
            if (x == 0) break;
        }
        return 0;
    }

    static void Copy(IMemory m, uint dst, uint src, uint n)
    {
        for (uint i = 0; i < n; i++) m.WriteU8(dst + i, m.ReadU8(src + i));
    }

    static void Fill(IMemory m, uint dst, byte value, uint n)
    {
        for (uint i = 0; i < n; i++) m.WriteU8(dst + i, value);
    }

    static uint Memchr(IMemory m, uint s, byte value, uint n)
    {
        for (uint i = 0; i < n; i++)
            if (m.ReadU8(s + i) == value) return s + i;
        return 0;
    }

    static int Atoi(IMemory m, uint s)
    {
        while (m.ReadU8(s) is (byte)' ' or (byte)'\t' or (byte)'\n') s++;
        bool negative = m.ReadU8(s) == '-';
        if (m.ReadU8(s) is (byte)'-' or (byte)'+') s++;
        int value = 0;
        for (byte b; (b = m.ReadU8(s)) is >= (byte)'0' and <= (byte)'9'; s++) value = value * 10 + (b - '0');
        return negative ? -value : value;
    }

    // printf: the format at A0, the arguments in A1..A3 and then on the stack from SP+16.
    static string Printf(CpuContext c, IMemory m)
    {
        string fmt = ReadString(m, c.A0);
        int arg = 0;
        uint Next()
        {
            int i = arg++;
            return i switch { 0 => c.A1, 1 => c.A2, 2 => c.A3, _ => m.ReadU32(c.SP + 16 + (uint)(4 * (i - 3))) };
        }

        var sb = new StringBuilder();
        for (int i = 0; i < fmt.Length; i++)
        {
            if (fmt[i] != '%') { sb.Append(fmt[i]); continue; }
            if (++i >= fmt.Length) break;
            bool left = false, zero = false;
            for (; i < fmt.Length && fmt[i] is '-' or '0'; i++)
            {
                if (fmt[i] == '-') left = true;
                else zero = true;
            }
            int width = 0;
            if (i < fmt.Length && fmt[i] == '*')
            {
                width = (int)Next();
                if (width < 0) { left = true; width = -width; }
                i++;
            }
            else
                for (; i < fmt.Length && char.IsAsciiDigit(fmt[i]); i++) width = width * 10 + (fmt[i] - '0');
            int precision = -1;
            if (i < fmt.Length && fmt[i] == '.')
                for (precision = 0, i++; i < fmt.Length && char.IsAsciiDigit(fmt[i]); i++) precision = precision * 10 + (fmt[i] - '0');
            bool half = false;
            for (; i < fmt.Length && fmt[i] is 'l' or 'h'; i++) half |= fmt[i] == 'h';
            if (i >= fmt.Length) break;

            char conv = fmt[i];
            string body;
            switch (conv)
            {
                case 'd' or 'i': { uint v = Next(); body = (half ? (short)v : (int)v).ToString(); break; }
                case 'u': { uint v = Next(); body = (half ? (ushort)v : v).ToString(); break; }
                case 'x': { uint v = Next(); body = (half ? (ushort)v : v).ToString("x"); break; }
                case 'X': { uint v = Next(); body = (half ? (ushort)v : v).ToString("X"); break; }
                case 'p': body = Next().ToString("x8"); break;
                case 's': { uint p = Next(); body = p == 0 ? "(null)" : ReadString(m, p, precision >= 0 ? precision : 4096); break; }
                case 'c': body = ((char)(byte)Next()).ToString(); break;
                case '%': body = "%"; break;
                default: body = "%" + conv; break;
            }
            if (body.Length < width)
            {
                if (left) body = body.PadRight(width);
                else if (zero && conv is not ('s' or 'c' or '%'))
                    body = body.StartsWith('-') ? "-" + body[1..].PadLeft(width - 1, '0') : body.PadLeft(width, '0');
                else body = body.PadLeft(width);
            }
            sb.Append(body);
        }
        return sb.ToString();
    }
}
