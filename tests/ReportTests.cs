/*
 * Builds a small imported database and checks test result editing, each report option, the grand
 * summary and the project list. Database writes two lots as exchange XML and imports it with the
 * accept button, and every test starts from that import. The report tests press OK on a report
 * form and then call OpenedPdf, which expects exactly one file handed to the viewer since the
 * previous check, with at least one page.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FENREMEX.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Lot 5 has two labs of six samples, lot 6 a single lab; the properties cover a one-sided,
        /// a two-sided, a binder and an informational target.
        /// </summary>
        private static DatabaseV7Access Database()
        {
            // Values cycle with the sample number and the offset, so each lab differs; for North
            // (offset 0), sample 1 gets AC-m 5.1, VOIDS 4.0, Rvisc 2.6 and SE 61, and Rvisc climbs
            // to 3.1 at sample 6, above the 3.0 maximum.
            string samples(int offset) => string.Join("", Enumerable.Range(1, 6).Select(i =>
                $"<Sample number=\"{i}\"><prop name=\"AC-m\">{5.0 + 0.1 * ((i + offset) % 4):0.0}</prop><prop name=\"VOIDS\">{3.4 + 0.2 * ((i * 3 + offset) % 5):0.0}</prop>" +
                $"<prop name=\"Rvisc\">{2.5 + 0.1 * i:0.0}</prop><prop name=\"SE\">{60 + i}</prop></Sample>"));
            string props = "<prop name=\"AC-m\"><targettype>min</targettype><loval>5.0</loval></prop>" +
                "<prop name=\"VOIDS\"><cat>2</cat><targettype>alldev</targettype><tv>4</tv><dev>1</dev></prop>" +
                "<prop name=\"Rvisc\"><targettype>max</targettype><hival>3.0</hival></prop><prop name=\"SE\"><targettype>info</targettype></prop>";
            // Lot 6 repeats the same property specifications as lot 5.
            string xml = $"<JALTENO><Lot projectID=\"R-1\" itemname=\"40\" lotname=\"5\"><projectname>Bridge</projectname>{props}" +
                $"<Lab name=\"North\">{samples(0)}</Lab><Lab name=\"South\">{samples(1)}</Lab></Lot>" +
                $"<Lot projectID=\"R-1\" itemname=\"40\" lotname=\"6\">{props}<Lab name=\"East\">{samples(2)}</Lab></Lot></JALTENO>";
            DatabaseV7Access db = TestSupport.NewDatabase();
            ExchangeTests.Import(db, ExchangeTests.WriteFile(xml), "buttonAccept");
            return db;
        }

        private static string OpenedPdf()
        {
            // Assert.Single fails when a report opens no file or more than one, and this also
            // catches files left over from an earlier step.
            string pdf = Assert.Single(TestSupport.OpenedFiles());
            Assert.True(TestSupport.PdfPageCount(pdf) > 0);
            return pdf;
        }

        [Fact]
        public void TestResultsAreSavedAndBadSampleNumbersAreRefused()
        {
            DatabaseV7Access db = Database();
            // North is one of the two labs in lot 5.
            DataClasses.SampleSet north = ExchangeTests.Sets(db).First(x => x.LabName == "North");
            FormTestResults form = new FormTestResults(north, db);
            form.Show();
            DataGridView grid = TestSupport.Find<DataGridView>(form, "dataGridViewTestResults");
            Assert.Equal(7, grid.Rows.Count);   // six samples and the new-row line
            grid.Rows[0].Cells["AC-m"].Value = "5.95";
            TestSupport.Find<Button>(form, "buttonSave").PerformClick();
            form.Close();

            // A new form reads the value back, which shows that the first save reached the
            // database.
            form = new FormTestResults(north, db);
            form.Show();
            grid = TestSupport.Find<DataGridView>(form, "dataGridViewTestResults");
            Assert.Equal("5.95", grid.Rows[0].Cells["AC-m"].Value);

            // Row 1 gets the non-integer 2.5, and row 3 gets 3, a number row 2 already holds, as
            // the red marks on rows 2 and 3 show.
            grid.Rows[0].Cells["AC-m"].Value = "6.5";
            grid.Rows[1].Cells["number"].Value = "2.5";
            grid.Rows[3].Cells["number"].Value = "3";
            string message = null;
            TestSupport.OnMessageBox(text => message = text);
            TestSupport.Find<Button>(form, "buttonSaveClose").PerformClick();
            Assert.True(form.Visible, "a refused save keeps the window and its edits");
            Assert.Contains("integer", message);
            Assert.Contains("unique", message);
            Assert.Equal(Color.Red, grid.Rows[1].Cells["number"].Style.BackColor);
            Assert.Equal(Color.Red, grid.Rows[2].Cells["number"].Style.BackColor);
            Assert.Equal(Color.Red, grid.Rows[3].Cells["number"].Style.BackColor);
            form.Close();

            // The refused save stored nothing: the numbers are still 1 to 6, and no entry holds
            // 6.5.
            List<DataClasses.Sample> samples = new List<DataClasses.Sample>();
            db.GetSampleInfoOnSampleGroupID(north.SampleGroupID, ref samples);
            Assert.Equal(new long[] { 1, 2, 3, 4, 5, 6 }, samples.Select(x => x.Number).OrderBy(x => x));
            List<DataClasses.SamplePropertyEntry> entries = new List<DataClasses.SamplePropertyEntry>();
            db.GetSampleEntriesOnSampleGroupID(north.SampleGroupID, ref entries);
            Assert.DoesNotContain(entries, x => x.EntryValue == "6.5");

            // Saving the same samples twice escapes a remark's apostrophes only once.
            samples[0].Remark = "5' x 2'";
            db.SaveSamples(north.SampleGroupID, samples);
            db.SaveSamples(north.SampleGroupID, samples);
            // The list is passed by ref and refilled from the database, so the check covers what
            // was stored and not the edited object.
            db.GetSampleInfoOnSampleGroupID(north.SampleGroupID, ref samples);
            Assert.Contains(samples, x => x.Remark == "5' x 2'");
        }

        [Fact]
        public void EachReportAloneAndAllTogetherMakeAPdf()
        {
            DatabaseV7Access db = Database();
            List<DataClasses.SampleSet> sets = ExchangeTests.Sets(db);
            // North comes from the lot with two labs and East from the lot with one lab.
            foreach (DataClasses.SampleSet set in new[] { sets.First(x => x.LabName == "North"), sets.First(x => x.LabName == "East") })
            {
                for (int box = -1; box < 7; box++)
                {
                    // Box -1 turns all seven report flags on, and box 0 to 6 turns on only that
                    // one, so each sample set gets eight runs.
                    bool[] on = Enumerable.Range(0, 7).Select(i => box < 0 || i == box).ToArray();
                    FormReportSelection form = new FormReportSelection(on[0], on[1], on[2], on[3], on[4], on[5], on[6], set.SampleGroupID, db);
                    form.Show();
                    TestSupport.Find<Button>(form, "buttonOK").PerformClick();
                    form.Close();
                    OpenedPdf();
                }
            }
        }

        [Fact]
        public void GrandSummaryAndProjectListMakePdfs()
        {
            DatabaseV7Access db = Database();
            List<DataClasses.SampleSet> sets = ExchangeTests.Sets(db);
            FormGrandSummary form = new FormGrandSummary(sets, db);
            form.Show();
            TestSupport.Find<CheckBox>(form, "checkBoxAnalysis").Checked = true;
            TestSupport.Find<CheckBox>(form, "checkBoxHistograms").Checked = true;
            TestSupport.Find<Button>(form, "buttonOK").PerformClick();
            form.Close();
            // With analysis and histograms checked, the summary must reach at least three pages.
            Assert.True(TestSupport.PdfPageCount(OpenedPdf()) >= 3);

            // The project list is a static call that opens its PDF without showing a form.
            FormReportSelection.ListSampleSets(sets, db);
            OpenedPdf();
        }
    }
}
