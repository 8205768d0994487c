/*
 * Implements the Burn engine interface in memory. Calls that change engine state are recorded as
 * strings in Calls, and string and version variables are answered from Variables. Other queries
 * get fixed answers: no packages, no numeric variables, false conditions, and strings formatted or
 * escaped as themselves. Apply also runs the Applying callback, so a test can look at its own
 * state at the moment the UI applies.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace InstallUI.Tests
{
    /// <summary>
    /// Stands in for the native Burn engine behind BootstrapperCore's Engine: it records the calls
    /// the installer UI makes and answers for the string variables the test defines.
    /// </summary>
    public class FakeBurnEngine : IBootstrapperEngine
    {
        /// <summary>
        /// Entries read like "Plan Install" or "Apply 0", the form tests compare whole lists
        /// against. SetVariable entries hold the name only, not the value.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        public readonly Dictionary<string, string> Variables = new Dictionary<string, string>();
        /// <summary>Called when the UI asks the engine to apply.</summary>
        public Action Applying;

        public void GetPackageCount(out int pcPackages) => pcPackages = 0;
        /// <summary>
        /// Numeric reads always answer NotFound, even for a name present in Variables.
        /// </summary>
        public int GetVariableNumeric(string wzVariable, out long pllValue) { pllValue = 0; return NotFound; }
        public int GetVariableString(string wzVariable, IntPtr wzValue, ref int pcchValue)
        {
            if (!Variables.TryGetValue(wzVariable, out string value)) return NotFound;
            // The capacity in pcchValue counts the terminating null. For a 3-letter value, a
            // capacity of 3 or less gets MoreData and is set to 4; a capacity of 4 takes the text
            // and its null.
            if (pcchValue <= value.Length) { pcchValue = value.Length + 1; return MoreData; }
            // Copying chars writes UTF-16 into the buffer, terminator included. On success
            // pcchValue is left as given.
            Marshal.Copy((value + "\0").ToCharArray(), 0, wzValue, value.Length + 1);
            return 0;
        }
        public int GetVariableVersion(string wzVariable, out long pqwValue)
        {
            // The value must parse as a Version, and Engine.VersionToLong packs it into a 64-bit
            // number. A missing name leaves value null, which gives 0 and NotFound.
            pqwValue = Variables.TryGetValue(wzVariable, out string value) ? Engine.VersionToLong(new Version(value)) : 0;
            return value == null ? NotFound : 0;
        }
        /// <summary>
        /// The text is appended as is, with no variable expansion, and pcchOut is left unchanged.
        /// </summary>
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
        /// <summary>
        /// Only the name is recorded; the value pointer is never read.
        /// </summary>
        public void SetVariableString(string wzVariable, IntPtr wzValue) => Calls.Add("SetVariable " + wzVariable);
        public void SetVariableVersion(string wzVariable, long qwValue) => Calls.Add("SetVariable " + wzVariable);
        public void CloseSplashScreen() => Calls.Add("CloseSplashScreen");
        public void Detect(IntPtr hwndParent) => Calls.Add("Detect");
        public void Plan(LaunchAction action) => Calls.Add("Plan " + action);
        public int Elevate(IntPtr hwndParent) => 0;
        /// <summary>
        /// The call is recorded before Applying runs, so the callback already sees Apply in the
        /// list. A zero window handle is recorded as "Apply 0".
        /// </summary>
        public void Apply(IntPtr hwndParent) { Calls.Add("Apply " + hwndParent); Applying?.Invoke(); }
        public void Quit(int dwExitCode) => Calls.Add("Quit " + dwExitCode);
        public void LaunchApprovedExe(IntPtr hwndParent, string wzApprovedExeForElevationId, string wzArguments, int dwWaitForInputIdleTimeout) { }

        /// <summary>HRESULT_FROM_WIN32(ERROR_NOT_FOUND), Burn's answer for an unknown variable.</summary>
        private const int NotFound = unchecked((int)0x80070490);
        /// <summary>HRESULT_FROM_WIN32(ERROR_MORE_DATA): the value does not fit the buffer.</summary>
        private const int MoreData = unchecked((int)0x800700EA);
    }
}
