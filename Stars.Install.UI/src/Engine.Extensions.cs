using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Stars.Install.UI
{
    /// <summary>
    /// Provides extension methods for the <see cref="Engine"/> type.
    /// </summary>
    static class EngineExtensions
    {
        /// <summary>
        /// Quits the bootstrapper application with the suggested return code for the specified action result.
        /// </summary>
        public static void Quit(this Engine engine, ActionResult actionResult)
        {
            // The engine takes a plain integer exit code, so the action result is passed as its
            // numeric value.
            engine.Quit((int)actionResult);
        }
    }
}
