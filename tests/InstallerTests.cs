/*
 * Xunit tests that run installutil under mono on InstallLib.dll, once to install and once with /u
 * to uninstall, and compare the phase lines it prints, in order, through one shared helper.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Xunit;

namespace InstallLib.Tests
{
    public class InstallerTests
    {
        // Runs Mono's installutil on the built InstallLib.dll, by a relative path, and checks
        // that it prints the given phases, one a line, and nothing on stderr.
        private static void RunInstallUtil(string switches, params string[] phases)
        {
            string tool = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "installutil.exe");
            // The switches go straight before the dll name, so they must end with a space, as "/u
            // " gives "/u InstallLib.dll".
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + tool + "\" " + switches + "InstallLib.dll");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                // Stderr is read asynchronously while stdout is read to its end, so neither pipe
                // can fill and stall the child process.
                Task<string> error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal("", error.Result);
                // Splitting on both characters and dropping empty entries handles CRLF and LF
                // alike, so "A\r\nB\r\n" becomes ["A","B"].
                Assert.Equal(phases, output.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void Install()
        {
            RunInstallUtil("", "M: OnBeforeInstall", "M: OnAfterInstall", "M: OnCommitting", "M: OnCommitted");
        }

        [Fact]
        public void Uninstall()
        {
            // Uninstall gives no commit phases.
            RunInstallUtil("/u ", "M: OnBeforeUninstall", "M: OnAfterUninstall");
        }
    }
}
