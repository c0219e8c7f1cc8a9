// The translation left these routines out. Their machine code is on the disc, so each one
// runs the original code at its address through the interpreter.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interpreter;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Gives each listed routine a C# entry point that runs its guest machine code. Every method
    /// passes the registers c and the guest memory m, untouched, to R3000A.Run together with one
    /// fixed start address. The methods keep no state of their own, so arguments, results and side
    /// effects can only travel through c and m. Most names carry the routine's address, but some
    /// carry a name instead, and then the address appears only in the literal.
    /// </summary>
    public static void func_8001E78C(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8001E78Cu);
    public static void func_80035D08(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x80035D08u);
    public static void func_80038E28(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x80038E28u);
    public static void func_80038E80(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x80038E80u);
    public static void func_8003AF78(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8003AF78u);
    public static void func_80040ED8(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x80040ED8u);
    /// <summary>
    /// 0x8005BA14 and 0x8005BA58 are 0x44 bytes apart. If the routines are contiguous, that leaves
    /// room for at most seventeen 4-byte R3000A instructions before the next one begins.
    /// </summary>
    public static void func_8005BA14(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BA14u);
    /// <summary>
    /// From here to 0x8005BAC0 the starts step by 0x10 and then 0x14 (BA58, BA68, BA78, BA88, BA98,
    /// BAAC, BAC0). So each routine in this run spans at most four or five instructions.
    /// </summary>
    public static void func_8005BA58(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BA58u);
    public static void func_8005BA68(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BA68u);
    public static void func_8005BA78(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BA78u);
    public static void func_8005BA88(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BA88u);
    /// <summary>
    /// These five routines go by a name rather than an address: EnablePAD, DisablePAD, _patch_pad,
    /// _remove_ChgclrPAD and _ExitCard. Renaming one does not change which code runs; only the
    /// literal does.
    /// </summary>
    public static void EnablePAD(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BA98u);
    public static void DisablePAD(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BAACu);
    public static void _patch_pad(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BAC0u);
    public static void _remove_ChgclrPAD(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BB38u);
    /// <summary>
    /// 0x8005BBA8, BBB8, BBC8 and _ExitCard at BBD8 again start 0x10 apart.
    /// </summary>
    public static void func_8005BBA8(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BBA8u);
    public static void func_8005BBB8(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BBB8u);
    public static void func_8005BBC8(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BBC8u);
    public static void _ExitCard(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BBD8u);
    public static void func_8005BEEC(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BEECu);
    public static void func_8005BF40(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BF40u);
    public static void func_8005BF70(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BF70u);
    public static void func_8005BF9C(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BF9Cu);
    public static void func_8005BFB0(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BFB0u);
    public static void func_8005BFCC(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BFCCu);
    public static void func_8005BFE0(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BFE0u);
    public static void func_8005BFF0(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005BFF0u);
    public static void func_8005C800(CpuContext c, IMemory m) => R3000A.Run(c, m, 0x8005C800u);
}
