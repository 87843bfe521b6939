/*
 * Drives the import window, the export file and sample-group deletion against fresh databases and
 * checks what ends up stored. A two-lot exchange file is written to a temporary path, then
 * imported by clicking the window's buttons until it closes. Sets lists the stored sets in
 * lot-then-lab order so tests can index them. Describe flattens a set with its lot, requested
 * properties, samples and entries into one string, so that two databases, or one database at two
 * moments, can be compared. The tests cover export and reimport, a second import of stored lots,
 * decimal commas under a German culture, and deleting chosen groups.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FENREMEX.Tests
{
    public class ExchangeTests
    {
        /// <summary>
        /// Lot 1 has labs North and South, with an excluded sample and a remark; lot 2 has labs
        /// North and West, a sample with no values and an info-only property. The VOIDS target type
        /// alldev is stored as +/-dev, as the expected Describe text shows.
        /// </summary>
        private const string twoLots = @"<?xml version=""1.0""?>
<JALTENO version=""7.6.1"">
  <Lot projectID=""C-100"" itemname=""39"" lotname=""1"">
    <projectname>Route 7</projectname><projectnumber>PN-1</projectnumber><abtbl0811>False</abtbl0811>
    <prop name=""AC-m""><cat>1</cat><targettype>min</targettype><loval>5.1</loval><estnr>10</estnr></prop>
    <prop name=""VOIDS""><cat>2</cat><targettype>alldev</targettype><tv>4</tv><dev>1.5</dev></prop>
    <Lab name=""North"">
      <Sample number=""1""><prop name=""AC-m"">5.3</prop><prop name=""VOIDS"">4.2</prop><remark>first</remark></Sample>
      <Sample number=""2"" excluded=""True""><prop name=""AC-m"">5.6</prop></Sample>
      <Sample number=""3""><prop name=""AC-m"">5.4</prop><prop name=""VOIDS"">3.9</prop></Sample>
    </Lab>
    <Lab name=""South"">
      <Sample number=""1""><prop name=""AC-m"">5.2</prop></Sample>
      <Sample number=""2""><prop name=""VOIDS"">4.4</prop></Sample>
    </Lab>
  </Lot>
  <Lot projectID=""C-100"" itemname=""39"" lotname=""2"">
    <prop name=""SE""><targettype>info</targettype></prop>
    <Lab name=""North""><Sample number=""7""><prop name=""SE"">61</prop></Sample><Sample number=""8""/></Lab>
    <Lab name=""West""><Sample number=""1""><prop name=""SE"">59</prop></Sample></Lab>
  </Lot>
</JALTENO>";

        internal static string WriteFile(string text)
        {
            string path = TestSupport.TempFile(".xml");
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Opens the import window as the File menu does and answers every step with the button
        /// given, "Do this for all" checked, as often as steps remain.
        /// </summary>
        internal static void Import(IDatabaseInterface db, string file, string button)
        {
            FormImport form = new FormImport(file, db);
            form.Show();
            TestSupport.Find<CheckBox>(form, "checkBoxDoForAll").Checked = true;
            // Each click answers one step; with the checkbox set, the form closes or hides itself
            // after the last step, which ends the loop.
            while (!form.IsDisposed && form.Visible)
                TestSupport.Find<Button>(form, button).PerformClick();
        }

        internal static List<DataClasses.SampleSet> Sets(IDatabaseInterface db)
        {
            List<DataClasses.SampleSet> sets = new List<DataClasses.SampleSet>();
            db.GetSampleSetList(ref sets);
            // Sorting makes the indexes stable: for twoLots, 0 is lot 1 North, 1 is lot 1 South, 2
            // is lot 2 North and 3 is lot 2 West.
            return sets.OrderBy(x => x.LotName).ThenBy(x => x.LabName).ToList();
        }

        /// <summary>
        /// Everything a set holds, as text: its lot, its lot's requested properties and its samples
        /// with their values.
        /// </summary>
        private static string Describe(IDatabaseInterface db, DataClasses.SampleSet set)
        {
            DataClasses.Lot lot = null;
            db.GetLotInfoOnID(set.LotID, ref lot);
            List<DataClasses.RequestedProperty> props = new List<DataClasses.RequestedProperty>();
            db.GetRequestedPropInfoOnLotID(set.LotID, ref props);
            List<DataClasses.Sample> samples = new List<DataClasses.Sample>();
            db.GetSampleInfoOnSampleGroupID(set.SampleGroupID, ref samples);
            List<DataClasses.SamplePropertyEntry> entries = new List<DataClasses.SamplePropertyEntry>();
            db.GetSampleEntriesOnSampleGroupID(set.SampleGroupID, ref entries);
            // Properties join as name, type, critical level, estimated count, target, deviation,
            // low and high, with a null printing empty. Entry pairs are sorted so storage order
            // does not change the text, and Single needs each entry to map to exactly one
            // requested property.
            return string.Join("|", new[] { lot.ProjectID, lot.ItemName, lot.LotName, lot.ProjectName, lot.ProjectNr, lot.IsAB0811.ToString(), set.LabName }
                .Concat(props.OrderBy(p => p.DisplayOrder).Select(p => string.Join(",", p.PropertyName, p.TargetType, p.CriticalLevel, p.EstimatedNr, p.TargetValue, p.AllDev, p.LoVal, p.HiVal)))
                .Concat(samples.OrderBy(s => s.Number).Select(s => string.Join(",", s.Number, s.IsExclude, s.Remark,
                    string.Join(";", entries.Where(e => e.SampleID == s.SampleID).Select(e => props.Single(p => p.RequestedPropertyID == e.RequestedPropertyID).PropertyName + "=" + e.EntryValue).OrderBy(x => x))))));
        }

        [Fact]
        public void ExportedSetsImportIntoANewDatabaseUnchanged()
        {
            DatabaseV7Access db = TestSupport.NewDatabase();
            Import(db, WriteFile(twoLots), "buttonAccept");
            List<DataClasses.SampleSet> sets = Sets(db);
            Assert.Equal(new[] { "1 North", "1 South", "2 North", "2 West" }, sets.Select(x => x.LotName + " " + x.LabName));
            // cat becomes the critical level and estnr the estimated count; sample 2 keeps its
            // excluded flag and has no remark.
            Assert.Equal("C-100|39|1|Route 7|PN-1|False|North|AC-m,min,1,10,,,5.1,|VOIDS,+/-dev,2,,4,1.5,,|1,False,first,AC-m=5.3;VOIDS=4.2|2,True,,AC-m=5.6|3,False,,AC-m=5.4;VOIDS=3.9",
                Describe(db, sets[0]));

            string exported = TestSupport.TempFile(".xml");
            // Only lot 1 North and lot 2 West are exported, so the second database holds those
            // two, sorted the same way.
            new ExportFile(exported, new List<DataClasses.SampleSet> { sets[0], sets[3] }, db).RunExport();
            DatabaseV7Access other = TestSupport.NewDatabase();
            Import(other, exported, "buttonAccept");

            List<DataClasses.SampleSet> copied = Sets(other);
            Assert.Equal(2, copied.Count);
            // Describe holds no database ids, so equal text means every value made the round trip.
            Assert.Equal(Describe(db, sets[0]), Describe(other, copied[0]));
            Assert.Equal(Describe(db, sets[3]), Describe(other, copied[1]));
        }

        [Fact]
        public void ImportOfStoredLotsAsksPerLabAndSkipForAllEndsCleanly()
        {
            DatabaseV7Access db = TestSupport.NewDatabase();
            string file = WriteFile(twoLots);
            Import(db, file, "buttonAccept");
            string before = string.Join("\n", Sets(db).Select(x => Describe(db, x)));

            // The lots are now stored, so the window asks per lab, as the accept button's text
            // shows.
            FormImport form = new FormImport(file, db);
            form.Show();
            Assert.Equal("Import this Lab", TestSupport.Find<Button>(form, "buttonAccept").Text);
            TestSupport.Find<CheckBox>(form, "checkBoxDoForAll").Checked = true;
            Button skip = TestSupport.Find<Button>(form, "buttonSkip");
            // With do-for-all checked, one skip covers only the remaining labs of lot 1, and the
            // log then names lot 2.
            skip.PerformClick();
            Assert.True(form.Visible, "skipping all labs of the first lot stops at the next lot");
            Assert.Contains("Checking Lot: \"C-100\": \"39\": \"2\"", TestSupport.Find<TextBox>(form, "textBoxLog").Text);
            // The second skip covers lot 2 and ends the import.
            skip.PerformClick();
            Assert.True(form.IsDisposed || !form.Visible);

            // The skipped import must leave every set exactly as the first import stored it.
            Assert.Equal(before, string.Join("\n", Sets(db).Select(x => Describe(db, x))));
        }

        [Fact]
        public void ImportWhereACommaSeparatesDecimalsStoresNewAndUpdatedSpecifications()
        {
            DatabaseV7Access db = TestSupport.NewDatabase();
            // The low value and the deviation get a decimal comma, read under de-DE, where the
            // comma is the decimal separator.
            string file = WriteFile(twoLots.Replace("5.1</loval>", "5,1</loval>").Replace("1.5</dev>", "1,5</dev>"));
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The first pass creates the lot and its specifications; the second finds them
                // already stored and updates them, since accept is clicked for every step.
                foreach (string pass in new[] { "new", "stored" })
                {
                    Import(db, file, "buttonAccept");
                    List<DataClasses.RequestedProperty> props = new List<DataClasses.RequestedProperty>();
                    db.GetRequestedPropInfoOnLotID(Sets(db)[0].LotID, ref props);
                    // LoVal ?? AllDev takes 5.1 from AC-m and 1.5 from VOIDS, and printing with
                    // the invariant culture keeps the check free of the German culture.
                    Assert.Equal("5.1|1.5", string.Join("|", props.OrderBy(p => p.DisplayOrder).Select(p => (p.LoVal ?? p.AllDev).Value.ToString(CultureInfo.InvariantCulture))));
                }
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void DeleteRemovesOnlyTheChosenSets()
        {
            DatabaseV7Access db = TestSupport.NewDatabase();
            Import(db, WriteFile(twoLots), "buttonAccept");
            List<DataClasses.SampleSet> sets = Sets(db);
            // The kept sets are described before the delete so their contents can be compared
            // afterwards.
            string kept = Describe(db, sets[1]) + Describe(db, sets[3]);

            // Both North groups are deleted, and the South and West groups of the same lots must
            // survive unchanged.
            db.DeleteSampleGroup(new List<long> { sets[0].SampleGroupID, sets[2].SampleGroupID });

            List<DataClasses.SampleSet> left = Sets(db);
            Assert.Equal(new[] { sets[1].SampleGroupID, sets[3].SampleGroupID }, left.Select(x => x.SampleGroupID));
            Assert.Equal(kept, Describe(db, left[0]) + Describe(db, left[1]));
        }
    }
}
