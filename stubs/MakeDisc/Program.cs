// Stand-in for the user's disc: command line of the disc maker.
//   dotnet run --project stubs/MakeDisc -- <out.cue> <spec.txt>
using MakeDisc;

if (args.Length != 2)
{
    Console.Error.WriteLine("usage: MakeDisc <out.cue> <spec.txt>");
    return 2;
}
try
{
    var (files, placeAt) = Spec.Load(args[1]);
    DiscImage.Write(args[0], files, placeAt);
    Console.WriteLine($"wrote {args[0]} and {Path.ChangeExtension(args[0], ".bin")} ({files.Count} files)");
    return 0;
}
catch (Exception e) when (e is IOException or FormatException or ArgumentException)
{
    Console.Error.WriteLine($"MakeDisc: {e.Message}");
    return 1;
}
