/*
 * Describes one loadable code overlay to the runtime through fixed metadata and an address-keyed
 * table of translated routines. Name, LbaStart, Base and Size are constants returned on every
 * read. Functions maps guest addresses to static methods that each take a CpuContext and an
 * IMemory. Every key in the table is word-aligned and lies inside the window set by Base and Size.
 * Nothing here holds mutable state beyond the single dictionary built when an instance is created.
 */
using System;
using System.Collections.Generic;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Overlay dispatch table for the warpscus overlay.
/// </summary>
public sealed class WarpscusDispatchTable : IOverlay
{
    /// <summary>
    /// Fixed identifier string for this overlay, returned unchanged on each access; it matches the
    /// suffix of the class whose methods fill the table below.
    /// </summary>
    public string Name => "warpscus";
    /// <summary>
    /// Constant 1505, not derived from Base or Size, so changing the overlay's layout does not
    /// update it and it has to be edited by hand.
    /// </summary>
    public int LbaStart => 1505;
    /// <summary>
    /// Start address of the overlay window, with Size giving the span from here, so the window is
    /// 0x8006EA78 up to but not including 0x8006EA78 + 0x3800 = 0x80072278; the lowest table key,
    /// 0x8006EB2C, sits 0xB4 bytes past this base.
    /// </summary>
    public uint Base => 0x8006EA78u;
    /// <summary>
    /// Span of the window in bytes, 0x3800 = 14336; the highest table key, 0x80072194, lies 0xE4
    /// bytes below the exclusive end 0x80072278, so every entry stays in range and any new entry
    /// must too.
    /// </summary>
    public uint Size => 0x00003800u;

