// Stand-in for the runtime's CD drive: copies files and sectors of the attached disc into guest
// memory, and tells the dispatcher about every sector read so that code overlays come and go.
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Cdrom;

public sealed class CdController
{
    readonly IMemory _memory;

    public CdController(DiscFs disc, IMemory memory)
    {
        Disc = disc;
        _memory = memory;
    }

    internal DiscFs Disc { get; }

    // Copies bytes [skip, skip+length) of a disc file to guest memory at address.
    public void LoadToMemory(string name, uint address, int skip, int length)
    {
        if (!Disc.TryFind(name, out int lba, out int size))
            throw new FileNotFoundException($"'{name}' is not on the disc {Disc.ImagePath}", name);
        if (skip + length > size)
            throw new InvalidDataException($"'{name}' on the disc {Disc.ImagePath} holds {size} bytes, {skip + length} are needed");
        var sector = new byte[DiscFs.SectorBytes];
        int done = 0;
        while (done < length)
        {
            int pos = skip + done;
            Disc.ReadSector(lba + pos / DiscFs.SectorBytes, sector);
            int at = pos % DiscFs.SectorBytes, n = Math.Min(DiscFs.SectorBytes - at, length - done);
            CopyToGuest(_memory, address + (uint)done, sector.AsSpan(at, n));
            done += n;
        }
    }

    // Copies count whole sectors from lba on to guest memory at address, then lets the dispatcher
    // load the overlay whose image starts there.
    internal void ReadSectors(int lba, int count, uint address)
    {
        var sector = new byte[DiscFs.SectorBytes];
        for (int i = 0; i < count; i++)
        {
            Disc.ReadSector(lba + i, sector);
            CopyToGuest(_memory, address + (uint)(i * DiscFs.SectorBytes), sector);
        }
        Dispatcher.NotifyRead(lba, address);
    }

    // Bulk copy into main RAM when the range lies in it, byte writes otherwise.
    internal static void CopyToGuest(IMemory m, uint address, ReadOnlySpan<byte> data)
    {
        uint phys = address & 0x1FFFFFFF;
        if (m is PSMemory ps && phys + (ulong)data.Length <= (ulong)ps.Ram.Length)
        {
            data.CopyTo(ps.Ram[(int)phys..]);
            return;
        }
        for (int i = 0; i < data.Length; i++) m.WriteU8(address + (uint)i, data[i]);
    }
}
