// Stand-in for the user's disc: writes a cue sheet and a MODE2/2352 track file holding an
// ISO 9660 volume (descriptors, path tables, directories, files) built from the bytes it is given.
using System.Buffers.Binary;
using System.Text;

namespace MakeDisc;

/// <summary>
/// Builds a bootable CD image in memory layout order. Files are sorted into a directory tree and
/// numbered breadth first. Sectors are allocated around any fixed placements, and then descriptors,
/// path tables, directories and file data are written as raw 2352-byte sectors, followed by a cue
/// sheet. Unlike a mastered disc, every directory record carries one fixed recording date.
/// </summary>
public static class DiscImage
{
    public const int RawSectorSize = 2352, DataSize = 2048;
    const int FirstFreeLba = 18;

    sealed class Dir(string name, Dir? parent)
    {
        public string Name = name;
        public Dir? Parent = parent;
        public List<Dir> Dirs = [];
        public List<Entry> Files = [];
        public int Number, Lba, Size;
    }

    sealed class Entry(string name, byte[] data)
    {
        public string Name = name;
        public byte[] Data = data;
        public int Lba = -1;
    }

    // Writes cuePath and, next to it, the track file (same name, .bin). A name with a directory
    // (S0/FOO.BIN) lands in that directory. SYSTEM.CNF and the executable are added with default
    // contents when files does not hold them. placeAt puts a file at a chosen sector; the gap
    // before it is skipped in the track file (sparse), not written.
    public static void Write(string cuePath, IEnumerable<(string Name, byte[] Data)> files,
        IEnumerable<(string Name, int Lba)>? placeAt = null)
    {
        var root = new Dir("", null);
        var all = new List<Entry>();
        var list = files.ToList();
        if (!list.Any(f => Same(f.Name, "SYSTEM.CNF"))) list.Insert(0, ("SYSTEM.CNF", Executable.DefaultSystemCnf()));
        if (!list.Any(f => Same(f.Name, Executable.FileName))) list.Insert(1, (Executable.FileName, Executable.Create()));
        foreach (var (name, data) in list)
        {
            var parts = name.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);
            var dir = root;
            foreach (var part in parts[..^1])
            {
                var sub = dir.Dirs.FirstOrDefault(d => Same(d.Name, part));
                if (sub == null) dir.Dirs.Add(sub = new Dir(part.ToUpperInvariant(), dir));
                dir = sub;
            }
            var entry = new Entry(parts[^1].ToUpperInvariant(), data);
            dir.Files.Add(entry);
            all.Add(entry);
        }
        foreach (var (name, lba) in placeAt ?? [])
        {
            var bare = name.Replace('\\', '/').Trim('/');
            var entry = all.FirstOrDefault(e => Same(PathOf(root, e), bare))
                ?? throw new ArgumentException($"placeAt names '{name}', which is not among the files");
            entry.Lba = lba;
        }

        // Directories in path-table order: breadth first, each level sorted by parent, then name.
        var dirs = new List<Dir> { root };
        for (int i = 0; i < dirs.Count; i++)
        {
            dirs[i].Number = i + 1;
            dirs[i].Dirs.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
            dirs[i].Files.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
            dirs.AddRange(dirs[i].Dirs);
        }
        int pathSectors = Sectors(PathTable(dirs, bigEndian: false).Length);

        // Layout: descriptors at 16 and 17, path tables, directories, then files.
        var used = all.Where(e => e.Lba >= 0).Select(e => (Start: e.Lba, End: e.Lba + Math.Max(1, Sectors(e.Data.Length)))).ToList();
        int next = FirstFreeLba;
        int Allocate(int count)
        {
            while (used.Any(u => next < u.End && u.Start < next + count)) next = used.Where(u => next < u.End && u.Start < next + count).Max(u => u.End);
            int at = next;
            next += count;
            return at;
        }
        int pathLLba = Allocate(pathSectors), pathMLba = Allocate(pathSectors);
        foreach (var d in dirs)
        {
            d.Size = DirectoryBytes(d).Count * DataSize;
            d.Lba = Allocate(d.Size / DataSize);
        }
        foreach (var e in all.Where(e => e.Lba < 0)) e.Lba = Allocate(Math.Max(1, Sectors(e.Data.Length)));
        int total = Math.Max(next, used.Count == 0 ? 0 : used.Max(u => u.End));
        byte[] pathL = PathTable(dirs, bigEndian: false), pathM = PathTable(dirs, bigEndian: true);

