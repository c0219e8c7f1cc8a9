// Stand-in for the runtime's guest-memory interface that every translated routine receives.
using RecompOne.Runtime.Cdrom;

namespace RecompOne.Runtime.Memory;

public interface IMemory
{
    byte ReadU8(uint address);
    ushort ReadU16(uint address);
    uint ReadU32(uint address);
    void WriteU8(uint address, byte value);
    void WriteU16(uint address, ushort value);
    void WriteU32(uint address, uint value);
    void SetCd(CdController cd);
}
