/*
 * Creates emulated memory, enables the dispatcher's dynamic-code fallback, and runs the entry
 * inside the runtime, passing any first argument as the cue path.
 */
using System;
using System.IO;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

class Program
{
    static int Main(string[] args)
    {
       // Uses the executable's directory when neither settings file exists in the current one.
       if (!File.Exists("interface.ini") && !File.Exists("settings.json")) Environment.CurrentDirectory = AppContext.BaseDirectory;  

        var memory = new PSMemory(8388608u);
        Dispatcher.DynamicCodeFallback = true;
        Runtime.Run(() =>
        {
            Recompiled.Entry.Run(memory, args.Length > 0 ? args[0] : null);
        });
        return 0;
    }
}
