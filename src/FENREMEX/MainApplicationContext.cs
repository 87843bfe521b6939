/*
 * Runs the program: opens the V7 database named by the settings (creating and seeding it when the
 * file is new), shows the sample-set list, and when that window closes, closes the database, saves
 * the settings and ends the message loop.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FENREMEX
{
    class MainApplicationContext : ApplicationContext
    {
        private readonly IDatabaseInterface dbAccess;

        public MainApplicationContext()
        {
            dbAccess = new DatabaseV7Access();
            dbAccess.OpenAndLink(DatabaseLocation());
            if (!dbAccess.IsDatabaseV7())
            {
                DatabaseInitialization.InitializeDatabase(dbAccess);
            }
            MainForm = new Form1(dbAccess);
            MainForm.Show();
        }

        /// <summary>
        /// The pathDatabase setting when it is filled in; else the test database of a test release;
        /// else Jalteno/DB/v7.db under the user's home folder, whose folder is made when missing.
        /// </summary>
        public static string DatabaseLocation()
        {
            if (!String.IsNullOrEmpty(Properties.Settings.Default.pathDatabase))
                return Properties.Settings.Default.pathDatabase;
            if (ConfigurationInformation.isTestRelease)
                return ConfigurationInformation.testDBLoc;
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Jalteno", "DB");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, "v7.db");
        }

        protected override void OnMainFormClosed(object sender, EventArgs e)
        {
            dbAccess.Close();
            Properties.Settings.Default.Save();
            base.OnMainFormClosed(sender, e);
        }
    }
}
