/*
 * Small helpers shared by the forms: an exception dump for the crash handlers, time stamps that
 * name the temporary PDF files of the reports, and opening a finished report in its viewer.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace FENREMEX
{
    static class UtilityClasses
    {
        /// <summary>
        /// Appends the exception, where it was caught and when, to JALTENO-exceptions.log in the
        /// temp folder.
        /// </summary>
        public static void ExceptionDump(Exception ex, string origin)
        {
            string dumpFile = Path.Combine(Path.GetTempPath(), "JALTENO-exceptions.log");
            File.AppendAllText(dumpFile, String.Format("{0:yyyy-MM-dd HH:mm:ss} {1}\r\n{2}\r\n\r\n", DateTime.Now, origin, ex));
        }

        /// <summary>
        /// Date and time followed by the day's running count, e.g. 20261218-142301-3, so two calls
        /// never give the same name. The count starts again at 1 on a new day.
        /// </summary>
        public static string TimeStampString()
        {
            Properties.Settings settings = Properties.Settings.Default;
            DateTime now = DateTime.Now;
            if (settings.stringCurrentDate != now.ToString("yyyyMMdd"))
            {
                settings.stringCurrentDate = now.ToString("yyyyMMdd");
                settings.intCurrentDateCount = 0;
            }
            settings.intCurrentDateCount++;
            return String.Format("{0:yyyyMMdd-HHmmss}-{1}", now, settings.intCurrentDateCount);
        }

        /// <summary>
        /// Opens a file with the program the desktop has for it. Mono's shell execute does not
        /// hand a document on to xdg-open, so there it is called by name.
        /// </summary>
        public static void OpenDocument(string path)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + path + "\"");
            else
                Process.Start(path);
        }
    }
}