        string binPath = Path.ChangeExtension(cuePath, ".bin");
        using (var bin = new FileStream(binPath, FileMode.Create, FileAccess.Write))
        {
            var writer = new SectorWriter(bin);
            for (int lba = 0; lba < 16; lba++) writer.Put(lba, [], 0x08);
            writer.Put(16, PrimaryDescriptor(total, pathL.Length, pathLLba, pathMLba, root), 0x09);
            var term = new byte[DataSize];
            term[0] = 0xFF;
            "CD001"u8.CopyTo(term.AsSpan(1));
            term[6] = 1;
            writer.Put(17, term, 0x89);
            writer.PutAll(pathLLba, pathL);
            writer.PutAll(pathMLba, pathM);
            foreach (var d in dirs)
            {
                var sectors = DirectoryBytes(d);
                for (int i = 0; i < sectors.Count; i++) writer.Put(d.Lba + i, sectors[i], (byte)(i == sectors.Count - 1 ? 0x89 : 0x08));
            }
            foreach (var e in all.OrderBy(e => e.Lba)) writer.PutAll(e.Lba, e.Data);
            // Sectors skipped because of placeAt, and any gap before the end, stay all zero here.
            // They have no sync pattern or address header, unlike every sector on a real track.
            bin.SetLength((long)total * RawSectorSize);
        }
        File.WriteAllText(cuePath,
            $"FILE \"{Path.GetFileName(binPath)}\" BINARY\n  TRACK 01 MODE2/2352\n    INDEX 01 00:00:00\n");
    }

    static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    static string PathOf(Dir root, Entry e)
    {
        var names = new List<string> { e.Name };
        var d = Find(root, e);
        for (; d != null && d.Parent != null; d = d.Parent) names.Insert(0, d.Name);
        return string.Join('/', names);
    }

    static Dir? Find(Dir d, Entry e) => d.Files.Contains(e) ? d : d.Dirs.Select(s => Find(s, e)).FirstOrDefault(x => x != null);

    static int Sectors(int bytes) => (bytes + DataSize - 1) / DataSize;

    // Path-table records: name length, 0, extent, parent number, name (padded to even length).
    static byte[] PathTable(List<Dir> dirs, bool bigEndian)
    {
        var bytes = new List<byte>();
        foreach (var d in dirs)
        {
            byte[] name = d.Parent == null ? [0] : Encoding.ASCII.GetBytes(d.Name);
            var rec = new byte[8 + name.Length + (name.Length & 1)];
            rec[0] = (byte)name.Length;
            int parent = d.Parent?.Number ?? 1;
            if (bigEndian)
            {
                BinaryPrimitives.WriteInt32BigEndian(rec.AsSpan(2), d.Lba);
                BinaryPrimitives.WriteInt16BigEndian(rec.AsSpan(6), (short)parent);
            }
            else
            {
                BinaryPrimitives.WriteInt32LittleEndian(rec.AsSpan(2), d.Lba);
                BinaryPrimitives.WriteInt16LittleEndian(rec.AsSpan(6), (short)parent);
            }
            name.CopyTo(rec, 8);
            bytes.AddRange(rec);
        }
        return bytes.ToArray();
    }

    // A directory's sectors: `.`, `..`, subdirectories and files; a record never crosses a sector.
    static List<byte[]> DirectoryBytes(Dir d)
    {
        var records = new List<byte[]>
        {
            Record([0], d.Lba, d.Size, true),
            Record([1], d.Parent?.Lba ?? d.Lba, d.Parent?.Size ?? d.Size, true),
        };
        foreach (var s in d.Dirs) records.Add(Record(Encoding.ASCII.GetBytes(s.Name), s.Lba, s.Size, true));
        foreach (var f in d.Files) records.Add(Record(Encoding.ASCII.GetBytes(f.Name + ";1"), f.Lba, f.Data.Length, false));
        var sectors = new List<byte[]> { new byte[DataSize] };
        int pos = 0;
        foreach (var r in records)
        {
            if (pos + r.Length > DataSize)
            {
                sectors.Add(new byte[DataSize]);
                pos = 0;
            }
            r.CopyTo(sectors[^1], pos);
            pos += r.Length;
        }
        return sectors;
    }

    static byte[] Record(byte[] name, int lba, int size, bool directory)
    {
        var r = new byte[33 + name.Length + ((name.Length & 1) == 0 ? 1 : 0)];
        r[0] = (byte)r.Length;
        Both32(r, 2, lba);
        Both32(r, 10, size);
        // Every file and directory gets this same date, 1 January 2000, rather than a real
        // timestamp.
        r[18] = 100; // recording date: year since 1900, then month and day
        r[19] = 1;
        r[20] = 1;
        r[25] = (byte)(directory ? 2 : 0);
        Both16(r, 28, 1);
        r[32] = (byte)name.Length;
        name.CopyTo(r, 33);
        return r;
    }

    static byte[] PrimaryDescriptor(int totalSectors, int pathTableSize, int pathLLba, int pathMLba, Dir root)
    {
        var p = new byte[DataSize];
        p[0] = 1;
        "CD001"u8.CopyTo(p.AsSpan(1));
        p[6] = 1;
        p.AsSpan(8, 64).Fill((byte)' ');
        "DISC"u8.CopyTo(p.AsSpan(40));
        Both32(p, 80, totalSectors);
        Both16(p, 120, 1);
        Both16(p, 124, 1);
        Both16(p, 128, DataSize);
        Both32(p, 132, pathTableSize);
        BinaryPrimitives.WriteInt32LittleEndian(p.AsSpan(140), pathLLba);
        BinaryPrimitives.WriteInt32BigEndian(p.AsSpan(148), pathMLba);
        Record([0], root.Lba, root.Size, true).CopyTo(p, 156);
        p.AsSpan(190, 623).Fill((byte)' ');
        for (int i = 0; i < 4; i++) p.AsSpan(813 + 17 * i, 16).Fill((byte)'0');
        p[881] = 1;
        return p;
    }

    static void Both16(byte[] b, int at, int v)
    {
        BinaryPrimitives.WriteInt16LittleEndian(b.AsSpan(at), (short)v);
        BinaryPrimitives.WriteInt16BigEndian(b.AsSpan(at + 2), (short)v);
    }

    static void Both32(byte[] b, int at, int v)
    {
        BinaryPrimitives.WriteInt32LittleEndian(b.AsSpan(at), v);
        BinaryPrimitives.WriteInt32BigEndian(b.AsSpan(at + 4), v);
    }

    // Mode 2 Form 1 raw sectors: sync, BCD address (with the 150-sector lead-in), mode 2,
    // subheader twice, 2048 data bytes; EDC and ECC are left zero.
    sealed class SectorWriter(FileStream bin)
    {
        readonly byte[] _raw = new byte[RawSectorSize];

        public void Put(int lba, ReadOnlySpan<byte> data, byte submode)
        {
            Array.Clear(_raw);
            _raw.AsSpan(1, 10).Fill(0xFF);
            int a = lba + 150;
            _raw[12] = Bcd(a / 75 / 60);
            _raw[13] = Bcd(a / 75 % 60);
            _raw[14] = Bcd(a % 75);
            _raw[15] = 2;
            _raw[18] = _raw[22] = submode;
            data.CopyTo(_raw.AsSpan(24));
            bin.Position = (long)lba * RawSectorSize;
            bin.Write(_raw);
        }

        public void PutAll(int lba, byte[] data)
        {
            int n = Math.Max(1, Sectors(data.Length));
            for (int i = 0; i < n; i++)
            {
                int at = i * DataSize;
                Put(lba + i, data.AsSpan(at, Math.Min(DataSize, Math.Max(0, data.Length - at))), (byte)(i == n - 1 ? 0x89 : 0x08));
            }
        }

        static byte Bcd(int v) => (byte)(v / 10 << 4 | v % 10);
    }
}
