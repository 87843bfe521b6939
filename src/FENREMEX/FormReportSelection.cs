/*
 * Collects which quality reports to build and which sample sets to compare, then writes them into
 * one PDF and opens it. The data constructor presets the report checkboxes and loads every sample
 * set. It keeps only the sets on the same lot as the chosen set and lists their labs as
 * alternates. It also records whether the chosen set was found, and the Load handler reads that
 * flag. The OK handler collects the primary set plus the chosen alternate, adds each checked
 * report to a single document, and opens the saved file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using static FENREMEX.DataClasses;

namespace FENREMEX
{
    /// <summary>
    /// Form to contain checkboxes to select the reports to generate.
    /// </summary>
    public partial class FormReportSelection : Form
    {
        /// <summary>
        /// The two lines below are shown once the chosen set is found, and availableSampleSets then
        /// holds only sets on that set's lot.
        /// </summary>
        private readonly long sampleSetID;
        private readonly IDatabaseInterface databaseAccess;
        private readonly List<SampleSet> availableSampleSets;
        private readonly bool successfulSetup;

        /// <summary>
        /// This constructor leaves successfulSetup at its default false, so the Load handler closes
        /// the form straight away.
        /// </summary>
        public FormReportSelection()
        {
            InitializeComponent();
        }

        public FormReportSelection(bool listTestResults, bool payFactor,
            bool histograms, bool nullTest, bool skewness, bool control, bool differences, long sampleSetID,
            IDatabaseInterface dbAccess)
        {
            InitializeComponent();
            checkBoxListTestResults.Checked = listTestResults;
            checkBoxCalculatePayFactor.Checked = payFactor;
            checkBoxHistograms.Checked = histograms;
            checkBoxNullHypothesis.Checked = nullTest;
            checkBoxSkewnessKurtosis.Checked = skewness;
            checkBoxControlCharts.Checked = control;
            checkBoxSampleSetDifferences.Checked = differences;
            this.sampleSetID = sampleSetID;
            databaseAccess = dbAccess;
            // Set true first and cleared only on the not-found path below; being readonly, it can
            // be assigned only in a constructor.
            successfulSetup = true;

            availableSampleSets = new List<SampleSet>();
            databaseAccess.GetSampleSetList(ref availableSampleSets);
            
            // On this path the lab controls stay empty, and the form closes itself once it loads.
            if (!availableSampleSets.Exists(x => x.SampleGroupID == sampleSetID))
            {
                successfulSetup = false;
                return;
            }
            else
            {
                long lotID = availableSampleSets.Find(x => x.SampleGroupID == sampleSetID).LotID;
                // Example: if the chosen set is on lot 7, only sets with LotID 7 remain, so every
                // alternate lab shares that lot.
                availableSampleSets = availableSampleSets.Where(x => x.LotID == lotID).ToList();
                // The combo holds lab names, not IDs, and the OK handler maps a name back with
                // Find, so two sets on the lot with the same lab name resolve to the first one.
                comboBoxAlternateLab.Items.AddRange(availableSampleSets
                    .Where(x => x.SampleGroupID != sampleSetID)
                    .Select(x => x.LabName)
                    .ToArray());
                // Preselecting the first alternate makes a paired report the default; with no
                // other lab, SelectedIndex stays -1 and only the primary set is used.
                if (comboBoxAlternateLab.Items.Count > 0)
                {
                    comboBoxAlternateLab.SelectedIndex = 0;
                }
                textBoxPrimaryLab.Text = availableSampleSets.Find(x => x.SampleGroupID == sampleSetID).LabName;
            }
        }

        private void FormReportSelection_Load(object sender, EventArgs e)
        {
            if (!successfulSetup)
            {
                Close();
            }
        }

        /// <summary>
        /// Builds a document listing the given sets, saves it like the OK handler does, and opens
        /// it; no form instance is needed.
        /// </summary>
        public static void ListSampleSets(List<SampleSet> selectedSampleSets, IDatabaseInterface dbAccess)
        {
            MigraDocReports documentGenerator = new MigraDocReports();
            documentGenerator.InitializeReportDoc();
            documentGenerator.DoListSampleSets(selectedSampleSets);


            string pathTempFile = Path.Combine(
                Path.GetTempPath(), string.Format("{0}.pdf", UtilityClasses.TimeStampString()));
            documentGenerator.SaveDocument(pathTempFile);

            // OpenDocument opens the file with the program registered for PDF files.
            UtilityClasses.OpenDocument(pathTempFile); // view it!
        }

        private void ButtonClearSelection_Click(object sender, EventArgs e)
        {
            checkBoxListTestResults.Checked = false;
            checkBoxCalculatePayFactor.Checked = false;
            checkBoxHistograms.Checked = false;
            checkBoxNullHypothesis.Checked = false;
            checkBoxSkewnessKurtosis.Checked = false;
            checkBoxControlCharts.Checked = false;
            checkBoxSampleSetDifferences.Checked = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Get the current sample set
            List<SampleSet> sampleSets = new List<SampleSet>();
            // The lot ID is taken from a fresh read of the set list rather than from
            // availableSampleSets.
            databaseAccess.GetSampleSetList(ref sampleSets);
            SampleSet selectedSet = sampleSets.Find(x => x.SampleGroupID == sampleSetID);

            // All required properties are mapped onto a Lot ID
            List<RequestedProperty> reqPropsOnLot = new List<RequestedProperty>();
            databaseAccess.GetRequestedPropInfoOnLotID(selectedSet.LotID, ref reqPropsOnLot);

            // A list of the sample sets involved in the comparison
            List<SampleSet> involvedSampleSets = new List<SampleSet>()
            {
                availableSampleSets.Find(x => x.SampleGroupID == sampleSetID)
            };
            // The alternate is appended after the primary set, so every report receives the
            // primary set first.
            if (comboBoxAlternateLab.SelectedIndex >= 0 &&
                availableSampleSets.Exists(x => x.LabName == comboBoxAlternateLab.Items[comboBoxAlternateLab.SelectedIndex].ToString()))
            {
                involvedSampleSets.Add(
                    availableSampleSets.Find(x =>
                        x.LabName == comboBoxAlternateLab.Items[comboBoxAlternateLab.SelectedIndex].ToString()));
            }

            // Get a document generator
            MigraDocReports documentGenerator = new MigraDocReports();
            documentGenerator.InitializeReportDoc();
            
            // The order of these blocks fixes the order of the report sections in the PDF.
            if (checkBoxListTestResults.Checked)
            {
                documentGenerator.DoTestResults(involvedSampleSets, reqPropsOnLot, databaseAccess);
            }
            if (checkBoxCalculatePayFactor.Checked)
            {
                documentGenerator.DoPayFactors(involvedSampleSets, reqPropsOnLot, databaseAccess);
            }
            if (checkBoxHistograms.Checked)
            {
                documentGenerator.DoHistograms(involvedSampleSets, reqPropsOnLot, databaseAccess);
            }
            if (checkBoxNullHypothesis.Checked)
            {
                documentGenerator.DoNullHypothesis(involvedSampleSets, reqPropsOnLot, databaseAccess);
            }
            if (checkBoxSkewnessKurtosis.Checked)
            {
                documentGenerator.DoSkewness(involvedSampleSets, reqPropsOnLot, databaseAccess);
            }
            if(checkBoxControlCharts.Checked)
            {
                documentGenerator.DoControlChart(involvedSampleSets, reqPropsOnLot, databaseAccess);
            }
            if (checkBoxSampleSetDifferences.Checked)
            {
                documentGenerator.DoSampleSetDifferences(involvedSampleSets, reqPropsOnLot, databaseAccess);
            }

            // The name comes from a timestamp, so repeated OK clicks each write a new file.
            string pathTempFile = Path.Combine(Path.GetTempPath(), string.Format("{0}.pdf", UtilityClasses.TimeStampString()));
            documentGenerator.SaveDocument(pathTempFile);

            UtilityClasses.OpenDocument(pathTempFile);
        }

        /// <summary>
        /// Closes without generating anything.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
