// Stand-in for the user's disc: reads the tiny spec format of the disc-maker tool.
//   file NAME SIZE [LBA]        a zero-filled file (optionally at a chosen sector)
//   from NAME PATH [LBA]        a file with the bytes of PATH (relative to the spec's folder)
//   u32 NAME OFFSET VALUE       a little-endian word at OFFSET of the file
//   ascii NAME OFFSET "text"    the text and a terminating zero byte (escapes \\ \" \n \r \0)
// Numbers are decimal or 0x-hex; `#` starts a comment. For the executable (SCUS_942.44) an
// OFFSET at or above 0x80000000 is a guest address of its image. SYSTEM.CNF and the executable
// exist from the start with default contents; writes past the end of a file make it longer.
using System.Globalization;
using System.Text;

namespace MakeDisc;

public static class Spec
{
    public static (List<(string Name, byte[] Data)> Files, List<(string Name, int Lba)> PlaceAt) Load(string specPath)
    {
        var files = new List<(string Name, byte[] Data)>
        {
            ("SYSTEM.CNF", Executable.DefaultSystemCnf()),
            (Executable.FileName, Executable.Create()),
        };
        var placeAt = new List<(string Name, int Lba)>();
        string folder = Path.GetDirectoryName(Path.GetFullPath(specPath))!;
        int lineNo = 0;
        foreach (var raw in File.ReadLines(specPath))
        {
            lineNo++;
            var line = StripComment(raw).Trim();
            if (line.Length == 0) continue;
            var w = line.Split((char[]?)null, 4, StringSplitOptions.RemoveEmptyEntries);
            string Where() => $"{specPath}:{lineNo}";
            try
            {
                switch (w[0])
                {
                    case "file":
                        Set(files, w[1], new byte[Number(w[2])]);
                        if (w.Length > 3) placeAt.Add((w[1], (int)Number(w[3])));
                        break;
                    case "from":
                        Set(files, w[1], File.ReadAllBytes(Path.Combine(folder, w[2])));
                        if (w.Length > 3) placeAt.Add((w[1], (int)Number(w[3])));
                        break;
                    case "u32":
                        {
                            var bytes = BitConverter.GetBytes(Number(w[3]));
                            Patch(files, w[1], Number(w[2]), bytes);
                            break;
                        }
                    case "ascii":
                        Patch(files, w[1], Number(w[2]), Text(w[3]));
                        break;
                    default:
                        throw new FormatException($"unknown word '{w[0]}'");
                }
            }
            catch (Exception e) when (e is FormatException or IndexOutOfRangeException or OverflowException)
            {
                throw new FormatException($"{Where()}: {e.Message} in '{line}'", e);
            }
        }
        return (files, placeAt);
    }

    static string StripComment(string line)
    {
        bool quoted = false;
        for (int i = 0; i < line.Length; i++)
        {
            if (line[i] == '"' && (i == 0 || line[i - 1] != '\\')) quoted = !quoted;
            else if (line[i] == '#' && !quoted) return line[..i];
        }
        return line;
    }

    static int IndexOf(List<(string Name, byte[] Data)> files, string name) =>
        files.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));

    static void Set(List<(string Name, byte[] Data)> files, string name, byte[] data)
    {
        int i = IndexOf(files, name);
        if (i >= 0) files[i] = (files[i].Name, data);
        else files.Add((name, data));
    }

    static void Patch(List<(string Name, byte[] Data)> files, string name, uint offset, byte[] bytes)
    {
        int i = IndexOf(files, name);
        if (i < 0) throw new FormatException($"no file '{name}' (declare it with `file` or `from` first)");
        int at = string.Equals(name, Executable.FileName, StringComparison.OrdinalIgnoreCase) && offset >= 0x80000000u
            ? Executable.Offset(offset) : (int)offset;
        var data = files[i].Data;
        if (at + bytes.Length > data.Length) Array.Resize(ref data, at + bytes.Length);
        bytes.CopyTo(data, at);
        files[i] = (files[i].Name, data);
    }

    static uint Number(string s) =>
        s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
            ? uint.Parse(s[2..], NumberStyles.HexNumber, CultureInfo.InvariantCulture)
            : s.StartsWith('-') ? unchecked((uint)int.Parse(s, CultureInfo.InvariantCulture)) : uint.Parse(s, CultureInfo.InvariantCulture);

    static byte[] Text(string quoted)
    {
        quoted = quoted.Trim();
        if (quoted.Length < 2 || quoted[0] != '"' || quoted[^1] != '"') throw new FormatException("text must be in double quotes");
        var sb = new StringBuilder();
        for (int i = 1; i < quoted.Length - 1; i++)
        {
            char ch = quoted[i];
            if (ch == '\\' && i + 1 < quoted.Length - 1)
            {
                ch = quoted[++i] switch { 'n' => '\n', 'r' => '\r', '0' => '\0', var other => other };
            }
            sb.Append(ch);
        }
        sb.Append('\0');
        return Encoding.ASCII.GetBytes(sb.ToString());
    }
}
