using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests;

// The dynamic-code fallback, seen through the game's own routines: InitCARD (translated) calls
// func_8005BBA8, a routine the translation left out, which runs the machine code in guest memory.
public class InterpreterTests
{
    [Fact]
    public void InitCardRunsTheLeftOutRoutineFromMemory()
    {
        var m = Machine.Join();
        var c = new CpuContext { SP = 0x801FFF00, RA = 0x80012340, S0 = 0xABCD, A0 = 0x100 };
        m.WriteU32(0x80060868, 7); // the pad flag word: nonzero, so InitCARD passes its a0 on

        // func_8005BBA8: v0 = ReadInitPadFlag() + a0, stored at 0x80010100 (the call goes back
        // into the translated ReadInitPadFlag at 0x8005B764).
        Machine.Place(m, 0x8005BBA8,
            0x27BDFFE8, // addiu sp, sp, -24
            0xAFBF0010, // sw    ra, 16(sp)
            0x0C016DD9, // jal   0x8005B764
            0xAFA40014, // sw    a0, 20(sp)      (delay slot)
            0x8FA40014, // lw    a0, 20(sp)
            0x00441021, // addu  v0, v0, a0
            0x3C088001, // lui   t0, 0x8001
            0xAD020100, // sw    v0, 0x100(t0)
            0x8FBF0010, // lw    ra, 16(sp)
            0x03E00008, // jr    ra
            0x27BD0018); // addiu sp, sp, 24     (delay slot)

        Dispatcher.Call(c, m, 0x8005B6A0); // InitCARD

        Assert.Equal(0x107u, m.ReadU32(0x80010100));
        Assert.Equal(0x801FFF00u, c.SP);
        Assert.Equal(0xABCDu, c.S0);
        Assert.Equal(0x80012340u, c.RA);
    }

}
