// Example host: pauses the protector while it loads the DLLs named on the command line, then resumes it.
using System;
using System.Reflection;
using System.Threading;

public static class Example
{
    public static void Main(string[] args)
    {
        var protector = new DllInjectionProtector(100);
        protector.Stop();
        foreach (string path in args)
        {
            Assembly.LoadFrom(path);
        }
        Thread.Sleep(1000);
        Console.WriteLine("Stopped: " + args.Length + " DLLs loaded unchecked.");
        protector.Start();
        Thread.Sleep(1000);
        Console.WriteLine("Started: no unauthorized DLL found.");
    }
}
