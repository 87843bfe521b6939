/*
 * Loads the saved templates into the combo box and keeps one editable list of requested
 * properties, finalProperties, shown in the grid through datatableBindingSource. Picking a
 * template refills that list from the database, and the add, insert and delete actions change it
 * through the binding source or the grid. The target dialog edits the bound row object in place.
 * Saving writes the row order into each item, matches the typed name against templateList to pick
 * an ID, and hands the list to the database. Deleting a template matches the typed name the same
 * way, and both actions then reload the combo box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FENREMEX
{
    public partial class FormTemplateSpecifications : Form
    {
        #region Private Fields
        // Form-level data structures
        readonly private IDatabaseInterface databaseAccess;
        /// <summary>
        /// The list behind datatableBindingSource, so it holds exactly the grid's rows and is what
        /// save passes on; being readonly, it is refilled in place rather than replaced, which
        /// keeps the binding attached.
        /// </summary>
        readonly private List<DataClasses.RequestedProperty> finalProperties;
        /// <summary>
        /// Inserts, adds and clears go through this rather than the list, so the grid is notified
        /// and stays in step with finalProperties.
        /// </summary>
        private BindingSource datatableBindingSource;
        private BindingSource templateListBindingSource;
        /// <summary>
        /// Filled by reference from the database; save and delete look up a TemplateID here by
        /// exact template name, taking the first match.
        /// </summary>
        private List<DataClasses.Template> templateList;
        #endregion Private Fields

        #region Public Constructor

        public FormTemplateSpecifications(IDatabaseInterface databaseAccess)
        {
            this.databaseAccess = databaseAccess;
            InitializeComponent();

            // The list must exist before GetTemplateList because the call fills it through a ref
            // parameter.
            templateList = new List<DataClasses.Template>(); //Initialize List
            this.databaseAccess.GetTemplateList(ref templateList); //Get TemplateList from Database

            finalProperties = new List<DataClasses.RequestedProperty>();

            // Runs while datatableBindingSource is still null; detaching the selection handler
            // inside UpdateTemplateComboBox is what keeps the first selection from reaching that
            // null source.
            UpdateTemplateComboBox();
            finalProperties.Clear();
        }

        /// <summary>
        /// The grid is bound once the form has its binding context: binding it earlier, Mono
        /// rebinds it when the form is shown and drops the columns, as generation is off by then.
        /// </summary>
        private void FormTemplateSpecifications_Load(object sender, EventArgs e)
        {
            // Must follow the creation of finalProperties, since the grid binds to it and builds
            // its columns from the RequestedProperty members.
            PrepareAndFormatDataGrid();
        }
        #endregion Public Constructor

        #region Public Method
        /// <summary>
        /// Gets updated Template list from Database and then will update the combo box with any new templates or deleted templates
        /// </summary>
        public void UpdateTemplateComboBox()
        {
            // Binding the data source changes the selection, and the handler would otherwise
            // reload the grid from the database on every refresh, losing unsaved rows.
            comboBoxTemplateList.SelectedIndexChanged -= new EventHandler(ComboBoxTemplateList_SelectedIndexChanged);
            if (templateList == null)
            {
                templateList = new List<DataClasses.Template>();
            }
            // Reloads the list; a fresh BindingSource makes the combo box pick up added or removed
            // templates, while the grid keeps the rows it already shows.
            databaseAccess.GetTemplateList(ref templateList);
            templateListBindingSource = new BindingSource();
            templateListBindingSource.DataSource = templateList;
            comboBoxTemplateList.DataSource = templateListBindingSource;

            // ComboBoxTemplateList_SelectedIndexChanged reads the text box value through
            // GetItemText, so this member is also what ends up as the editable template name.
            comboBoxTemplateList.DisplayMember = "TemplateName"; //This can only be set after the list has been set
            comboBoxTemplateList.DropDownStyle = ComboBoxStyle.DropDownList;
            // Binding selects the first template without loading it; with nothing selected, picking
            // any template, the first one too, loads it.
            comboBoxTemplateList.SelectedIndex = -1;
            comboBoxTemplateList.SelectedIndexChanged += new EventHandler(ComboBoxTemplateList_SelectedIndexChanged); 
        }

        /// <summary>
        /// Populates datagrid
        /// </summary>
        public void PrepareAndFormatDataGrid()
        {
            datatableBindingSource = new BindingSource();
            datatableBindingSource.DataSource = finalProperties;
            // Binding here generates one column per public member of RequestedProperty, and the
            // name lookups below fail with an exception if a member name differs.
            dataGridViewProperties.DataSource = datatableBindingSource;
            
            //Hide Unwanted Columns
            dataGridViewProperties.Columns["RequestedPropertyID"].Visible = false;
            dataGridViewProperties.Columns["PropertyID"].Visible = false;
            // Hidden columns stay bound, which lets the save routine write displayOrder through a
            // cell.
            dataGridViewProperties.Columns["DisplayOrder"].Visible = false;

            // Columns already exist at this point; turning generation off keeps later changes to
            // the data source from rebuilding them and undoing the layout below.
            dataGridViewProperties.AutoGenerateColumns = false;

            //Change The Order Of Columns
            dataGridViewProperties.Columns["PropertyName"].DisplayIndex = 0;
            // DisplayIndex changes only the on-screen order, not the order of items in
            // finalProperties.
            dataGridViewProperties.Columns["CriticalLevel"].DisplayIndex = 1;
            dataGridViewProperties.Columns["TargetType"].DisplayIndex = 2;
            dataGridViewProperties.Columns["TargetValue"].DisplayIndex = 3;
            dataGridViewProperties.Columns["AllDev"].DisplayIndex = 4;
            dataGridViewProperties.Columns["LoVal"].DisplayIndex = 5;
            dataGridViewProperties.Columns["HiVal"].DisplayIndex = 6;
            dataGridViewProperties.Columns["EstimatedNr"].DisplayIndex = 7;

            //Change The Header Text, Prettify It So To Speak
            dataGridViewProperties.Columns["PropertyName"].HeaderText = "Property";
            dataGridViewProperties.Columns["CriticalLevel"].HeaderText = "Category (1 or 2)";
            dataGridViewProperties.Columns["TargetType"].HeaderText = "Target Type";
            dataGridViewProperties.Columns["TargetValue"].HeaderText = "Target Value";
            dataGridViewProperties.Columns["AllDev"].HeaderText = "+, -";
            dataGridViewProperties.Columns["LoVal"].HeaderText = "Low Value";
            dataGridViewProperties.Columns["HiVal"].HeaderText = "High Value";
            dataGridViewProperties.Columns["EstimatedNr"].HeaderText = "Estimated # Tests";

            dataGridViewProperties.Refresh();
        }
        #endregion Public Method

        #region Button Clicks
        /// <summary>
        /// Saves the Current Template and its properties to the Database
        /// </summary>
        private void SaveTemplateAndPropertyData()
        {
            //Save the Template to the List, get the ID from there if it exists
            var currentTemplate = new DataClasses.Template { TemplateName = textBoxTemplateName.Text };

            // Name matching is exact and case-sensitive; a name already in the list reuses that
            // template's ID, and any other name is given -1.
            if (templateList.Exists(x => x.TemplateName == currentTemplate.TemplateName ))
            {
                    currentTemplate.TemplateID = templateList.Find(x => x.TemplateName == currentTemplate.TemplateName).TemplateID;
            }
            else
            {
                currentTemplate.TemplateID = -1;
            }

            //Update the displayOrder variable to reflect order of rows
            for (int j = 0; j < dataGridViewProperties.Rows.Count; j++)
            {
                // Rows follow list order, so this numbers the items 0 to n-1 in the order shown;
                // for example, moving a property to the third row gives it displayOrder 2.
                dataGridViewProperties.Rows[j].Cells["DisplayOrder"].Value = j;
            }

            //Save the template and list of properties
            databaseAccess.SaveTemplate(ref currentTemplate, finalProperties);

            //Update This Form's Combo Box With Saved Template
            UpdateTemplateComboBox();
        }
        
        /// <summary>
        /// Lets the user select properties and inserts them into the dataGridView
        /// </summary>
        /// <param name="indexToInsert">index to place control to dataGridView</param>
        private void AddPropertiesDialog(int indexToInsert)
        {
            var newPropertyList = new List<DataClasses.Property>(); //Get new properties
            FormPropertySelect propertySelectForm = new FormPropertySelect(databaseAccess, newPropertyList);
            // The dialog is modal and fills newPropertyList, so the loop below only sees the
            // chosen properties after it closes; an empty choice adds nothing.
            propertySelectForm.ShowDialog();
            propertySelectForm.Dispose();
            foreach (var nextProperty in newPropertyList)
            {
                // Incrementing the index keeps the picks together and in their chosen order:
                // inserting three at index 2 places them at 2, 3 and 4, and the old row 2 moves to
                // 5. New rows start as info targets at level 1 with RequestedPropertyID -1.
                datatableBindingSource.Insert(indexToInsert++, new DataClasses.RequestedProperty { PropertyID = nextProperty.PropertyID, PropertyName = nextProperty.PropertyName, TargetType = "info", RequestedPropertyID = -1, CriticalLevel = 1 });
            }
            dataGridViewProperties.Refresh();
            Refresh();
        }

        /// <summary>
        /// Button trigger event for adding properties
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonAddProperties_Click(object sender, EventArgs e)
        {
            // Count as the index appends after the last row.
            AddPropertiesDialog(finalProperties.Count);
        }

        /// <summary>
        /// Button trigger for inserting control at desired row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonInsertProperties_Click(object sender, EventArgs e)
        {
            // Inserts above the current row, or at the top when the grid has no current row.
            AddPropertiesDialog(dataGridViewProperties.CurrentRow != null? dataGridViewProperties.CurrentRow.Index: 0);
        }
        /// <summary>
        /// Brings Up the Property Specifications Dialog for the CurrentlySelected Cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonTargetSpecifications_Click(object sender, EventArgs e)
        {
            if (dataGridViewProperties.CurrentRow == null)
            {
                MessageBox.Show("Can't edit the current property specification: no current property row.");
            }
            else
            {
                // The dialog receives the bound object itself, so its edits change the item in
                // finalProperties, and the refresh afterwards shows them.
                var targetSpecifier = new FormPropertySpecification(dataGridViewProperties.CurrentRow.DataBoundItem as DataClasses.RequestedProperty); //Bring up the Target Specifications Thing
                targetSpecifier.ShowDialog();
                targetSpecifier.Dispose();
                dataGridViewProperties.Refresh();
            }
        }

        /// <summary>
        /// deletes selected data row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDeleteSelectedRows_Click(object sender, EventArgs e)
        {
            // Each selected cell removes its own row, so a row with several selected cells is
            // targeted more than once; the catch absorbs the removals that fail after the row has
            // gone. Rows follow the list's order, so removing at the row's index through the
            // binding source takes the item out of finalProperties and the grid alike.
            foreach (DataGridViewCell nextCell in dataGridViewProperties.SelectedCells) //For Each Cell
            {
                if (nextCell.Selected)
                {  //That's Actually Selected
                    try
                    { //Remove The Current Row
                        datatableBindingSource.RemoveAt(nextCell.RowIndex);
                    }
                    catch (Exception) //Could throw an exception if we're clearing all the rows or something
                    {
                    }
                }
            }
        }
        #endregion Button Clicks

        #region Combo Box Triggers
        /// <summary>
        /// Switches data grid view to the template selected in the comboBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxTemplateList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Putting the template's name in the text box means a save without renaming reuses
            // this template's ID.
            textBoxTemplateName.Text = comboBoxTemplateList.GetItemText(comboBoxTemplateList.SelectedItem);

            var templateRows = new List<DataClasses.RequestedProperty>(); //Make sure we get rid of IDs
            databaseAccess.GetTemplateOnTemplateID((comboBoxTemplateList.SelectedItem as DataClasses.Template).TemplateID, ref templateRows);
            templateRows.ForEach(x =>
            {
                // This gives loaded rows the same -1 marker as rows added through the dialog.
                x.RequestedPropertyID = -1;
            });

            // Clearing and adding through the binding source refills the readonly finalProperties
            // in place and updates the grid.
            datatableBindingSource.Clear();
            foreach (var nextRow in templateRows)
            {
                datatableBindingSource.Add(nextRow);
            }
            dataGridViewProperties.Refresh();
            Refresh();
        }
        #endregion Combo Box Triggers

        #region  Button Triggers
        /// <summary>
        /// Deletes current Template and updates list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDeleteTemplate_Click(object sender, EventArgs e)
        {
            var currentTemplate = new DataClasses.Template { TemplateName = textBoxTemplateName.Text };

            // A typed name that matches no template skips the delete, but the text box is still
            // cleared and the grid keeps its rows.
            if (templateList.Exists(x => x.TemplateName == currentTemplate.TemplateName)) //need to make sure we exist
            {
                currentTemplate.TemplateID = templateList.Find(x => x.TemplateName == currentTemplate.TemplateName).TemplateID;
                databaseAccess.DeleteTemplate(currentTemplate);
                UpdateTemplateComboBox();
            }

            textBoxTemplateName.Text = "";
        }

        /// <summary>
        /// Save changes button handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // The ID comes from the name in the text box at the moment of saving, not from the
            // template selected in the combo box.
            SaveTemplateAndPropertyData();
        }

        /// <summary>
        /// Close Button handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion Button Triggers
    }
}
