// The translation left these routines out. Their machine code is on the disc, so each one
// runs the original code at its address through the interpreter.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interpreter;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Gives each routine of this class a C# entry point in the same way: each method hands c and m
    /// to R3000A.Run with that routine's fixed guest address. No state is kept here, so whatever
    /// the routine reads or leaves behind passes only through c and m. These addresses lie in the
    /// same range as those of Crash_Bandicoot_3_Warped_main, from 0x8001xxxx to 0x8005xxxx. So the
    /// class a method belongs to, not its address alone, tells the two sets apart.
    /// </summary>
    public static void func_80014160(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x80014160u);
    public static void func_80014930(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x80014930u);
    public static void func_800160B0(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x800160B0u);
    public static void func_80016254(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x80016254u);
    public static void func_800196AC(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x800196ACu);
    public static void func_8001E374(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8001E374u);
    public static void func_8001FB10(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8001FB10u);
    public static void func_80021608(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x80021608u);
    public static void func_800244CC(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x800244CCu);
    public static void func_8002C098(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8002C098u);
    public static void func_8002D208(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8002D208u);
    public static void func_80032F9C(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x80032F9Cu);
    /// <summary>
    /// This is the only name here with text after the number. The address given to Run is still
    /// plain 0x8003BBF0.
    /// </summary>
    public static void func_8003BBF0_spyro(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8003BBF0u);
    public static void func_8003D028(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8003D028u);
    public static void func_8003E858(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8003E858u);
    public static void func_800411CC(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x800411CCu);
    public static void func_80048030(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x80048030u);
    public static void func_80049044(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x80049044u);
    public static void func_8004B5D4(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8004B5D4u);
    public static void func_8004DDDC(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8004DDDCu);
}
