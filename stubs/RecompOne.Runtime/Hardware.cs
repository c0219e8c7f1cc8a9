// Stand-in for the console's I/O registers (0x1F801000-0x1F802FFF), which the game's own code reaches
// through pointer words in its image. Plain storage, except where an idle device answers otherwise:
// the graphics status and info port, the DMA busy bits, the interrupt acknowledge, the sound status.
using System.Buffers.Binary;

namespace RecompOne.Runtime;

internal static class Hardware
{
    const uint Base = 0x1F801000;
    const uint IStat = 0x1F801070, Gp0 = 0x1F801810, Gp1 = 0x1F801814, SpuCnt = 0x1F801DAA, SpuStat = 0x1F801DAE;

    static readonly byte[] Regs = new byte[0x2000];
    static uint _gpuRead;                        // what GPUREAD gives: the last GP1(0x10) answer
    static readonly uint[] _gpuSettings = new uint[8]; // GP0(0xE1..0xE5) settings, by command & 7

    internal static void Reset()
    {
        Array.Clear(Regs);
        Array.Clear(_gpuSettings);
        _gpuRead = 0;
    }

    internal static uint Read(uint physAddr, int size)
    {
        switch (physAddr)
        {
            case Gp0: return _gpuRead;
            // Ready for a command word, for the DMA block, and for a VRAM read; plus the texture page.
            case Gp1: return 0x1C000000 | (_gpuSettings[1] & 0x7FF);
            // The sound unit's status shows its current mode (control bits 0-5) and is never busy.
            case SpuStat: return Load(SpuCnt, 2) & 0x3F;
        }
        return Load(physAddr, size);
    }

    internal static void Write(uint physAddr, uint value, int size)
    {
        switch (physAddr)
        {
            case Gp0:
                if (value >> 24 is >= 0xE1 and <= 0xE5) _gpuSettings[(value >> 24) & 7] = value & 0xFFFFFF;
                return;
            case Gp1:
                GpuControl(value);
                return;
            case IStat:
                // Writing 0 to a bit acknowledges that interrupt; none is ever raised.
                value &= Load(IStat, size);
                break;
        }
        // DMA channel control 0x1F801088 + 16n: the transfer ends at once, so start and busy read clear.
        if (physAddr is >= 0x1F801088 and <= 0x1F8010E8 && (physAddr & 0xF) == 8)
            value &= ~0x11000000u;
        Store(physAddr, value, size);
    }

    static void GpuControl(uint value)
    {
        switch (value >> 24)
        {
            case 0x00: // reset
                Array.Clear(_gpuSettings);
                break;
            case >= 0x10 and <= 0x1F: // information request
                _gpuRead = (value & 7) switch
                {
                    2 => _gpuSettings[2] & 0xFFFFF,  // texture window
                    3 => _gpuSettings[3] & 0xFFFFF,  // drawing area top left
                    4 => _gpuSettings[4] & 0xFFFFF,  // drawing area bottom right
                    5 => _gpuSettings[5] & 0x3FFFFF, // drawing offset
                    // The version of the later graphics chip that most consoles have; ResetGraph
                    // (func_8004ECC4) then takes its type-1 path.
                    7 => 2,
                    _ => _gpuRead,                     // other indices leave the port as it was
                };
                break;
        }
    }

    static uint Load(uint physAddr, int size)
    {
        var s = Regs.AsSpan((int)(physAddr - Base));
        return size switch
        {
            1 => s[0],
            2 => BinaryPrimitives.ReadUInt16LittleEndian(s),
            _ => BinaryPrimitives.ReadUInt32LittleEndian(s),
        };
    }

    static void Store(uint physAddr, uint value, int size)
    {
        var s = Regs.AsSpan((int)(physAddr - Base));
        switch (size)
        {
            case 1: s[0] = (byte)value; break;
            case 2: BinaryPrimitives.WriteUInt16LittleEndian(s, (ushort)value); break;
            default: BinaryPrimitives.WriteUInt32LittleEndian(s, value); break;
        }
    }
}
