// Stand-in for the host's mod loading: the code names no mod format, so there is nothing to load.
namespace RecompOne.Runtime.Modding;

public static class ModLoader
{
    public static void LoadAll()
    {
    }
}
