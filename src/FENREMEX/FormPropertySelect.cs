/*
 * Lets the user pick properties from the catalogue. The grid lists every property with its
 * description and group; OK appends the picked ones, in the order the grid shows them, to the list
 * the caller passed in, and Cancel leaves that list as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FENREMEX
{
    public partial class FormPropertySelect : Form
    {
        private readonly List<DataClasses.Property> chosenProperties;

        public FormPropertySelect(IDatabaseInterface databaseAccess, List<DataClasses.Property> chosen)
        {
            InitializeComponent();
            chosenProperties = chosen;

            List<DataClasses.Property> properties = new List<DataClasses.Property>();
            databaseAccess.GetPropertyList(ref properties);
            foreach (DataClasses.Property property in properties)
            {
                int rowIndex = dataGridViewProperties.Rows.Add(property.PropertyName, property.PropertyDescription, property.PropertyGroupName);
                dataGridViewProperties.Rows[rowIndex].Tag = property;
            }
            dataGridViewProperties.ClearSelection();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            chosenProperties.AddRange(dataGridViewProperties.SelectedRows.Cast<DataGridViewRow>()
                .OrderBy(x => x.Index).Select(x => (DataClasses.Property)x.Tag));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormPropertySelect_Load(object sender, EventArgs e)
        {
            this.Size = Properties.Settings.Default.formPropertySelectSize;
        }

        private void FormPropertySelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.formPropertySelectSize = this.WindowState == FormWindowState.Normal ? this.Size : this.RestoreBounds.Size;
        }
    }
}
