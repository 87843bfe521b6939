/*
 * Shared by the tests: a fresh seeded database per test, a stand-in PDF viewer that records what
 * the program opens, and a driver for the modal dialogs the program shows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENREMEX.Tests
{
    static class TestSupport
    {
        private static readonly string folder = Path.Combine(Path.GetTempPath(), "jalteno-tests-" + Guid.NewGuid().ToString("N"));
        private static readonly string openedLog = Path.Combine(folder, "opened.log");

        /// <summary>
        /// Puts an xdg-open on the PATH that only writes down the file it is asked to open.
        /// </summary>
        static TestSupport()
        {
            Directory.CreateDirectory(folder);
            string viewer = Path.Combine(folder, "xdg-open");
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" >> '" + openedLog + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
            // The station plan writes test.pdf into the working folder.
            Environment.CurrentDirectory = folder;
        }

        public static string TempFile(string extension)
        {
            return Path.Combine(folder, Guid.NewGuid().ToString("N") + extension);
        }

        public static DatabaseV7Access NewDatabase()
        {
            DatabaseV7Access db = new DatabaseV7Access();
            db.OpenAndLink(TempFile(".db"));
            DatabaseInitialization.InitializeDatabase(db);
            return db;
        }

        /// <summary>
        /// Files handed to the viewer since the last call; waits a little, as the viewer runs in
        /// its own process.
        /// </summary>
        public static List<string> OpenedFiles()
        {
            for (int i = 0; i < 50 && !File.Exists(openedLog); i++) System.Threading.Thread.Sleep(100);
            System.Threading.Thread.Sleep(200);
            if (!File.Exists(openedLog)) return new List<string>();
            List<string> files = File.ReadAllLines(openedLog).ToList();
            File.Delete(openedLog);
            return files;
        }

        /// <summary>
        /// Runs act on the first open form that matches, once, from inside whatever modal loop
        /// is running then.
        /// </summary>
        public static void OnDialog(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (form == null) return;
                timer.Stop();
                act(form);
            };
            timer.Start();
        }

        public static void OnMessageBox(Action<string> seen)
        {
            // Mono's message box paints its text itself, so the text is read from its fields.
            OnDialog(f => f.GetType().Name.Contains("MessageBox"), f =>
            {
                seen(string.Join("\n", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
                f.Close();
            });
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static int PdfPageCount(string path)
        {
            return PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount;
        }
    }
}
