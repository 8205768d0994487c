using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace InstallUI.Tests
{
    /// <summary>
    /// Stands in for the native Burn engine behind BootstrapperCore's Engine: it records the calls
    /// the installer UI makes; no variables are defined.
    /// </summary>
    public class FakeBurnEngine : IBootstrapperEngine
    {
        public readonly List<string> Calls = new List<string>();

        public void GetPackageCount(out int pcPackages) => pcPackages = 0;
        public int GetVariableNumeric(string wzVariable, out long pllValue) { pllValue = 0; return NotFound; }
        public int GetVariableString(string wzVariable, IntPtr wzValue, ref int pcchValue) => NotFound;
        public int GetVariableVersion(string wzVariable, out long pqwValue) { pqwValue = 0; return NotFound; }
        public int FormatString(string wzIn, StringBuilder wzOut, ref int pcchOut) { wzOut.Append(wzIn); return 0; }
        public int EscapeString(string wzIn, StringBuilder wzOut, ref int pcchOut) { wzOut.Append(wzIn); return 0; }
        public void EvaluateCondition(string wzCondition, out bool pf) => pf = false;
        public void Log(LogLevel level, string wzMessage) { }
        public void SendEmbeddedError(int dwErrorCode, string wzMessage, int dwUIHint, out int pnResult) => pnResult = 0;
        public void SendEmbeddedProgress(int dwProgressPercentage, int dwOverallProgressPercentage, out int pnResult) => pnResult = 0;
        public void SetUpdate(string wzLocalSource, string wzDownloadSource, long qwValue, UpdateHashType hashType, byte[] rgbHash, int cbHash) { }
        public void SetLocalSource(string wzPackageOrContainerId, string wzPayloadId, string wzPath) { }
        public void SetDownloadSource(string wzPackageOrContainerId, string wzPayloadId, string wzUrl, string wzUser, string wzPassword) { }
        public void SetVariableNumeric(string wzVariable, long llValue) => Calls.Add("SetVariable " + wzVariable);
        public void SetVariableString(string wzVariable, IntPtr wzValue) => Calls.Add("SetVariable " + wzVariable);
        public void SetVariableVersion(string wzVariable, long qwValue) => Calls.Add("SetVariable " + wzVariable);
        public void CloseSplashScreen() => Calls.Add("CloseSplashScreen");
        public void Detect(IntPtr hwndParent) => Calls.Add("Detect");
        public void Plan(LaunchAction action) => Calls.Add("Plan " + action);
        public int Elevate(IntPtr hwndParent) => 0;
        public void Apply(IntPtr hwndParent) => Calls.Add("Apply " + hwndParent);
        public void Quit(int dwExitCode) => Calls.Add("Quit " + dwExitCode);
        public void LaunchApprovedExe(IntPtr hwndParent, string wzApprovedExeForElevationId, string wzArguments, int dwWaitForInputIdleTimeout) { }

        /// <summary>HRESULT_FROM_WIN32(ERROR_NOT_FOUND), Burn's answer for an unknown variable.</summary>
        private const int NotFound = unchecked((int)0x80070490);
    }
}
