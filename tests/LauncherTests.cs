/*
 * Checks the launcher end to end. Each test passes command-line words to Run. Run starts the
 * launcher through the dotnet host, captures its standard output, and asserts the shared frame:
 * exit code 0, the start line first and the stop line present. Each test then checks the logged
 * arguments, the exporter command line and the exporter's started text.
 */
using Common.Resources;
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace BelvaTro.Tests
{
    /// <summary>
    /// Runs the built launcher as a child process with stubs/ as its working directory, as a user
    /// runs it beside the exporters, and reads what it prints.
    /// </summary>
    public class LauncherTests
    {
        /// <summary>
        /// Returns the whole standard output. Standard error is not redirected, so anything the
        /// launcher writes there is not in the result.
        /// </summary>
        private static string Run(params string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo("dotnet")
            {
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs"))
            };
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "BelvaTro.dll"));
            foreach (string arg in args)
            {
                // ArgumentList passes each word as its own argument, so the words need no quoting
                // or escaping.
                info.ArgumentList.Add(arg);
            }
            using Process process = Process.Start(info);
            // Read to the end: the pipe closes only once the launcher and the exporter it started
            // have both exited.
            string output = process.StandardOutput.ReadToEnd();
            // ExitCode can only be read once the process has exited.
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
            // StartsWith requires the start line to come before any other output.
            Assert.StartsWith(LogResource.SystemStarted, output);
            Assert.Contains(LogResource.SystemStopped, output);
            return output;
        }

        [Fact]
        public void EdiWatcherStartsEdiExporterWithTheArgumentAsTyped()
        {
            string output = Run("Start-Edi-Watcher");
            Assert.Contains(string.Format(LogResource.EdiArgumentsPassed, "Start-Edi-Watcher"), output);
            Assert.Contains("EdiExporter.exe Start-Edi-Watcher", output);
            Assert.Contains(LogResource.EdiSystemStarted, output);
        }

        [Fact]
        public void AS400ExporterStartsAS400Exporter()
        {
            string output = Run("START-AS400EXPORTER");
            Assert.Contains(string.Format(LogResource.AS400ArgumentsPassed, "START-AS400EXPORTER"), output);
            Assert.Contains("AS400Exporter.exe START-AS400EXPORTER", output);
            Assert.Contains(LogResource.AS400SystemStarted, output);
        }

        [Fact]
        public void JdeExportStartsJdeExporterWithBothWordsAsTyped()
        {
            string output = Run("data-export", "Item-Availability");
            Assert.Contains(string.Format(LogResource.JdeArgumentsPassed, "data-export", "Item-Availability"), output);
            Assert.Contains("JdeExporter.exe data-export Item-Availability", output);
            Assert.Contains(LogResource.JdeSystemStarted, output);
        }

        [Fact]
        public void AnyOtherArgumentCountIsLoggedAsInvalid()
        {
            Assert.Contains(LogResource.InvalidArgumentsPassed, Run());
            Assert.Contains(LogResource.InvalidArgumentsPassed, Run("FULL-EXPORT", "ITEM-MASTER", "EXTRA"));
        }

        [Fact]
        public void UnknownWordsLaunchNothingAndLogOnlyStartAndStop()
        {
            // This is exact equality, so any extra line makes the test fail. Environment.NewLine
            // matches what Console.WriteLine appends by default.
            string startAndStop = LogResource.SystemStarted + Environment.NewLine + LogResource.SystemStopped + Environment.NewLine;
            Assert.Equal(startAndStop, Run("START-NOTHING"));
            Assert.Equal(startAndStop, Run("FULL-EXPORT", "ITEM-PRICES"));
            Assert.Equal(startAndStop, Run("ITEM-MASTER", "FULL-EXPORT"));
        }
    }
}
