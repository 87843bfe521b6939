/*
 * Checks that starting the application creates and seeds a database at the configured path, and
 * that a second start leaves an existing database as it is.
 */
using System.Collections.Generic;
using Xunit;

namespace FENREMEX.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartCreatesAndSeedsNewDatabaseAndKeepsAnExistingOne()
        {
            // The temp name is a fresh GUID that has not been created, so the first start finds no
            // database there.
            string path = TestSupport.TempFile(".db");
            Properties.Settings.Default.pathDatabase = path;
            try
            {
                MainApplicationContext first = new MainApplicationContext();
                first.MainForm.Close();
                // Read through a fresh Settings instance rather than Default.
                Assert.Equal("Example Organization", new Properties.Settings().stringOrganizationName);

                DatabaseV7Access db = new DatabaseV7Access();
                db.OpenAndLink(path);
                Assert.True(db.IsDatabaseV7());
                List<DataClasses.Property> properties = new List<DataClasses.Property>();
                db.GetPropertyList(ref properties);
                Assert.Equal(159, properties.Count);
                DataClasses.Lot lot = new DataClasses.Lot { ProjectID = "P1", ItemName = "I1", LotName = "L1" };
                db.InsertNewLot(ref lot);
                db.Close();

                // The second start finds the file: the inserted lot survives and the property
                // count stays at 159, so seeding is not repeated.
                MainApplicationContext second = new MainApplicationContext();
                second.MainForm.Close();
                db.OpenAndLink(path);
                List<DataClasses.Lot> lots = new List<DataClasses.Lot>();
                db.GetLotList(ref lots);
                Assert.Equal("P1", Assert.Single(lots).ProjectID);
                db.GetPropertyList(ref properties);
                Assert.Equal(159, properties.Count);
                db.Close();
            }
            finally
            {
                // Clearing and saving the path keeps later starts off this temp file.
                Properties.Settings.Default.pathDatabase = "";
                Properties.Settings.Default.Save();
            }
        }
    }
}
