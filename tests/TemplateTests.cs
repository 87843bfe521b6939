/*
 * Drives the template form and the property specification dialog through their buttons, and checks
 * what reaches the database. PickProperties and Specify arm a dialog handler first and then press
 * the button that opens the modal dialog, so the handler runs inside that dialog's loop. Rows
 * turns the grid into one string, which lets a reloaded template be compared with what was shown
 * before saving.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FENREMEX.Tests
{
    public class TemplateTests
    {
        /// <summary>
        /// Presses the button while the property dialog that it opens picks the named properties.
        /// </summary>
        private static void PickProperties(Form form, string button, params string[] names)
        {
            // The handler must be armed before the click, because the click does not return until
            // the dialog closes.
            TestSupport.OnDialog(f => f is FormPropertySelect, dialog =>
            {
                DataGridView grid = TestSupport.Find<DataGridView>(dialog, "dataGridViewProperties");
                foreach (DataGridViewRow row in grid.Rows)
                    row.Selected = names.Contains((string)row.Cells[0].Value);
                TestSupport.Find<Button>(dialog, "buttonOK").PerformClick();
            });
            TestSupport.Find<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Sets the target type and category for the current row; boxValues alternate a box name
        /// and its text, as in textBoxLoVal, 5.1.
        /// </summary>
        private static void Specify(Form form, string targetType, string category, params string[] boxValues)
        {
            TestSupport.OnDialog(f => f is FormPropertySpecification, dialog =>
            {
                TestSupport.Find<ComboBox>(dialog, "comboBoxTargetType").SelectedItem = targetType;
                TestSupport.Find<ComboBox>(dialog, "comboBoxCriticalLevel").SelectedItem = category;
                for (int i = 0; i < boxValues.Length; i += 2)
                    TestSupport.Find<TextBox>(dialog, boxValues[i]).Text = boxValues[i + 1];
                TestSupport.Find<Button>(dialog, "buttonOK").PerformClick();
            });
            TestSupport.Find<Button>(form, "buttonTargetSpecifications").PerformClick();
        }

        private static string Rows(DataGridView grid)
        {
            string[] columns = { "PropertyName", "TargetType", "CriticalLevel", "TargetValue", "AllDev", "LoVal", "HiVal", "EstimatedNr" };
            // Cells are joined with commas and rows with bars, skipping the grid's new-row line;
            // null cells come out empty, as in SE,info,1,,,,,.
            return string.Join("|", grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join(",", columns.Select(c => r.Cells[c].Value))));
        }

        [Fact]
        public void SavedTemplateReloadsWithItsRowsOrderAndSpecifications()
        {
            DatabaseV7Access db = TestSupport.NewDatabase();
            FormTemplateSpecifications form = new FormTemplateSpecifications(db);
            form.Show();
            DataGridView grid = TestSupport.Find<DataGridView>(form, "dataGridViewProperties");
            PickProperties(form, "buttonAddProperties", "AC-m", "VOIDS");
            // With row 1 (VOIDS) current, inserting SE puts it before VOIDS, which gives the order
            // AC-m, SE, VOIDS.
            grid.CurrentCell = grid.Rows[1].Cells["PropertyName"];
            PickProperties(form, "buttonInsertProperties", "SE");
            grid.CurrentCell = grid.Rows[0].Cells["PropertyName"];
            Specify(form, "min", "2", "textBoxLoVal", "5.1", "textBoxEstimatedNr", "12");
            // After the insert, row 2 is VOIDS.
            grid.CurrentCell = grid.Rows[2].Cells["PropertyName"];
            Specify(form, "+/-dev", "1", "textBoxTargetValue", "4", "textBoxAllDev", "1.5");
            string shown = Rows(grid);
            // SE was never specified, so it shows info with category 1.
            Assert.Equal("AC-m,min,2,,,5.1,,12|SE,info,1,,,,,|VOIDS,+/-dev,1,4,1.5,,,", shown);
            TestSupport.Find<TextBox>(form, "textBoxTemplateName").Text = "T1";
            TestSupport.Find<Button>(form, "buttonSave").PerformClick();
            form.Close();

            form = new FormTemplateSpecifications(db);
            form.Show();
            ComboBox templates = TestSupport.Find<ComboBox>(form, "comboBoxTemplateList");
            // Selecting T1 in the list loads its rows into the grid.
            templates.SelectedIndex = templates.Items.Cast<DataClasses.Template>().ToList().FindIndex(t => t.TemplateName == "T1");
            grid = TestSupport.Find<DataGridView>(form, "dataGridViewProperties");
            Assert.Equal(shown, Rows(grid));

            // Saving again replaces the rows; deleting removes the template.
            grid.Rows[1].Cells["PropertyName"].Selected = true;
            // Row 1 is SE; after it is deleted and the template saved, one template remains with
            // two rows.
            TestSupport.Find<Button>(form, "buttonDeleteSelectedRows").PerformClick();
            TestSupport.Find<Button>(form, "buttonSave").PerformClick();
            List<DataClasses.Template> stored = new List<DataClasses.Template>();
            db.GetTemplateList(ref stored);
            List<DataClasses.RequestedProperty> rows = new List<DataClasses.RequestedProperty>();
            db.GetTemplateOnTemplateID(Assert.Single(stored).TemplateID, ref rows);
            Assert.Equal(new[] { "AC-m", "VOIDS" }, rows.OrderBy(r => r.DisplayOrder).Select(r => r.PropertyName));

            // Rows read back keep their IDs and are saved again whole, also where a comma
            // separates decimals.
            DataClasses.Template template = stored[0];
            // Under de-DE a comma separates decimals, yet the values must come back as 5.1 and
            // 1.5; the finally block restores the earlier culture so later tests run under it.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try { db.SaveTemplate(ref template, rows); }
            finally { CultureInfo.CurrentCulture = culture; }
            db.GetTemplateOnTemplateID(template.TemplateID, ref rows);
            // LoVal ?? AllDev picks the one value each row holds: LoVal for the min row and AllDev
            // for the +/-dev row.
            Assert.Equal("AC-m,5.1|VOIDS,1.5", string.Join("|", rows.OrderBy(r => r.DisplayOrder).Select(r => r.PropertyName + "," + (r.LoVal ?? r.AllDev))));

            TestSupport.Find<Button>(form, "buttonDeleteTemplate").PerformClick();
            db.GetTemplateList(ref stored);
            Assert.Empty(stored);
            // Deleting the template must also empty the form's template list.
            Assert.Equal(0, templates.Items.Count);
            form.Close();
        }

        [Fact]
        public void TargetSpecificationsWithoutACurrentRowSaysSo()
        {
            // A fresh database gives an empty grid, so there is no current row.
            FormTemplateSpecifications form = new FormTemplateSpecifications(TestSupport.NewDatabase());
            form.Show();
            string message = null;
            TestSupport.OnMessageBox(text => message = text);
            TestSupport.Find<Button>(form, "buttonTargetSpecifications").PerformClick();
            Assert.Contains("no current property row", message);
            form.Close();
        }

        [Fact]
        public void SpecificationDialogWritesTheValuesOfEachTargetType()
        {
            string[] boxes = { "textBoxTargetValue", "textBoxAllDev", "textBoxLoVal", "textBoxHiVal" };
            // Each target type is paired with the TargetValue, AllDev, LoVal, HiVal string
            // expected after OK.
            foreach (var expected in new[] { ("min", ",,1,"), ("max", ",,,4"), ("mean", ",2,1,4"), ("+/-dev", "3,2,,"), ("info", ",,,") })
            {
                DataClasses.RequestedProperty property = new DataClasses.RequestedProperty { PropertyName = "AC-m", TargetType = "info", CriticalLevel = 1 };
                FormPropertySpecification dialog = new FormPropertySpecification(property);
                dialog.Show();
                TestSupport.Find<ComboBox>(dialog, "comboBoxTargetType").SelectedItem = expected.Item1;
                TestSupport.Find<ComboBox>(dialog, "comboBoxCriticalLevel").SelectedItem = "2";
                // All four boxes get values every time (TargetValue 3, AllDev 2, LoVal 1, HiVal
                // 4), so the expected strings show what each type keeps: min keeps LoVal, max
                // keeps HiVal, mean keeps AllDev and both limits, +/-dev keeps TargetValue and
                // AllDev, and info keeps none.
                foreach (var box in boxes.Zip(new[] { "3", "2", "1", "4" }, (name, value) => (name, value)))
                    TestSupport.Find<TextBox>(dialog, box.name).Text = box.value;
                // An empty estimated count must become null.
                TestSupport.Find<TextBox>(dialog, "textBoxEstimatedNr").Text = "";
                TestSupport.Find<Button>(dialog, "buttonOK").PerformClick();
                Assert.Equal(expected.Item1, property.TargetType);
                Assert.Equal(2, property.CriticalLevel);
                Assert.Null(property.EstimatedNr);
                Assert.Equal(expected.Item2, string.Join(",", property.TargetValue, property.AllDev, property.LoVal, property.HiVal));
            }

            // A value that does not parse must leave the property unchanged and keep the dialog
            // open.
            DataClasses.RequestedProperty untouched = new DataClasses.RequestedProperty { PropertyName = "AC-m", TargetType = "min", LoVal = 5, CriticalLevel = 1 };
            FormPropertySpecification bad = new FormPropertySpecification(untouched);
            bad.Show();
            TestSupport.Find<TextBox>(bad, "textBoxLoVal").Text = "five";
            // The error box is closed without its text being read.
            TestSupport.OnMessageBox(text => { });
            TestSupport.Find<Button>(bad, "buttonOK").PerformClick();
            Assert.Equal(5, untouched.LoVal);
            Assert.True(bad.Visible);
            bad.Close();
        }
    }
}
