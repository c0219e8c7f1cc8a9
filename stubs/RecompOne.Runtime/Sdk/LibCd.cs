// Stand-in for the SDK's CD library, run against the disc that Entry attached to the memory
// (PSMemory.Cd). Reads finish at once: the read routines copy sectors to guest memory before they
// return, and the sync routines report "complete". Results go in V0; the SDK's success value is 1.
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibCd
{
    // Drive commands (first argument of CdControl) and sync results, as the SDK numbers them.
    const byte Setloc = 0x02, Play = 0x03, ReadN = 0x06, Standby = 0x07, Stop = 0x08, Pause = 0x09, Init = 0x0A,
        Setmode = 0x0E, GetlocL = 0x10, GetlocP = 0x11, SeekL = 0x15, SeekP = 0x16, ReadS = 0x1B;
    const uint NoIntr = 0, DataReady = 1, Complete = 2;
    // Drive status bits: spindle on, reading, playing.
    const byte StatStandby = 0x02, StatRead = 0x20, StatPlay = 0x80;

    static int _loc;                 // the set location (LBA)
    static byte _mode, _lastCom, _status;
    static bool _reading, _readFailed;
    static readonly byte[] _result = new byte[8];     // result bytes of the last command
    static readonly byte[] _sector = new byte[DiscFs.SectorBytes]; // sector buffer of a ReadN/ReadS
    static int _sectorLba, _sectorOffset;
    static bool _sectorReady;
    static uint _syncCallback, _readyCallback, _readCallback, _dataCallback;

    static CdController? Drive(IMemory m) => (m as PSMemory)?.Cd;

    // CdInit(): V0=1.
    public static void CdInit(CpuContext c, IMemory m)
    {
        Reset();
        c.V0 = 1;
    }

    // CdReset(mode): V0=1.
    public static void CdReset(CpuContext c, IMemory m)
    {
        Reset();
        c.V0 = 1;
    }

    static void Reset()
    {
        _mode = 0;
        _lastCom = 0;
        _status = StatStandby;
        _reading = _sectorReady = _readFailed = false;
    }

    // CdControl(com, u_char *param, u_char *result): V0=1. The three forms differ only in how
    // long the real drive makes the caller wait.
    public static void CdControl(CpuContext c, IMemory m) => Control(c, m);

    public static void CdControlB(CpuContext c, IMemory m) => Control(c, m);

    public static void CdControlF(CpuContext c, IMemory m) => Control(c, m);

    static void Control(CpuContext c, IMemory m)
    {
        byte com = (byte)c.A0;
        uint param = c.A1, result = c.A2;
        int resultBytes = 1;
        switch (com)
        {
            case Setloc:
                if (param != 0) _loc = ReadPos(m, param);
                break;
            case ReadN or ReadS:
                if (param != 0) _loc = ReadPos(m, param);
                _reading = true;
                _status = StatStandby | StatRead;
                NextSector(m);
                break;
            case Play:
                if (param != 0) _loc = ReadPos(m, param);
                _reading = _sectorReady = false;
                _status = StatStandby | StatPlay;
                break;
            case SeekL or SeekP:
                if (param != 0) _loc = ReadPos(m, param);
                _reading = _sectorReady = false;
                _status = StatStandby;
                break;
            case Standby or Stop or Pause or Init:
                _reading = _sectorReady = false;
                _status = com == Stop ? (byte)0 : StatStandby;
                if (com == Init) _mode = 0;
                break;
            case Setmode:
                if (param != 0) _mode = m.ReadU8(param);
                break;
        }
        Array.Clear(_result);
        _result[0] = _status;
        int at = Position();
        if (com == GetlocL)
        {
            // The header of the current sector: min, sec, frame, mode, then the subheader bytes.
            WritePos(_result, 0, at + 150);
            _result[3] = 2;
            resultBytes = 8;
        }
        else if (com == GetlocP)
        {
            // Track 1, index 1, the position within the track, then the position on the disc.
            _result[0] = 1;
            _result[1] = 1;
            WritePos(_result, 2, at);
            WritePos(_result, 5, at + 150);
            resultBytes = 8;
        }
        _lastCom = com;
        if (result != 0) WriteBytes(m, result, resultBytes);
        c.V0 = 1;
    }

    // The sector the drive's head is on: the one in the sector buffer while reading.
    static int Position() => _reading && _sectorReady ? _sectorLba : _loc;

    // CdRead(sectors, u_long *buf, mode): copies the sectors from the set location into guest
    // memory (the dispatcher hears about it), then runs the read callback with "complete". V0=1,
    // or 0 when no disc is attached.
    public static void CdRead(CpuContext c, IMemory m)
    {
        int count = (int)c.A0;
        uint buf = c.A1;
        _mode = (byte)c.A2;
        _reading = _sectorReady = false;
        _lastCom = ReadN;
        var drive = Drive(m);
        _readFailed = drive == null;
        if (drive == null)
        {
            c.V0 = 0;
            return;
        }
        drive.ReadSectors(_loc, count, buf);
        _loc += count;
        _status = StatStandby;
        RunCallback(c, m, _readCallback, Complete);
        c.V0 = 1;
    }

    // CdReadSync(mode, u_char *result): sectors still to read, always 0 (-1 when the read failed).
    public static void CdReadSync(CpuContext c, IMemory m)
    {
        if (c.A1 != 0) m.WriteU8(c.A1, _status);
        c.V0 = _readFailed ? 0xFFFFFFFFu : 0;
    }

    // CdDataSync(mode): 0, the transfer is done.
    public static void CdDataSync(CpuContext c, IMemory m) => c.V0 = 0;

    // CdSync(mode, u_char *result): CdlComplete; the last command's result bytes go to *result.
    public static void CdSync(CpuContext c, IMemory m)
    {
        if (c.A1 != 0) WriteBytes(m, c.A1, _result.Length);
        c.V0 = Complete;
    }

    // CdReady(mode, u_char *result): CdlDataReady while a ReadN/ReadS is on (each call after a
    // sector was taken brings the next one), else CdlNoIntr.
    public static void CdReady(CpuContext c, IMemory m)
    {
        if (_reading && !_sectorReady) NextSector(m);
        if (c.A1 != 0) m.WriteU8(c.A1, _status);
        c.V0 = _sectorReady ? DataReady : NoIntr;
    }

    // CdGetSector(void *madr, size in words): copies the next bytes of the sector buffer. V0=1.
    public static void CdGetSector(CpuContext c, IMemory m)
    {
        int n = Math.Min((int)c.A1 * 4, _sector.Length - _sectorOffset);
        CdController.CopyToGuest(m, c.A0, _sector.AsSpan(_sectorOffset, n));
        _sectorOffset += n;
        if (_sectorOffset >= _sector.Length) _sectorReady = false;
        c.V0 = 1;
    }

    static void NextSector(IMemory m)
    {
        var drive = Drive(m);
        if (drive == null) return;
        drive.Disc.ReadSector(_loc, _sector);
        _sectorLba = _loc++;
        _sectorOffset = 0;
        _sectorReady = true;
    }

    // The callback setters store the guest function and return the previous one. Only the read
    // callback runs (at the end of CdRead): the game's streaming waits for it.
    public static void CdDataCallback(CpuContext c, IMemory m) => Swap(c, ref _dataCallback);

    public static void CdReadCallback(CpuContext c, IMemory m) => Swap(c, ref _readCallback);

    public static void CdReadyCallback(CpuContext c, IMemory m) => Swap(c, ref _readyCallback);

    public static void CdSyncCallback(CpuContext c, IMemory m) => Swap(c, ref _syncCallback);

    static void Swap(CpuContext c, ref uint slot)
    {
        uint old = slot;
        slot = c.A0;
        c.V0 = old;
    }

    // Runs a guest callback(status, result) and keeps the caller's RA and SP.
    static void RunCallback(CpuContext c, IMemory m, uint function, uint status)
    {
        if (function == 0) return;
        uint ra = c.RA, sp = c.SP;
        c.A0 = status;
        c.A1 = 0;
        Dispatcher.Call(c, m, function);
        c.RA = ra;
        c.SP = sp;
    }

    // CdFlush(): nothing is queued; a sector waiting in the buffer is dropped.
    public static void CdFlush(CpuContext c, IMemory m) => _sectorReady = false;

    public static void CdLastCom(CpuContext c, IMemory m) => c.V0 = _lastCom;

    // CdMix(CdlATV *vol): V0=1 (there is no sound output).
    public static void CdMix(CpuContext c, IMemory m) => c.V0 = 1;

    public static void CdMode(CpuContext c, IMemory m) => c.V0 = _mode;

    public static void CdStatus(CpuContext c, IMemory m) => c.V0 = _status;

    // CdSearchFile(CdlFILE *fp, char *name): fills {CdlLOC pos, u_long size, char name[16]} and
    // returns fp, or 0 when the disc has no such file.
    public static void CdSearchFile(CpuContext c, IMemory m)
    {
        uint fp = c.A0;
        string name = Bios.ReadString(m, c.A1, 64);
        var drive = Drive(m);
        if (drive == null || !drive.Disc.TryFind(name, out int lba, out int size))
        {
            c.V0 = 0;
            return;
        }
        var pos = new byte[4];
        WritePos(pos, 0, lba + 150);
        for (int i = 0; i < 4; i++) m.WriteU8(fp + (uint)i, pos[i]);
        m.WriteU32(fp + 4, (uint)size);
        string shortName = name[(name.LastIndexOfAny(['\\', '/', ':']) + 1)..];
        for (int i = 0; i < 16; i++) m.WriteU8(fp + 8 + (uint)i, i < Math.Min(shortName.Length, 15) ? (byte)shortName[i] : (byte)0);
        c.V0 = fp;
    }

    // A CdlLOC in guest memory: BCD minute, second, sector of the absolute position (which counts
    // the 150-sector lead-in) -> LBA.
    static int ReadPos(IMemory m, uint param) =>
        (FromBcd(m.ReadU8(param)) * 60 + FromBcd(m.ReadU8(param + 1))) * 75 + FromBcd(m.ReadU8(param + 2)) - 150;

    static void WritePos(byte[] dest, int at, int sectors)
    {
        dest[at] = ToBcd(sectors / 75 / 60);
        dest[at + 1] = ToBcd(sectors / 75 % 60);
        dest[at + 2] = ToBcd(sectors % 75);
    }

    static void WriteBytes(IMemory m, uint address, int count)
    {
        for (int i = 0; i < count; i++) m.WriteU8(address + (uint)i, _result[i]);
    }

    static int FromBcd(byte b) => (b >> 4) * 10 + (b & 15);

    static byte ToBcd(int v) => (byte)(v / 10 << 4 | v % 10);
}
