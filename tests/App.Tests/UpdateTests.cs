using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using SelnoVel.Stars;
using SelnoVel.Stars.Properties;
using Stars.Tests;
using Xunit;

namespace App.Tests
{
    /// <summary>The program's update check and download against the StarsAdminService stand-in, run as its own process.</summary>
    public class UpdateTests
    {
        [Fact]
        public void AnUpdateIsDownloadedAndTheServiceStillAnswersAfterwards()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Stars.sln")))
                root = Path.GetDirectoryName(root);
            var updates = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(updates, "Release", "99.0.0.0"));
            File.WriteAllText(Path.Combine(updates, "Release", "99.0.0.0", "setup.msi"), "installer");
            var port = Ports.Free();
            var standIn = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(root, "stubs/StarsAdminService/bin/Debug/StarsAdminServiceStandIn.exe")}\" {port} \"{updates}\"")
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            standIn.StandardOutput.ReadLine();
            // The addresses the appSetting StarsAdminServiceAddress gives the program.
            foreach (var endpoint in new[] { "Query", "Download" })
                typeof(UpdateHelper).GetField(endpoint + "EndpointAddress", BindingFlags.NonPublic | BindingFlags.Static)
                    .SetValue(null, new EndpointAddress($"http://127.0.0.1:{port}/StarsAdminService.svc/Update{endpoint}"));
            Settings.Default["UsingAzure"] = true;
            try
            {
                // The length is 9, the byte count of "installer" as WriteAllText writes it; the
                // version is read again after the download to show that the service still answers.
                var length = UpdateHelper.TryGetUpdateDownloadStream(UpdateHelper.GetUpdateVersionInfo(), out var installer);
                Assert.Equal(new Version(99, 0, 0, 0), UpdateHelper.GetUpdateVersionInfo()?.Version);
                Assert.Equal(9, length);
                Assert.Equal("installer", new StreamReader(installer).ReadToEnd());
            }
            finally
            {
                Settings.Default["UsingAzure"] = false;
                if (!standIn.HasExited)
                    standIn.Kill();
                Directory.Delete(updates, true);
            }
        }
    }
}
