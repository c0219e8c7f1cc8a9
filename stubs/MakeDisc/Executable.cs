// Stand-in for the user's disc: builds the executable file the start-up loads (a console
// executable: a 2048-byte header, then the image loaded at 0x80010000) and the boot file.
using System.Buffers.Binary;
using System.Text;

namespace MakeDisc;

public static class Executable
{
    public const string FileName = "SCUS_942.44";
    public const uint LoadAddress = 0x80010000, EntryPoint = 0x800489F8, StackTop = 0x801FFFF0;
    public const int HeaderSize = 2048, ImageSize = 331776;

    // Header ("PS-X EXE", pc0 at 0x10, gp at 0x14, t_addr at 0x18, t_size at 0x1C, stack at 0x30)
    // followed by an all-zero image.
    public static byte[] Create(uint pc0 = EntryPoint, uint gp = 0, uint stack = StackTop)
    {
        var exe = new byte[HeaderSize + ImageSize];
        "PS-X EXE"u8.CopyTo(exe);
        BinaryPrimitives.WriteUInt32LittleEndian(exe.AsSpan(0x10), pc0);
        BinaryPrimitives.WriteUInt32LittleEndian(exe.AsSpan(0x14), gp);
        BinaryPrimitives.WriteUInt32LittleEndian(exe.AsSpan(0x18), LoadAddress);
        BinaryPrimitives.WriteUInt32LittleEndian(exe.AsSpan(0x1C), ImageSize);
        BinaryPrimitives.WriteUInt32LittleEndian(exe.AsSpan(0x30), stack);
        return exe;
    }

    // File offset of a guest address of the loaded image.
    public static int Offset(uint guestAddress)
    {
        if (guestAddress < LoadAddress || guestAddress >= LoadAddress + ImageSize)
            throw new ArgumentOutOfRangeException(nameof(guestAddress), $"0x{guestAddress:X8} is outside the executable's image");
        return (int)(guestAddress - LoadAddress) + HeaderSize;
    }

    public static void SetWord(byte[] exe, uint guestAddress, uint value) =>
        BinaryPrimitives.WriteUInt32LittleEndian(exe.AsSpan(Offset(guestAddress)), value);

    public static void SetBytes(byte[] exe, uint guestAddress, ReadOnlySpan<byte> bytes) =>
        bytes.CopyTo(exe.AsSpan(Offset(guestAddress)));

    public static byte[] DefaultSystemCnf() =>
        Encoding.ASCII.GetBytes($"BOOT = cdrom:\\{FileName};1\r\nTCB = 4\r\nEVENT = 10\r\nSTACK = {StackTop:X8}\r\n");
}
