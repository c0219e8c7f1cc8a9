// Stand-in for the runtime's disc reader: opens a cue sheet and its track file, reads 2048-byte
// user-data sectors and finds files by name in the disc's ISO 9660 file system.
using System.Buffers.Binary;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace RecompOne.Runtime.Cdrom;

public sealed class DiscFs : IDisposable
{
    internal const int SectorBytes = 2048;

    readonly SafeFileHandle _file;
    readonly int _rawSize, _dataOffset;

    DiscFs(string imagePath, SafeFileHandle file, int rawSize, int dataOffset)
    {
        ImagePath = imagePath;
        _file = file;
        _rawSize = rawSize;
        _dataOffset = dataOffset;
        SectorCount = (int)(RandomAccess.GetLength(file) / rawSize);
    }

    // The track file behind the cue sheet.
    internal string ImagePath { get; }

    // Whole sectors in the track file.
    internal int SectorCount { get; }

    // Reads the cue sheet's FILE and TRACK lines: MODE2/2352 (user data at 24), MODE1/2352 (at 16)
    // and MODE1/2048 (plain sectors). The track file's path is relative to the cue's folder.
    public static DiscFs Open(string cuePath)
    {
        if (!File.Exists(cuePath)) throw new FileNotFoundException($"disc image not found: {cuePath}", cuePath);
        string? fileName = null, mode = null;
        foreach (var raw in File.ReadLines(cuePath))
        {
            var line = raw.Trim();
            if (line.StartsWith("FILE ", StringComparison.OrdinalIgnoreCase) && fileName == null)
            {
                int q1 = line.IndexOf('"'), q2 = line.LastIndexOf('"');
                fileName = q2 > q1 ? line[(q1 + 1)..q2] : line.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries)[1];
            }
            else if (line.StartsWith("TRACK ", StringComparison.OrdinalIgnoreCase) && mode == null)
            {
                var parts = line.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 3) mode = parts[2].ToUpperInvariant();
            }
        }
        if (fileName == null || mode == null)
            throw new InvalidDataException($"cue sheet {cuePath} has no FILE or TRACK line");
        var (rawSize, dataOffset) = mode switch
        {
            "MODE2/2352" => (2352, 24),
            "MODE1/2352" => (2352, 16),
            "MODE1/2048" => (2048, 0),
            _ => throw new InvalidDataException($"cue sheet {cuePath}: track mode {mode} is not supported"),
        };
        var imagePath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(cuePath))!, fileName);
        if (!File.Exists(imagePath))
            throw new FileNotFoundException($"track file {imagePath} named by the cue sheet {cuePath} not found", imagePath);
        var disc = new DiscFs(imagePath, File.OpenHandle(imagePath), rawSize, dataOffset);
        Span<byte> pvd = stackalloc byte[SectorBytes];
        if (disc.SectorCount > 16) disc.ReadSector(16, pvd);
        if (!pvd.Slice(1, 5).SequenceEqual("CD001"u8))
        {
            disc.Dispose();
            throw new InvalidDataException($"disc image {imagePath} holds no ISO 9660 volume");
        }
        return disc;
    }

    // The 2048 user-data bytes of a sector. A sector past the end of the image ends the run.
    internal void ReadSector(int lba, Span<byte> dest2048)
    {
        if (lba < 0 || lba >= SectorCount)
            throw new RunEndException($"the game read sector {lba}, beyond the end of the disc image {ImagePath}");
        RandomAccess.Read(_file, dest2048[..SectorBytes], (long)lba * _rawSize + _dataOffset);
    }

    // Finds a file by path: `\S0\FOO.BIN;1`, `cdrom:\FOO.BIN`, `S0/FOO.BIN`. Names match without
    // regard to case, with or without their `;1` version.
    internal bool TryFind(string path, out int lba, out int size)
    {
        lba = size = 0;
        if (path.StartsWith("cdrom:", StringComparison.OrdinalIgnoreCase)) path = path[6..];
        var parts = path.Split(['\\', '/'], StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return false;

        Span<byte> sector = stackalloc byte[SectorBytes];
        ReadSector(16, sector);
        int dirLba = BinaryPrimitives.ReadInt32LittleEndian(sector[(156 + 2)..]);
        int dirSize = BinaryPrimitives.ReadInt32LittleEndian(sector[(156 + 10)..]);
        for (int i = 0; i < parts.Length; i++)
        {
            if (!FindInDirectory(dirLba, dirSize, BareName(parts[i]), out dirLba, out dirSize, out bool isDir)) return false;
            if (isDir != (i < parts.Length - 1)) return false;
        }
        lba = dirLba;
        size = dirSize;
        return true;
    }

    bool FindInDirectory(int dirLba, int dirSize, string name, out int lba, out int size, out bool isDir)
    {
        Span<byte> sector = stackalloc byte[SectorBytes];
        for (int s = 0; s * SectorBytes < dirSize; s++)
        {
            ReadSector(dirLba + s, sector);
            for (int pos = 0; pos + 33 <= SectorBytes && sector[pos] != 0; pos += sector[pos])
            {
                var rec = sector[pos..];
                int nameLen = rec[32];
                if (nameLen == 1 && rec[33] <= 1) continue; // the `.` and `..` records
                if (!string.Equals(BareName(Encoding.ASCII.GetString(rec.Slice(33, nameLen))), name, StringComparison.OrdinalIgnoreCase))
                    continue;
                lba = BinaryPrimitives.ReadInt32LittleEndian(rec[2..]);
                size = BinaryPrimitives.ReadInt32LittleEndian(rec[10..]);
                isDir = (rec[25] & 2) != 0;
                return true;
            }
        }
        lba = size = 0;
        isDir = false;
        return false;
    }

    // A name without its `;1` version and without the trailing dot of an extension-less name.
    static string BareName(string name)
    {
        int semi = name.IndexOf(';');
        if (semi >= 0) name = name[..semi];
        return name.TrimEnd('.');
    }

    public void Dispose() => _file.Dispose();
}
