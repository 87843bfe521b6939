/*
 * The main window: the list of sample sets in the database, one row per set, with the commands
 * that work on the current set (Test Results, Random Sampling), on the selected sets (Export,
 * Grand Summary, Project List, Delete) or on the whole database (Import, Template
 * Specifications). Each row carries its SampleSet in Tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FENREMEX
{
    public partial class Form1
    {
        /// <summary>
        /// Database link taken from the constructor and passed to every dialog opened here. It must
        /// be set before LoadSampleSets reads it.
        /// </summary>
        private readonly IDatabaseInterface dbAccess;

        /// <summary>
        /// Runs the parameterless constructor first, then stores the link. The assignment has to
        /// come before LoadSampleSets, which calls dbAccess.
        /// </summary>
        public Form1(IDatabaseInterface databaseAccess) : this()
        {
            dbAccess = databaseAccess;
            LoadSampleSets();
        }

        /// <summary>
        /// Refills the grid from the database; called at start and after every command that
        /// changes the sets.
        /// </summary>
        private void LoadSampleSets()
        {
            List<DataClasses.SampleSet> sampleSets = new List<DataClasses.SampleSet>();
            // The sets come back through the ref list. The long that the call returns is not
            // checked here.
            dbAccess.GetSampleSetList(ref sampleSets);
            // Clearing first keeps repeated refills from stacking duplicate rows. It also drops
            // the current row and the selection, so after any command that reloads, nothing is
            // selected.
            dataGridViewSampleSets.Rows.Clear();
            foreach (DataClasses.SampleSet set in sampleSets)
            {
                // Values go in the grid's column order. Rows.Add returns the new row's index,
                // which is used on the next line to reach that row.
                int rowIndex = dataGridViewSampleSets.Rows.Add(set.ProjectID, set.ItemName, set.LotName, set.LabName, set.ProjectName, set.ProjectNumber);
                // CurrentSampleSet and SelectedSampleSets read the set back from the Tag, so
                // commands work on the set objects and never on cell text.
                dataGridViewSampleSets.Rows[rowIndex].Tag = set;
            }
        }

        private DataClasses.SampleSet CurrentSampleSet()
        {
            // Null when the grid has no current row, for example when it is empty. Each caller
            // returns early on null.
            return dataGridViewSampleSets.CurrentRow == null ? null : (DataClasses.SampleSet)dataGridViewSampleSets.CurrentRow.Tag;
        }

        /// <summary>
        /// The selected sets in the order the list shows them.
        /// </summary>
        private List<DataClasses.SampleSet> SelectedSampleSets()
        {
            // SelectedRows is not kept in grid order, so the rows are sorted by Index. Selecting
            // row 4 and then row 1 gives the sets of rows 1 and 4, in that order.
            return dataGridViewSampleSets.SelectedRows.Cast<DataGridViewRow>().OrderBy(x => x.Index).Select(x => (DataClasses.SampleSet)x.Tag).ToList();
        }

        private void ImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*", InitialDirectory = Properties.Settings.Default.pathDefaultImport };
            if (dialog.ShowDialog() != DialogResult.OK) return;
            // The chosen folder is kept so the next import dialog opens there.
            Properties.Settings.Default.pathDefaultImport = Path.GetDirectoryName(dialog.FileName);
            using (FormImport form = new FormImport(dialog.FileName, dbAccess))
                form.ShowDialog();
            // The grid is refilled after the import window closes, whatever that window returned,
            // so any sets it added through dbAccess appear.
            LoadSampleSets();
        }

        private void ExportSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<DataClasses.SampleSet> selectedSets = SelectedSampleSets();
            // With nothing selected, no file dialog is shown.
            if (selectedSets.Count == 0) return;
            SaveFileDialog dialog = new SaveFileDialog { Filter = "XML files (*.xml)|*.xml", DefaultExt = "xml", InitialDirectory = Properties.Settings.Default.pathDefaultExport };
            if (dialog.ShowDialog() != DialogResult.OK) return;
            Properties.Settings.Default.pathDefaultExport = Path.GetDirectoryName(dialog.FileName);
            // Export only writes the file, so the grid is not reloaded.
            new ExportFile(dialog.FileName, selectedSets, dbAccess).RunExport();
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TestResultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataClasses.SampleSet currentSet = CurrentSampleSet();
            if (currentSet == null) return;
            using (FormTestResults form = new FormTestResults(currentSet, dbAccess))
                form.ShowDialog();
        }

        private void DataGridViewSampleSets_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header, so only data rows open
            // results. The menu handler then acts on the current row, which the click has made the
            // clicked row.
            if (e.RowIndex >= 0)
                TestResultsToolStripMenuItem_Click(sender, e);
        }

        private void RandomSamplingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataClasses.SampleSet currentSet = CurrentSampleSet();
            if (currentSet == null) return;
            // Unlike the other dialogs, this one receives only the set and not the database link.
            using (FormRandomSampling form = new FormRandomSampling(currentSet))
                form.ShowDialog();
        }

        private void GrandSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<DataClasses.SampleSet> selectedSets = SelectedSampleSets();
            if (selectedSets.Count == 0) return;
            using (FormGrandSummary form = new FormGrandSummary(selectedSets, dbAccess))
                form.ShowDialog();
        }

        private void ProjectListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<DataClasses.SampleSet> selectedSets = SelectedSampleSets();
            if (selectedSets.Count == 0) return;
            FormReportSelection.ListSampleSets(selectedSets, dbAccess);
        }

        private void DeleteSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<DataClasses.SampleSet> selectedSets = SelectedSampleSets();
            if (selectedSets.Count == 0) return;
            // The count in the prompt matches the number of sets that will be deleted; any answer
            // but Yes cancels.
            if (MessageBox.Show(String.Format("Delete the {0} selected sample set(s) and all their test results?", selectedSets.Count),
                "Delete Selected", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            // All selected sets go in one call, keyed by their SampleGroupID, and the grid is
            // reloaded afterwards so the deleted rows disappear.
            dbAccess.DeleteSampleGroup(selectedSets.Select(x => x.SampleGroupID).ToList());
            LoadSampleSets();
        }

        private void TemplateSpecificationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormTemplateSpecifications form = new FormTemplateSpecifications(dbAccess))
                form.ShowDialog();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Restores the size saved in Form1_FormClosing.
            this.Size = Properties.Settings.Default.formSampleSetListSize;
        }

        /// <summary>
        /// Keeps the window's normal size and the column widths for the next start; the location
        /// is kept through the data binding set up in the designer.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            // While the window is maximized or minimized, Size reports that state. RestoreBounds
            // gives the normal size instead, so the next start does not open at the maximized
            // size.
            settings.formSampleSetListSize = this.WindowState == FormWindowState.Normal ? this.Size : this.RestoreBounds.Size;
            settings.setListContractNumberColWidth = columnContractNumber.Width;
            settings.setListItemColWidth = columnItem.Width;
            settings.setListLotColWidth = columnLot.Width;
            settings.setListLaboratoryColWidth = columnLaboratory.Width;
            settings.setListProjectNameColWidth = columnProjectName.Width;
            settings.setListProjectNumberColWidth = columnProjectNumber.Width;
        }
    }
}
