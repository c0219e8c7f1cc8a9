/*
 * Fixed settings for the recompiled program: entry address, module tag list, PGXP and libultra
 * flags set false, referenced ROM size, and no mod asset stream.
 */
#pragma warning disable CS8981

namespace Recompiled
{
    public static class ModConfig
    {
        public static readonly uint OriginalEntrypoint = 0x80013000;
        public static readonly uint[] ModuleTags = new[] { 0x55cc8fbbu };
        public static readonly bool Pgxp = false;
        public static readonly bool Libultra = false;
        public static readonly uint ReferencedRomSize = 0x10B9700;
        public static readonly System.IO.Stream? ModAssetsStream = null;
    }
}
