namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class Crash_Bandicoot_3_Warped_spyro {
}
