using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Tests
{
    // Starts a built program under mono in a terminal (script), as Mono's Console.ReadKey returns at
    // once without one; waits for its first line, and presses Enter to stop it.
    public class RunningProgram : IDisposable
    {
        private readonly Process process;

        public RunningProgram(string exe, string readyLine)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
            process = Process.Start(new ProcessStartInfo("script", "-qfec \"mono '" + path + "'\" /dev/null")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            if (ReadLine() != readyLine)
                throw new InvalidOperationException(exe + " did not start");
        }

        public string ReadLine()
        {
            Task<string> line = process.StandardOutput.ReadLineAsync();
            // Drops the terminal's control sequences.
            return line.Wait(TimeSpan.FromSeconds(30)) ? Regex.Replace(line.Result, "\x1b(\\[[^a-zA-Z]*)?[a-zA-Z=>]", "") : null;
        }

        public void Dispose()
        {
            process.StandardInput.WriteLine();
            if (!process.WaitForExit(10000))
                process.Kill();
        }
    }
}
