/*
 * Main registers two crash handlers and sets up rendering, then blocks in the message loop driven
 * by MainApplicationContext until the application exits. Both handlers follow the same path: dump
 * the exception, then exit.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;

namespace FENREMEX
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Registered before any form is created, so failures while MainApplicationContext is
            // being built are also dumped.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(GlobalUnhandledExceptionHandler);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(GlobalThreadExceptionHandler);

            Application.EnableVisualStyles();
            // This must run before the first window is created, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainApplicationContext());
        }

        private static void GlobalUnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            var ex = (Exception)e.ExceptionObject;
            UtilityClasses.ExceptionDump(ex, "GlobalUnhandled");
            Application.Exit();
        }

        private static void GlobalThreadExceptionHandler(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            UtilityClasses.ExceptionDump(e.Exception, "GlobalThread");
            Application.Exit();
        }

    }
}
