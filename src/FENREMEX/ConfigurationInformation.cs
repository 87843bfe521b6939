/*
 * Holds build-time version and release constants, plus the database path used when a build is
 * marked as a test release; everything here is a compile-time constant except the test path, which
 * is a mutable static field.
 */
namespace FENREMEX
{
    /// <summary>
    /// A static class that contains constants and settings regarding the version and the update process
    /// </summary>
    static class ConfigurationInformation {
        /// <summary>
        /// A constant that indicates whether or not the current build is considered a test release.
        /// If true, this will automatically change the database location used by JALTENO.exe
        /// </summary>
        public const bool isTestRelease = false;

        /// <summary>
        /// The database location used by releases marked as a test release.
        /// </summary>
        public static string testDBLoc = @"C:\Users\testuser\Jalteno\DB\v7test.db";

        /// <summary>
        /// The version of JALTENO.exe
        /// </summary>
        public const string jaltenoVersion = "7.6.1";

        /// <summary>
        /// File name of the executable, fixed at compile time like the version string.
        /// </summary>
        public const string jaltenoExecutable = "JALTENO.exe";

        public static void LoadConfigurationFromFile()
        {
        }

        public static void SaveConfigurationToFile()
        {
        }
    }
}
