/*
 * Periodically checks the current process's loaded modules against a fixed list of file names and
 * ends the process at once on any match.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using System.Diagnostics;
using System.Timers;
using System.Net.Http;

public class DllInjectionProtector
{
    private static readonly string[] UnauthorizedDlls = { "suspicious.dll", "malicious.dll" };
    private readonly System.Timers.Timer _timer;

    public DllInjectionProtector(double interval)
    {
        // The interval is in milliseconds, and enabling the timer here starts the checks on
        // construction, before Start is called.
        _timer = new System.Timers.Timer(interval);
        _timer.Elapsed += CheckForUnauthorizedDlls;
        _timer.AutoReset = true;
        _timer.Enabled = true;
    }

    private void CheckForUnauthorizedDlls(object sender, ElapsedEventArgs e)
    {
        try
        {
            using (Process currentProcess = Process.GetCurrentProcess())
            {
                foreach (ProcessModule module in currentProcess.Modules)
                {
                    // Only the file name is compared, ignoring case and path, so "Malicious.DLL"
                    // matches from any folder.
                    if (UnauthorizedDlls.Any(dll => module.ModuleName.Equals(dll, StringComparison.OrdinalIgnoreCase)))
                    {
                        // FailFast ends the process without running the catch below.
                        Environment.FailFast("Unauthorized DLL injection detected.");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // A failed scan is only logged, and the next tick tries again.
            Console.WriteLine("Error checking for DLLs: " + ex.Message);
        }
    }

    public void Start()
    {
        _timer.Start();
    }

    public void Stop()
    {
        _timer.Stop();
    }
}
