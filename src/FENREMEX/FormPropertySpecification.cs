/*
 * Edits the target specification of one requested property in place: the target type, the
 * critical level, the estimated number of tests and the values the type uses, as
 * CalculatePayFactor reads them (min: LoVal; max: HiVal; mean: LoVal, HiVal and AllDev; +/-dev:
 * TargetValue and AllDev). A blank box gives null, and values the type does not use are cleared.
 */
using System;
using System.Windows.Forms;

namespace FENREMEX
{
    public partial class FormPropertySpecification : Form
    {
        private readonly DataClasses.RequestedProperty requestedProperty;

        public FormPropertySpecification(DataClasses.RequestedProperty property)
        {
            InitializeComponent();
            requestedProperty = property;

            textBoxProperty.Text = property.PropertyName;
            comboBoxTargetType.SelectedItem = comboBoxTargetType.Items.Contains(property.TargetType) ? property.TargetType : "info";
            comboBoxCriticalLevel.SelectedItem = property.CriticalLevel == 2 ? "2" : "1";
            textBoxEstimatedNr.Text = property.EstimatedNr.ToString();
            textBoxTargetValue.Text = property.TargetValue.ToString();
            textBoxAllDev.Text = property.AllDev.ToString();
            textBoxLoVal.Text = property.LoVal.ToString();
            textBoxHiVal.Text = property.HiVal.ToString();
        }

        /// <summary>
        /// Enables only the boxes of the values the chosen target type uses.
        /// </summary>
        private void ComboBoxTargetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string targetType = (string)comboBoxTargetType.SelectedItem;
            textBoxLoVal.Enabled = targetType == "min" || targetType == "mean";
            textBoxHiVal.Enabled = targetType == "max" || targetType == "mean";
            textBoxAllDev.Enabled = targetType == "mean" || targetType == "+/-dev";
            textBoxTargetValue.Enabled = targetType == "+/-dev";
        }

        /// <summary>
        /// Reads an enabled box: blank gives null, a number gives its value. A box that holds
        /// anything else turns red and makes the whole OK fail.
        /// </summary>
        private bool ReadValue(TextBox box, out decimal? value)
        {
            value = null;
            box.BackColor = System.Drawing.SystemColors.Window;
            if (!box.Enabled || String.IsNullOrWhiteSpace(box.Text)) return true;
            decimal parsed;
            if (!decimal.TryParse(box.Text, out parsed))
            {
                box.BackColor = System.Drawing.Color.Red;
                return false;
            }
            value = parsed;
            return true;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            decimal? targetValue, allDev, loVal, hiVal, estimatedNr;
            bool valid = ReadValue(textBoxTargetValue, out targetValue);
            valid &= ReadValue(textBoxAllDev, out allDev);
            valid &= ReadValue(textBoxLoVal, out loVal);
            valid &= ReadValue(textBoxHiVal, out hiVal);
            valid &= ReadValue(textBoxEstimatedNr, out estimatedNr);
            if (!valid || (estimatedNr.HasValue && estimatedNr != Math.Floor(estimatedNr.Value)))
            {
                MessageBox.Show("The values must be numbers, and the estimated number of tests a whole number.");
                return;
            }

            requestedProperty.TargetType = (string)comboBoxTargetType.SelectedItem;
            requestedProperty.CriticalLevel = Convert.ToInt64(comboBoxCriticalLevel.SelectedItem);
            requestedProperty.EstimatedNr = (long?)estimatedNr;
            requestedProperty.TargetValue = targetValue;
            requestedProperty.AllDev = allDev;
            requestedProperty.LoVal = loVal;
            requestedProperty.HiVal = hiVal;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
