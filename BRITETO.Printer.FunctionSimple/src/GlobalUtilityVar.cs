/*
 * Reads the debug settings from the app config once, when the class is first used.
 */
using System.Configuration;
using System.IO;

namespace Common
{
    /// <summary>
    /// The program's debug settings.
    /// </summary>
    public static class GlobalUtilityVar
    {
        /// <summary>
        /// Only the exact, case-sensitive text "true" turns debug on.
        /// </summary>
        public static bool GIsDebug = ConfigurationManager.AppSettings["IsDebug"] == "true";
        public static string GBaseDbgPath = ConfigurationManager.AppSettings["DebugPath"] ?? "";

        public static string GetLogFile()
        {
            return Path.GetFullPath( Path.Combine( GBaseDbgPath, "Cmds.log" ) );
        }
    }
}
