// Stand-in for the runtime's console memory map: main RAM seen at KUSEG, KSEG0 and KSEG1, the 1 KiB
// scratchpad, and the hardware-register window, which goes to the device stand-ins in Hardware.
using System.Buffers.Binary;
using RecompOne.Runtime.Cdrom;

namespace RecompOne.Runtime.Memory;

public sealed class PSMemory : IMemory
{
    const uint ScratchBase = 0x1F800000, ScratchSize = 0x400, IoBase = 0x1F801000, IoEnd = 0x1F803000;

    readonly byte[] _ram;
    readonly byte[] _scratch = new byte[ScratchSize];

    public PSMemory(uint size) => _ram = new byte[size];

    internal CdController? Cd { get; private set; }

    internal Span<byte> Ram => _ram;

    public void SetCd(CdController cd) => Cd = cd;

    // The bytes behind a guest address, or an empty span for an address where nothing is mapped
    // (the firmware ROM, the cache-control register); those read as zero and drop writes.
    Span<byte> At(uint address, int size)
    {
        uint phys = address & 0x1FFFFFFF;
        if (phys < (uint)_ram.Length) return _ram.AsSpan((int)phys, size);
        if (phys - ScratchBase < ScratchSize) return _scratch.AsSpan((int)(phys - ScratchBase), size);
        return Span<byte>.Empty;
    }

    static bool IsIo(uint address, out uint phys)
    {
        phys = address & 0x1FFFFFFF;
        return phys >= IoBase && phys < IoEnd;
    }

    public byte ReadU8(uint address)
    {
        var s = At(address, 1);
        if (!s.IsEmpty) return s[0];
        return IsIo(address, out var p) ? (byte)Hardware.Read(p, 1) : (byte)0;
    }

    public ushort ReadU16(uint address)
    {
        var s = At(address, 2);
        if (!s.IsEmpty) return BinaryPrimitives.ReadUInt16LittleEndian(s);
        return IsIo(address, out var p) ? (ushort)Hardware.Read(p, 2) : (ushort)0;
    }

    public uint ReadU32(uint address)
    {
        var s = At(address, 4);
        if (!s.IsEmpty) return BinaryPrimitives.ReadUInt32LittleEndian(s);
        return IsIo(address, out var p) ? Hardware.Read(p, 4) : 0;
    }

    public void WriteU8(uint address, byte value)
    {
        var s = At(address, 1);
        if (!s.IsEmpty) s[0] = value;
        else if (IsIo(address, out var p)) Hardware.Write(p, value, 1);
    }

    public void WriteU16(uint address, ushort value)
    {
        var s = At(address, 2);
        if (!s.IsEmpty) BinaryPrimitives.WriteUInt16LittleEndian(s, value);
        else if (IsIo(address, out var p)) Hardware.Write(p, value, 2);
    }

    public void WriteU32(uint address, uint value)
    {
        var s = At(address, 4);
        if (!s.IsEmpty) BinaryPrimitives.WriteUInt32LittleEndian(s, value);
        else if (IsIo(address, out var p)) Hardware.Write(p, value, 4);
    }

    // LWL: the word's low bytes, up to the addressed one, go into the top of the register.
    public uint ReadWordLeft(uint reg, uint address)
    {
        int shift = (int)(address & 3) * 8;
        uint word = ReadU32(address & ~3u);
        return (reg & (0x00FFFFFFu >> shift)) | (word << (24 - shift));
    }

    // LWR: the word's bytes from the addressed one up go into the bottom of the register.
    public uint ReadWordRight(uint reg, uint address)
    {
        int shift = (int)(address & 3) * 8;
        uint word = ReadU32(address & ~3u);
        return (reg & ~(0xFFFFFFFFu >> shift)) | (word >> shift);
    }

    // SWL: the register's top bytes go into the word's low bytes, up to the addressed one.
    public void WriteWordLeft(uint address, uint value)
    {
        int shift = (int)(address & 3) * 8;
        uint aligned = address & ~3u;
        uint word = ReadU32(aligned);
        WriteU32(aligned, (word & ~(0xFFFFFFFFu >> (24 - shift))) | (value >> (24 - shift)));
    }

    // SWR: the register's bottom bytes go into the word from the addressed byte up.
    public void WriteWordRight(uint address, uint value)
    {
        int shift = (int)(address & 3) * 8;
        uint aligned = address & ~3u;
        uint word = ReadU32(aligned);
        WriteU32(aligned, (word & ~(0xFFFFFFFFu << shift)) | (value << shift));
    }
}