    /// <summary>
    /// Built once per instance by a collection initializer and exposed only through a read-only
    /// interface. The keys are guest entry addresses in ascending order, each a multiple of four,
    /// and each value is the translated routine for that address, called with the CPU state and
    /// memory. The initializer assigns through the indexer rather than calling Add, so a repeated
    /// key would silently replace the earlier delegate instead of throwing. Keep new keys unique,
    /// word-aligned and inside Base to Base + Size.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>>
    {
        [0x8006EB2Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8006EB2C,
        [0x8006EC9Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8006EC9C,
        [0x8006ECF4u] = Crash_Bandicoot_3_Warped_warpscus.func_8006ECF4,
        [0x8006EDCCu] = Crash_Bandicoot_3_Warped_warpscus.func_8006EDCC,
        [0x8006EE04u] = Crash_Bandicoot_3_Warped_warpscus.func_8006EE04,
        [0x8006EED0u] = Crash_Bandicoot_3_Warped_warpscus.func_8006EED0,
        [0x8006F038u] = Crash_Bandicoot_3_Warped_warpscus.func_8006F038,
        [0x8006F118u] = Crash_Bandicoot_3_Warped_warpscus.func_8006F118,
        [0x8006F21Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8006F21C,
        [0x8006F280u] = Crash_Bandicoot_3_Warped_warpscus.func_8006F280,
        [0x8006F3C4u] = Crash_Bandicoot_3_Warped_warpscus.func_8006F3C4,
        [0x8006F514u] = Crash_Bandicoot_3_Warped_warpscus.func_8006F514,
        [0x8006F59Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8006F59C,
        [0x8006F64Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8006F64C,
        [0x8006F780u] = Crash_Bandicoot_3_Warped_warpscus.func_8006F780,
        [0x8006F7E0u] = Crash_Bandicoot_3_Warped_warpscus.func_8006F7E0,
        [0x8006F8A8u] = Crash_Bandicoot_3_Warped_warpscus.func_8006F8A8,
        [0x8006F9B8u] = Crash_Bandicoot_3_Warped_warpscus.func_8006F9B8,
        [0x8006FAE0u] = Crash_Bandicoot_3_Warped_warpscus.func_8006FAE0,
        [0x8006FC20u] = Crash_Bandicoot_3_Warped_warpscus.func_8006FC20,
        [0x8006FCACu] = Crash_Bandicoot_3_Warped_warpscus.func_8006FCAC,
        [0x8006FE28u] = Crash_Bandicoot_3_Warped_warpscus.func_8006FE28,
        [0x8006FE5Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8006FE5C,
        [0x8006FF00u] = Crash_Bandicoot_3_Warped_warpscus.func_8006FF00,
        [0x8006FFF0u] = Crash_Bandicoot_3_Warped_warpscus.func_8006FFF0,
        [0x8007060Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8007060C,
        [0x80070760u] = Crash_Bandicoot_3_Warped_warpscus.func_80070760,
        [0x800708C0u] = Crash_Bandicoot_3_Warped_warpscus.func_800708C0,
        [0x80070E80u] = Crash_Bandicoot_3_Warped_warpscus.func_80070E80,
        [0x80070EF4u] = Crash_Bandicoot_3_Warped_warpscus.func_80070EF4,
        [0x80070EFCu] = Crash_Bandicoot_3_Warped_warpscus.func_80070EFC,
        [0x80070F04u] = Crash_Bandicoot_3_Warped_warpscus.func_80070F04,
        [0x80070F0Cu] = Crash_Bandicoot_3_Warped_warpscus.func_80070F0C,
        [0x80070F28u] = Crash_Bandicoot_3_Warped_warpscus.func_80070F28,
        [0x80070F50u] = Crash_Bandicoot_3_Warped_warpscus.func_80070F50,
        [0x80070FECu] = Crash_Bandicoot_3_Warped_warpscus.func_80070FEC,
        [0x8007101Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8007101C,
        [0x80071074u] = Crash_Bandicoot_3_Warped_warpscus.func_80071074,
        [0x8007110Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8007110C,
        [0x8007113Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8007113C,
        [0x80071194u] = Crash_Bandicoot_3_Warped_warpscus.func_80071194,
        [0x8007121Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8007121C,
        [0x8007134Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8007134C,
        [0x800713DCu] = Crash_Bandicoot_3_Warped_warpscus.func_800713DC,
        [0x80071408u] = Crash_Bandicoot_3_Warped_warpscus.func_80071408,
        [0x80071448u] = Crash_Bandicoot_3_Warped_warpscus.func_80071448,
        [0x80071470u] = Crash_Bandicoot_3_Warped_warpscus.func_80071470,
        [0x800714ACu] = Crash_Bandicoot_3_Warped_warpscus.func_800714AC,
        [0x80071500u] = Crash_Bandicoot_3_Warped_warpscus.func_80071500,
        [0x8007152Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8007152C,
        [0x80071564u] = Crash_Bandicoot_3_Warped_warpscus.func_80071564,
        [0x80071590u] = Crash_Bandicoot_3_Warped_warpscus.func_80071590,
        [0x800715B4u] = Crash_Bandicoot_3_Warped_warpscus.func_800715B4,
        [0x80071630u] = Crash_Bandicoot_3_Warped_warpscus.func_80071630,
        [0x80071648u] = Crash_Bandicoot_3_Warped_warpscus.func_80071648,
        [0x80071660u] = Crash_Bandicoot_3_Warped_warpscus.func_80071660,
        [0x800716A0u] = Crash_Bandicoot_3_Warped_warpscus.func_800716A0,
        [0x8007170Cu] = Crash_Bandicoot_3_Warped_warpscus.func_8007170C,
        [0x80071758u] = Crash_Bandicoot_3_Warped_warpscus.func_80071758,
        [0x800717D8u] = Crash_Bandicoot_3_Warped_warpscus.func_800717D8,
        [0x80071880u] = Crash_Bandicoot_3_Warped_warpscus.func_80071880,
        [0x800718D0u] = Crash_Bandicoot_3_Warped_warpscus.func_800718D0,
        [0x80071930u] = Crash_Bandicoot_3_Warped_warpscus.func_80071930,
        [0x80071974u] = Crash_Bandicoot_3_Warped_warpscus.func_80071974,
        [0x800719D8u] = Crash_Bandicoot_3_Warped_warpscus.func_800719D8,
        [0x80071A64u] = Crash_Bandicoot_3_Warped_warpscus.func_80071A64,
        [0x80071ABCu] = Crash_Bandicoot_3_Warped_warpscus.func_80071ABC,
        [0x80071B5Cu] = Crash_Bandicoot_3_Warped_warpscus.func_80071B5C,
        [0x80071BD0u] = Crash_Bandicoot_3_Warped_warpscus.func_80071BD0,
        [0x80071C54u] = Crash_Bandicoot_3_Warped_warpscus.func_80071C54,
        [0x80071C5Cu] = Crash_Bandicoot_3_Warped_warpscus.func_80071C5C,
        [0x80071C8Cu] = Crash_Bandicoot_3_Warped_warpscus.func_80071C8C,
        [0x80071D38u] = Crash_Bandicoot_3_Warped_warpscus.func_80071D38,
        [0x80071DA8u] = Crash_Bandicoot_3_Warped_warpscus.func_80071DA8,
        [0x80071E14u] = Crash_Bandicoot_3_Warped_warpscus.func_80071E14,
        [0x80072094u] = Crash_Bandicoot_3_Warped_warpscus.func_80072094,
        [0x80072194u] = Crash_Bandicoot_3_Warped_warpscus.func_80072194
    };
}
