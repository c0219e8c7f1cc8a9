// Stand-in for the SDK's graphics library: a plain stand-in that draws nothing. It keeps the 1024x512
// 16-bit VRAM so that what the game uploads, moves, clears and reads back stays consistent.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibGpu
{
    const int Width = 1024, Height = 512;
    static readonly ushort[] Vram = new ushort[Width * Height];

    // A RECT is four shorts: x, y, w, h.
    static (int X, int Y, int W, int H) Rect(IMemory m, uint rect) =>
        ((short)m.ReadU16(rect), (short)m.ReadU16(rect + 2), (short)m.ReadU16(rect + 4), (short)m.ReadU16(rect + 6));

    static int At(int x, int y) => (y & (Height - 1)) * Width + (x & (Width - 1));

    /// <summary>LoadImage(RECT*, u_long* p): guest memory to VRAM.</summary>
    public static void LoadImage(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = Rect(m, c.A0);
        uint p = c.A1;
        for (int j = 0; j < h; j++)
            for (int i = 0; i < w; i++, p += 2) Vram[At(x + i, y + j)] = m.ReadU16(p);
        c.V0 = 0;
    }

    /// <summary>StoreImage(RECT*, u_long* p): VRAM to guest memory.</summary>
    public static void StoreImage(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = Rect(m, c.A0);
        uint p = c.A1;
        for (int j = 0; j < h; j++)
            for (int i = 0; i < w; i++, p += 2) m.WriteU16(p, Vram[At(x + i, y + j)]);
        c.V0 = 0;
    }

    /// <summary>MoveImage(RECT*, x, y): copies a VRAM rectangle to (x, y).</summary>
    public static void MoveImage(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = Rect(m, c.A0);
        int dx = (int)c.A1, dy = (int)c.A2;
        if (w > 0 && h > 0)
        {
            var copy = new ushort[w * h];
            for (int j = 0; j < h; j++)
                for (int i = 0; i < w; i++) copy[j * w + i] = Vram[At(x + i, y + j)];
            for (int j = 0; j < h; j++)
                for (int i = 0; i < w; i++) Vram[At(dx + i, dy + j)] = copy[j * w + i];
        }
        c.V0 = 0;
    }

    /// <summary>ClearImage(RECT*, r, g, b): fills a VRAM rectangle with a 15-bit colour.</summary>
    public static void ClearImage(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = Rect(m, c.A0);
        ushort colour = (ushort)(((c.A1 & 0xFF) >> 3) | (((c.A2 & 0xFF) >> 3) << 5) | (((c.A3 & 0xFF) >> 3) << 10));
        for (int j = 0; j < h; j++)
            for (int i = 0; i < w; i++) Vram[At(x + i, y + j)] = colour;
        c.V0 = 0;
    }

    /// <summary>DrawOTag(ordering table): draws nothing.</summary>
    public static void DrawOTag(CpuContext c, IMemory m) { }

    /// <summary>DrawPrim(primitive): draws nothing.</summary>
    public static void DrawPrim(CpuContext c, IMemory m) { }

    /// <summary>PutDispEnv(DISPENV*): returns the environment.</summary>
    public static void PutDispEnv(CpuContext c, IMemory m) => c.V0 = c.A0;

    /// <summary>PutDrawEnv(DRAWENV*): returns the environment.</summary>
    public static void PutDrawEnv(CpuContext c, IMemory m) => c.V0 = c.A0;

    /// <summary>DrawSync(mode): nothing is ever queued, so 0.</summary>
    public static void DrawSync(CpuContext c, IMemory m) => c.V0 = 0;
}
