/*
 * Lets staff view and edit the sample values of one sample set in a grid and write them back to
 * the database. The constructor copies the set's header fields into read-only boxes and loads the
 * samples, entries and requested properties through IDatabaseInterface. It then builds one grid
 * column per requested property and one row per sample. The reqPropertyIDtoName map is built while
 * the columns are laid out, and both validation and saving use it to tie each property column back
 * to its ID. Saving validates first, replaces the samples, reads them back to learn their IDs, and
 * only then writes the entries. The report menu items open modal dialogs for the same sample
 * group, and the window size is kept in application settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using static FENREMEX.DataClasses;

namespace FENREMEX
{
    public partial class FormTestResults : Form
    {
        //**********************************************************************
        // Class FormTestResults
        //
        // This is the form that is used to enter the test results (the sample
        // values) for the samples of a sample set.  Each requested property of
        // the lot is shown as its own column.
        //
        // Input:
        //  SampleSet sampleSet = all the sample specific lab test info
        //  IDatabaseInterface databaseAccess = interface to save data
        //
        //**********************************************************************
        private readonly SampleSet currentSampleSet;
        /// <summary>
        /// Every load and save goes through this interface, and it is handed on to each report
        /// dialog.
        /// </summary>
        private readonly IDatabaseInterface databaseAccess;

        /// <summary>
        /// Not readonly because SaveData passes it by ref to reload it, which C# allows for a
        /// readonly field only inside the constructor.
        /// </summary>
        private List<Sample> sampleList;
        /// <summary>
        /// Readonly is possible here because the only ref use is in the constructor; SaveData only
        /// clears and refills this list in place.
        /// </summary>
        private readonly List<SamplePropertyEntry> samplePropEntries;
        private readonly List<RequestedProperty> requestedProperties;
        /// <summary>
        /// Maps RequestedPropertyID to the grid column name, which is the property name, so a cell
        /// can be found from an ID and an ID from a column. It stays null until
        /// TransferListInfoToDatagridView runs.
        /// </summary>
        private  Dictionary<long, string> reqPropertyIDtoName;

        public FormTestResults(
            SampleSet sampleSet,
            IDatabaseInterface databaseAccess
        )
        {
            // Must run first so the text boxes and grid exist before they are filled.
            InitializeComponent();
            //**********************
            // Initialize
            //**********************
            this.databaseAccess = databaseAccess;
            this.currentSampleSet = sampleSet;
            this.textBoxContractNumber.Text = this.currentSampleSet.ProjectID;
            this.textBoxItem.Text = this.currentSampleSet.ItemName;
            this.textBoxLot.Text = this.currentSampleSet.LotName;
            this.textBoxLaboratory.Text = this.currentSampleSet.LabName;

            this.sampleList = new List<Sample>();
            this.samplePropEntries = new List<SamplePropertyEntry>();
            this.requestedProperties = new List<RequestedProperty>();

            //**********************
            // Fill the Datagridview 
            //**********************
            this.databaseAccess.GetSampleInfoOnSampleGroupID( this.currentSampleSet.SampleGroupID, ref this.sampleList );
            // Entries hold only SampleID and RequestedPropertyID, so they can be placed only once
            // both the samples and the requested properties are loaded.
            this.databaseAccess.GetSampleEntriesOnSampleGroupID( this.currentSampleSet.SampleGroupID, ref this.samplePropEntries );
            this.databaseAccess.GetRequestedPropInfoOnLotID( this.currentSampleSet.LotID, ref this.requestedProperties );
            // Needs all three lists filled, because it places each entry by looking up its sample
            // row and its property column.
            TransferListInfoToDatagridView();


        } //End FormTestResults()

        /// <summary>
        /// Builds the columns in the order Exclude, Sample, one column per requested property,
        /// Remark, then adds a row per sample and drops each entry into the cell at its sample's
        /// row and its property's column.
        /// </summary>
        private void TransferListInfoToDatagridView()
        {
            //**********************
            // Add the comlumn headers
            //**********************
            DataGridViewCheckBoxColumn checkboxColumn = new DataGridViewCheckBoxColumn
            {
                Name = "isExclude",
                HeaderText = "Exclude"
            };
            this.dataGridViewTestResults.Columns.Add( checkboxColumn );

            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn
            {
                Name = "number",
                HeaderText = "Sample"
            };
            this.dataGridViewTestResults.Columns.Add( textColumn );

            // this.reqPropertyIDtoName dictionary is created to find the requested property name
            // faster. It is used like a map or hash.
            this.reqPropertyIDtoName = new Dictionary<long, string>();
            // The column Name is the property name, so cells are addressed by name everywhere
            // else. Dictionary.Add throws if two requested properties share an ID.
            foreach ( RequestedProperty reqProp in this.requestedProperties )
            {
                this.reqPropertyIDtoName.Add( reqProp.RequestedPropertyID, reqProp.PropertyName );

                DataGridViewTextBoxColumn entryColumn = new DataGridViewTextBoxColumn
                {
                    Name = reqProp.PropertyName,
                    HeaderText = reqProp.PropertyName
                };
                this.dataGridViewTestResults.Columns.Add( entryColumn );

            }

            // Added after the property columns, so Remark is always the last column.
            DataGridViewTextBoxColumn remarkColumn = new DataGridViewTextBoxColumn
            {
                Name = "remark",
                HeaderText = "Remark"
            };
            this.dataGridViewTestResults.Columns.Add( remarkColumn );

            //*****************************
            // Add the data for each sample
            //*****************************
            // The sampleIDtoRow dictionary is used to find the row for a sampleID faster.
            Dictionary<long, int> sampleIDtoRow = new Dictionary<long, int>();
            foreach ( Sample sample in sampleList )
            {
                // Rows.Add inserts above the grid's blank new-row line, so the row just added sits
                // at Count - 2. For example, an empty grid has Count 1; after Add, Count is 2 and
                // the new row is at index 0.
                this.dataGridViewTestResults.Rows.Add();
                this.dataGridViewTestResults.Rows[ this.dataGridViewTestResults.Rows.Count - 2 ].Cells[ "isExclude" ].Value = sample.IsExclude;
                this.dataGridViewTestResults.Rows[ this.dataGridViewTestResults.Rows.Count - 2 ].Cells[ "number" ].Value = sample.Number;
                this.dataGridViewTestResults.Rows[ this.dataGridViewTestResults.Rows.Count - 2 ].Cells[ "remark" ].Value = sample.Remark;
                // Throws if two samples share a SampleID, because Dictionary.Add refuses duplicate
                // keys.
                sampleIDtoRow.Add( sample.SampleID, this.dataGridViewTestResults.Rows.Count - 2 );
            }

            //*****************************
            // Add the sample values
            //*****************************
            foreach ( SamplePropertyEntry sampleEntry in samplePropEntries )
            {
                // Throws KeyNotFoundException if an entry names a sample or a requested property
                // that was not loaded for this set.
                this.dataGridViewTestResults.Rows[ sampleIDtoRow[ sampleEntry.SampleID ] ].Cells[ reqPropertyIDtoName[ sampleEntry.RequestedPropertyID ] ].Value = sampleEntry.EntryValue;
            }

            //*****************************
            // Refresh the Datagridview
            //*****************************
            this.dataGridViewTestResults.Refresh();
        } //End TransferListInfoToDatagridView()


        /// <summary>
        /// Returns true when at least one problem is found. Every offending cell is marked red and
        /// a single message box lists each kind of problem once.
        /// </summary>
        private bool ValidateSampleEntries()
        {
            // If there is a problem with the entries then true is returned.

            //*****************************
            // Reset the Datagridview colors
            //*****************************
            // This code sets the color of EVERY cell to the default color. If there are
            // many rows/cell then could cause the program to run slowly. If this is a problem
            // the some other code should be used.
            Color defaultColor = this.dataGridViewTestResults.DefaultCellStyle.BackColor;
            // Clears the red left over from an earlier run, so only the current problems stay
            // marked.
            foreach ( DataGridViewRow row in this.dataGridViewTestResults.Rows )
            {
                foreach ( DataGridViewCell cell in row.Cells )
                {
                    cell.Style.BackColor = defaultColor;
                }
            }


            //*****************************
            // Look for problems
            //*****************************
            bool isInvalidNumber = false;
            bool isDuplicateNumber = false;
            bool isValueButNoNumber = false;
            bool isProblem = false;

            // Holds the first row seen for each parsed number, so a later duplicate can mark that
            // earlier row red as well.
            Dictionary<long, DataGridViewRow > sampleNumberToRow = new Dictionary<long, DataGridViewRow>();
            foreach ( DataGridViewRow row in this.dataGridViewTestResults.Rows )
            {
                // Convert.ToString gives "" for a null value, so blank cells and the grid's
                // new-row line both take the empty-number branch.
                string sampleNumberString = Convert.ToString( row.Cells[ "number" ].Value );
                // Check the Sample Number
                if ( sampleNumberString == "" )
                {
                    // If a sample value exist for that row then there is a problem,
                    // but this way the user can look at and fix the sample number instead
                    // of the sample having the sample number unexpectedly deleted.
                    // We check over the requested properties
                    foreach ( KeyValuePair<long, string> entry in this.reqPropertyIDtoName )
                    {
                        // The null test comes first so that ToString is never called on an empty
                        // cell.
                        if ( ( row.Cells[ entry.Value ].Value != null )
                             && ( row.Cells[ entry.Value ].Value.ToString() != "" ) )
                        {
                            //It is a problem if the user entered a sample value but no sample number
                            isProblem = true;
                            isValueButNoNumber = true;
                            row.Cells[ entry.Value ].Style.BackColor = Color.Red;
                        }
                    }
                    // Rows without a number skip the parse and uniqueness checks. A blank row with
                    // no values is therefore accepted, and SaveData later passes over it.
                    continue;
                }


                // Check that the Sample Number is an integer
                long sampleNumber;
                // long.TryParse accepts surrounding spaces and a leading sign, so " -3 " passes,
                // while "3.5" or "A1" fails.
                if ( !long.TryParse( sampleNumberString, out sampleNumber ) )
                {
                    //It is a problem if the user entered a sample number that isn't an integer
                    isProblem = true;
                    isInvalidNumber = true;
                    row.Cells[ "number" ].Style.BackColor = Color.Red;
                }
                else
                {
                    // Check that the Sample Number is unique
                    if ( sampleNumberToRow.ContainsKey( sampleNumber ) )
                    {
                        //It is a problem if the user entered a sample number that isn't unique
                        isProblem = true;
                        isDuplicateNumber = true;
                        // With three rows numbered 7, the first 7 row stays in the map, so the
                        // second and third rows each turn red and the first is marked red again.
                        row.Cells[ "number" ].Style.BackColor = Color.Red;
                        // Turn red both the sample number and the duplicate number that was found
                        sampleNumberToRow[ sampleNumber ].Cells[ "number" ].Style.BackColor = Color.Red;
                    }
                    else
                    {
                        // Only the first occurrence of each number is recorded.
                        sampleNumberToRow.Add( sampleNumber, row );
                    }
                }
            }

            //*****************************
            // Tell what problems were found
            //*****************************
            if ( isProblem )
            {
                // Each message after the first is prefixed with a blank line. Invalid plus
                // duplicate gives "...integer values.\n\nSample numbers must be unique.", while
                // duplicate alone gives just "Sample numbers must be unique." with no leading
                // newlines.
                string problemString = "";
                string lineEnding1 = "";
                string lineEnding2 = "";
                if ( isInvalidNumber )
                {
                    problemString = problemString + "Sample numbers must be integer values.";
                    lineEnding1 = "\n\n";
                    lineEnding2 = "\n\n";
                }

                if ( isDuplicateNumber )
                {
                    lineEnding1 = lineEnding1 + "Sample numbers must be unique.";
                    problemString = problemString + lineEnding1;
                    lineEnding2 = "\n\n";
                }

                if ( isValueButNoNumber )
                {
                    lineEnding2 = lineEnding2 + "Samples with values must have a sample number.";
                    problemString = problemString + lineEnding2;
                }

                MessageBox.Show( problemString );

            }

            return isProblem;
        } //End ValidateSampleEntries()


        /// <summary>
        /// The report handlers differ only in the seven flags they pass. Each also passes this
        /// set's SampleGroupID and the same database interface, and ShowDialog blocks this window
        /// until the report dialog closes; the closed dialog is then disposed.
        /// </summary>
        private void ReportsGeneralToolStripMenuItem_Click( object sender, EventArgs e )
        {
            //************************************************************
            // Start the Report Selection Form with general Report listed
            //************************************************************
            FormReportSelection thisForm = new FormReportSelection( false, false, false, false, false, false, true, this.currentSampleSet.SampleGroupID, this.databaseAccess );
            thisForm.ShowDialog();
            thisForm.Dispose();
        }

        private void LongAnalysisToolStripMenuItem_Click( object sender, EventArgs e )
        {
            //***************************************************************
            // Start the Report Selection Form with long Report listed
            //***************************************************************

            FormReportSelection thisForm = new FormReportSelection( true, true, true, true, true, true, false, this.currentSampleSet.SampleGroupID, this.databaseAccess );
            thisForm.ShowDialog();
            thisForm.Dispose();
        }

        private void ShortAnalysisToolStripMenuItem_Click( object sender, EventArgs e )
        {
            //**************************************************************
            // Start the Report Selection Form with short Report listed
            //**************************************************************

            FormReportSelection thisForm = new FormReportSelection( true, true, false, true, false, false, false, this.currentSampleSet.SampleGroupID, databaseAccess );
            thisForm.ShowDialog();
            thisForm.Dispose();
        }

        private void PayFactorToolStripMenuItem_Click( object sender, EventArgs e )
        {
            //*****************************************************************
            // Start the Report Selection Form with pay factor Report listed
            //*****************************************************************
            FormReportSelection thisForm = new FormReportSelection( false, true, false, false, false, false, false, this.currentSampleSet.SampleGroupID, databaseAccess );
            thisForm.ShowDialog();
            thisForm.Dispose();
        }
        private void ControlChartsToolStripMenuItem_Click( object sender, EventArgs e )
        {
            //**************************************************************
            // Start the Report Selection Form with control charts listed
            //**************************************************************
            FormReportSelection thisForm = new FormReportSelection( false, false, false, false, false, true, false, this.currentSampleSet.SampleGroupID, databaseAccess );
            thisForm.ShowDialog();
            thisForm.Dispose();
        }

        /// <summary>
        /// Unchecks Exclude on every row, including the new-row line. Like every other grid edit,
        /// this reaches the database only on save.
        /// </summary>
        private void ClearExcludedChecks()
        {
            //*********************************
            // remove all of the 'isExclude' checks
            // the checkmarks in the column labelled 'Exclude'
            //*********************************
            foreach ( DataGridViewRow row in this.dataGridViewTestResults.Rows )
            {
                row.Cells[ "isExclude" ].Value = false;
            }

        } //End ClearExcludeChecks()

        /// <summary>
        /// The menu item and the button both route to the same method, so the two stay in step.
        /// </summary>
        private void ClearExcludeCheckmarksToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ClearExcludedChecks();
        }

        private void ButtonClearChecks_Click( object sender, EventArgs e )
        {
            ClearExcludedChecks();
        }

        /// <summary>
        /// Removes whole rows from the grid only; the database changes only when the remaining rows
        /// are saved.
        /// </summary>
        private void DeleteSelectedRows()
        {
            //***********************************
            // Delete the rows of the selected cells
            //***********************************
            foreach ( DataGridViewCell cell in this.dataGridViewTestResults.SelectedCells )
            {
                if ( cell.Selected )
                {
                    try
                    {
                        // RowIndex is read live from the cell, so earlier removals do not shift it
                        // onto the wrong row. A second selected cell in a row already removed
                        // reports -1, and the uncommitted new row cannot be removed. Both cases
                        // throw, and the empty catch skips them.
                        this.dataGridViewTestResults.Rows.RemoveAt( cell.RowIndex );
                    }
                    catch ( Exception )
                    {
                        // If one of the cell.RowIndex values are negative (a header)
                        // then an exception will be thrown.
                        ;
                    }
                }
            }
        } //End DeleteSelectedRows

        /// <summary>
        /// Same action as the Delete Selected Rows button.
        /// </summary>
        private void DeleteSelectedSamplesToolStripMenuItem_Click( object sender, EventArgs e )
        {
            DeleteSelectedRows();
        }

        private void ButtonDeleteSelectedRows_Click( object sender, EventArgs e )
        {
            DeleteSelectedRows();
        }

        /// <summary>
        /// The order matters: samples are saved and read back first, because the entries need the
        /// SampleID of each saved sample. Returns false, having written nothing, when validation
        /// fails.
        /// </summary>
        private bool SaveData()
        {
            //***********************************
            // Save the Datagridview data to the database
            //***********************************

            // Do not save if there is an ERROR
            if ( ValidateSampleEntries() )
            {
                // Nothing is written when validation fails, and the red cells stay visible for
                // correction.
                return false;
            }

            //***********************
            // Save the Sample data
            //***********************
            //Samples -- delete all current samples and save new data:
            this.sampleList.Clear();
            // Rows whose number does not parse are only the blank-number rows that validation let
            // through, so they are left out here.
            foreach ( DataGridViewRow row in this.dataGridViewTestResults.Rows )
            {
                long checkNumber;
                if ( long.TryParse( Convert.ToString( row.Cells[ "number" ].Value ), out checkNumber ) )
                {
                    // SampleID is not set here; Convert.ToBoolean gives false for a null checkbox
                    // value.
                    this.sampleList.Add( new Sample
                    {
                        IsExclude = Convert.ToBoolean( row.Cells[ "isExclude" ].Value ),
                        Number = checkNumber,
                        Remark = Convert.ToString( row.Cells[ "remark" ].Value )
                    } );
                }
            }
            this.databaseAccess.SaveSamples( this.currentSampleSet.SampleGroupID, this.sampleList );
            // The list is read back so the SampleID stored for each sample can be matched to its
            // number below.
            this.databaseAccess.GetSampleInfoOnSampleGroupID( this.currentSampleSet.SampleGroupID, ref this.sampleList );

            //***********************
            // Save the Sample entry data
            //***********************
            Dictionary<long,long> sampleNumToID = this.sampleList.ToDictionary( x => x.Number, x => x.SampleID );
            // Number-to-ID map: ToDictionary would throw on duplicate numbers, but validation has
            // already ruled them out in the grid.
            this.samplePropEntries.Clear();
            foreach ( DataGridViewRow row in this.dataGridViewTestResults.Rows )
            {
                long checkSampleNumber;
                if ( long.TryParse( Convert.ToString( row.Cells[ "number" ].Value ), out checkSampleNumber ) )
                {
                    // Throws KeyNotFoundException if the samples read back do not include a number
                    // that is still in the grid.
                    long sampleID = sampleNumToID[ checkSampleNumber ];
                    foreach ( KeyValuePair<long, string> entry in this.reqPropertyIDtoName )
                    {
                        // Only non-blank cells become entries. Values are stored as the cell text
                        // and are not checked as numbers.
                        if ( ( row.Cells[ entry.Value ].Value != null )
                          && ( row.Cells[ entry.Value ].Value.ToString() != "" ) )
                        {
                            this.samplePropEntries.Add( new SamplePropertyEntry
                            {
                                SampleID = sampleID,
                                RequestedPropertyID = entry.Key,
                                EntryValue = row.Cells[ entry.Value ].Value.ToString()
                            } );

                        }
                    } //loop through requestedproperty
                }

            } //end loop over datagridview rows
            // Called only after every row has been scanned, so the whole set of entries is written
            // in one call.
            this.databaseAccess.SaveSamplePropertyEntries( this.currentSampleSet.SampleGroupID, this.samplePropEntries );
            return true;

        } //End SaveData()

        private void SaveToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SaveData();
        }

        private void ButtonSave_Click( object sender, EventArgs e )
        {
            SaveData();
        }

        /// <summary>
        /// Closes only when SaveData passed validation, so the edits stay open for correction.
        /// </summary>
        private void SaveAndCloseToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( SaveData() )
                Close();
        }

        /// <summary>
        /// Same sequence as the Save and Close menu item.
        /// </summary>
        private void ButtonSaveClose_Click( object sender, EventArgs e )
        {
            if ( SaveData() )
                Close();
        }

        private void QuitToolStripMenuItem_Click( object sender, EventArgs e )
        {
            Close();
        }

        private void ButtonQuit_Click( object sender, EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// Restores the window size kept in settings. The location is restored through the data
        /// binding set up in the designer.
        /// </summary>
        private void FormTestResults_Load( object sender, EventArgs e )
        {
            if ( Properties.Settings.Default.formTestResultsSize != null )
            {
                this.Size = Properties.Settings.Default.formTestResultsSize;
            }
        }

        /// <summary>
        /// When the window is maximized or minimized, RestoreBounds holds its normal size, so that
        /// size is stored instead of the screen-filling or minimized one.
        /// </summary>
        private void FormTestResults_FormClosing( object sender, FormClosingEventArgs e )
        {
            if ( this.WindowState == FormWindowState.Normal )
            {
                Properties.Settings.Default.formTestResultsSize = this.Size;
            }
            else
            {
                Properties.Settings.Default.formTestResultsSize = this.RestoreBounds.Size;
            }
        }
    }
}
