/*
 * Runs the built StarsLauncher.exe under mono from a fresh temporary install folder and checks
 * which program it starts and with which arguments. Each test compiles a small recording program
 * into that folder as StarsApp.exe, Recovery/StarsSetup.exe or both. That program writes its
 * arguments to a started.txt file beside itself, and WaitForStart polls for that file. xUnit
 * creates a new instance for each test, so the constructor gives every test its own folder with
 * the launcher copied in, and Dispose deletes the folder with everything in it.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.CSharp;
using Xunit;

namespace SelnoVel.Stars.Tests
{
    public class LauncherTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps the folders of separate tests apart.
        /// </summary>
        private readonly string _installDir = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));

        public LauncherTests()
        {
            // The Recovery subfolder exists before any test writes a program or marker into it.
            Directory.CreateDirectory(Path.Combine(_installDir, "Recovery"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StarsLauncher.exe"), Path.Combine(_installDir, "StarsLauncher.exe"));
        }

        public void Dispose() => Directory.Delete(_installDir, true);

        /// <summary>A program that writes its arguments, one a line, to started.txt beside itself.</summary>
        private void WriteRecordingProgram(string path)
        {
            var source = "class P { static void Main(string[] a) { System.IO.File.WriteAllLines(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, \"started.txt\"), a); } }";
            // Compiler errors fail the test here instead of showing up later as a missing
            // started.txt.
            var result = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = path }, source);
            Assert.Empty(result.Errors);
        }

        private void RunLauncher(string arguments)
        {
            // The launcher path is quoted because the temp path may contain spaces, and the
            // arguments string is passed on exactly as written, so the launcher receives the raw
            // quoting.
            var launcher = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(_installDir, "StarsLauncher.exe") + "\" " + arguments) { UseShellExecute = false });
            // The test fails if the launcher has not exited within 30 seconds.
            Assert.True(launcher.WaitForExit(30000));
        }

        private static string[] WaitForStart(string folder)
        {
            var started = Path.Combine(folder, "started.txt");
            // Polls every 100 ms for at most 300 tries, about 30 seconds; if the file never
            // appears, ReadAllLines throws.
            for (int i = 0; i < 300 && !File.Exists(started); i++) Thread.Sleep(100);
            // The extra pause gives the started program time to finish writing before the file is
            // read.
            Thread.Sleep(200);
            return File.ReadAllLines(started);
        }

        [Fact]
        public void StartsTheMainProgramWithItsArgumentsIntact()
        {
            WriteRecordingProgram(Path.Combine(_installDir, "StarsApp.exe"));

            // Covers a quoted path ending in a backslash (doubled before the closing quote), an
            // escaped quote inside a quoted argument, an empty quoted argument and a plain word;
            // the assertion requires each to reach StarsApp unchanged.
            RunLauncher("--open \"C:\\my dir\\\\\" \"a\\\"b\" \"\" plain");

            Assert.Equal(new[] { "--open", "C:\\my dir\\", "a\"b", "", "plain" }, WaitForStart(_installDir));
        }

        [Fact]
        public void FailedUpdateMarkerStartsTheRecoveryInstallerInstead()
        {
            var recovery = Path.Combine(_installDir, "Recovery");
            WriteRecordingProgram(Path.Combine(_installDir, "StarsApp.exe"));
            WriteRecordingProgram(Path.Combine(recovery, "StarsSetup.exe"));
            // An empty marker file in Recovery is enough to make the launcher choose the recovery
            // installer.
            File.WriteAllText(Path.Combine(recovery, "update_failed.marker"), "");

            RunLauncher("");

            // The installer gets no arguments, the main program never starts, the launcher deletes
            // the marker and writes its reason to recovery.log.
            Assert.Empty(WaitForStart(recovery));
            Assert.False(File.Exists(Path.Combine(_installDir, "started.txt")));
            Assert.False(File.Exists(Path.Combine(recovery, "update_failed.marker")));
            Assert.Contains("Failed update marker found", File.ReadAllText(Path.Combine(recovery, "recovery.log")));
        }
    }
}
