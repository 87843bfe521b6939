namespace FENREMEX
{
    partial class FormReportSelection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            FENREMEX.Properties.Settings settings = new FENREMEX.Properties.Settings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportSelection));
            this.groupBoxSelectReports = new System.Windows.Forms.GroupBox();
            this.buttonClearSelection = new System.Windows.Forms.Button();
            this.checkBoxSampleSetDifferences = new System.Windows.Forms.CheckBox();
            this.checkBoxControlCharts = new System.Windows.Forms.CheckBox();
            this.checkBoxSkewnessKurtosis = new System.Windows.Forms.CheckBox();
            this.checkBoxNullHypothesis = new System.Windows.Forms.CheckBox();
            this.checkBoxHistograms = new System.Windows.Forms.CheckBox();
            this.checkBoxCalculatePayFactor = new System.Windows.Forms.CheckBox();
            this.checkBoxListTestResults = new System.Windows.Forms.CheckBox();
            this.groupBoxNullHypothesisControlCharts = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPrimaryLab = new System.Windows.Forms.TextBox();
            this.comboBoxAlternateLab = new System.Windows.Forms.ComboBox();
            this.groupBoxRangeSampleNumbers = new System.Windows.Forms.GroupBox();
            this.textBoxRangeUpperBound = new System.Windows.Forms.TextBox();
            this.textBoxRangeLowerBound = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButtonRange = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxSelectReports.SuspendLayout();
            this.groupBoxNullHypothesisControlCharts.SuspendLayout();
            this.groupBoxRangeSampleNumbers.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSelectReports
            // 
            this.groupBoxSelectReports.Controls.Add(this.buttonClearSelection);
            this.groupBoxSelectReports.Controls.Add(this.checkBoxSampleSetDifferences);
            this.groupBoxSelectReports.Controls.Add(this.checkBoxControlCharts);
            this.groupBoxSelectReports.Controls.Add(this.checkBoxSkewnessKurtosis);
            this.groupBoxSelectReports.Controls.Add(this.checkBoxNullHypothesis);
            this.groupBoxSelectReports.Controls.Add(this.checkBoxHistograms);
            this.groupBoxSelectReports.Controls.Add(this.checkBoxCalculatePayFactor);
            this.groupBoxSelectReports.Controls.Add(this.checkBoxListTestResults);
            this.groupBoxSelectReports.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSelectReports.Name = "groupBoxSelectReports";
            this.groupBoxSelectReports.Size = new System.Drawing.Size(410, 194);
            this.groupBoxSelectReports.TabIndex = 0;
            this.groupBoxSelectReports.TabStop = false;
            this.groupBoxSelectReports.Text = "Select Reports";
            // 
            // buttonClearSelection
            // 
            this.buttonClearSelection.Location = new System.Drawing.Point(294, 13);
            this.buttonClearSelection.Name = "buttonClearSelection";
            this.buttonClearSelection.Size = new System.Drawing.Size(110, 23);
            this.buttonClearSelection.TabIndex = 7;
            this.buttonClearSelection.Text = "Clear Selection";
            this.buttonClearSelection.UseVisualStyleBackColor = true;
            this.buttonClearSelection.Click += new System.EventHandler(this.ButtonClearSelection_Click);
            // 
            // checkBoxSampleSetDifferences
            // 
            this.checkBoxSampleSetDifferences.AutoSize = true;
            this.checkBoxSampleSetDifferences.Location = new System.Drawing.Point(6, 157);
            this.checkBoxSampleSetDifferences.Name = "checkBoxSampleSetDifferences";
            this.checkBoxSampleSetDifferences.Size = new System.Drawing.Size(137, 17);
            this.checkBoxSampleSetDifferences.TabIndex = 6;
            this.checkBoxSampleSetDifferences.Text = "Sample Set Differences";
            this.checkBoxSampleSetDifferences.UseVisualStyleBackColor = true;
            // 
            // checkBoxControlCharts
            // 
            this.checkBoxControlCharts.AutoSize = true;
            this.checkBoxControlCharts.Location = new System.Drawing.Point(6, 134);
            this.checkBoxControlCharts.Name = "checkBoxControlCharts";
            this.checkBoxControlCharts.Size = new System.Drawing.Size(92, 17);
            this.checkBoxControlCharts.TabIndex = 5;
            this.checkBoxControlCharts.Text = "Control Charts";
            this.checkBoxControlCharts.UseVisualStyleBackColor = true;
            // 
            // checkBoxSkewnessKurtosis
            // 
            this.checkBoxSkewnessKurtosis.AutoSize = true;
            this.checkBoxSkewnessKurtosis.Location = new System.Drawing.Point(6, 111);
            this.checkBoxSkewnessKurtosis.Name = "checkBoxSkewnessKurtosis";
            this.checkBoxSkewnessKurtosis.Size = new System.Drawing.Size(136, 17);
            this.checkBoxSkewnessKurtosis.TabIndex = 4;
            this.checkBoxSkewnessKurtosis.Text = "Skewness and Kurtosis";
            this.checkBoxSkewnessKurtosis.UseVisualStyleBackColor = true;
            // 
            // checkBoxNullHypothesis
            // 
            this.checkBoxNullHypothesis.AutoSize = true;
            this.checkBoxNullHypothesis.Location = new System.Drawing.Point(6, 88);
            this.checkBoxNullHypothesis.Name = "checkBoxNullHypothesis";
            this.checkBoxNullHypothesis.Size = new System.Drawing.Size(99, 17);
            this.checkBoxNullHypothesis.TabIndex = 3;
            this.checkBoxNullHypothesis.Text = "Null Hypothesis";
            this.checkBoxNullHypothesis.UseVisualStyleBackColor = true;
            // 
            // checkBoxHistograms
            // 
            this.checkBoxHistograms.AutoSize = true;
            this.checkBoxHistograms.Location = new System.Drawing.Point(6, 65);
            this.checkBoxHistograms.Name = "checkBoxHistograms";
            this.checkBoxHistograms.Size = new System.Drawing.Size(78, 17);
            this.checkBoxHistograms.TabIndex = 2;
            this.checkBoxHistograms.Text = "Histograms";
            this.checkBoxHistograms.UseVisualStyleBackColor = true;
            // 
            // checkBoxCalculatePayFactor
            // 
            this.checkBoxCalculatePayFactor.AutoSize = true;
            this.checkBoxCalculatePayFactor.Location = new System.Drawing.Point(6, 42);
            this.checkBoxCalculatePayFactor.Name = "checkBoxCalculatePayFactor";
            this.checkBoxCalculatePayFactor.Size = new System.Drawing.Size(124, 17);
            this.checkBoxCalculatePayFactor.TabIndex = 1;
            this.checkBoxCalculatePayFactor.Text = "Calculate Pay Factor";
            this.checkBoxCalculatePayFactor.UseVisualStyleBackColor = true;
            // 
            // checkBoxListTestResults
            // 
            this.checkBoxListTestResults.AutoSize = true;
            this.checkBoxListTestResults.Location = new System.Drawing.Point(6, 19);
            this.checkBoxListTestResults.Name = "checkBoxListTestResults";
            this.checkBoxListTestResults.Size = new System.Drawing.Size(104, 17);
            this.checkBoxListTestResults.TabIndex = 0;
            this.checkBoxListTestResults.Text = "List Test Results";
            this.checkBoxListTestResults.UseVisualStyleBackColor = true;
            // 
            // groupBoxNullHypothesisControlCharts
            // 
            this.groupBoxNullHypothesisControlCharts.Controls.Add(this.label2);
            this.groupBoxNullHypothesisControlCharts.Controls.Add(this.label1);
            this.groupBoxNullHypothesisControlCharts.Controls.Add(this.textBoxPrimaryLab);
            this.groupBoxNullHypothesisControlCharts.Controls.Add(this.comboBoxAlternateLab);
            this.groupBoxNullHypothesisControlCharts.Location = new System.Drawing.Point(12, 212);
            this.groupBoxNullHypothesisControlCharts.Name = "groupBoxNullHypothesisControlCharts";
            this.groupBoxNullHypothesisControlCharts.Size = new System.Drawing.Size(410, 100);
            this.groupBoxNullHypothesisControlCharts.TabIndex = 1;
            this.groupBoxNullHypothesisControlCharts.TabStop = false;
            this.groupBoxNullHypothesisControlCharts.Text = "For Null Hypothesis and Control Charts";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Alternate Lab:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Primary Lab:";
            // 
            // textBoxPrimaryLab
            // 
            this.textBoxPrimaryLab.Location = new System.Drawing.Point(111, 26);
            this.textBoxPrimaryLab.Name = "textBoxPrimaryLab";
            this.textBoxPrimaryLab.ReadOnly = true;
            this.textBoxPrimaryLab.Size = new System.Drawing.Size(205, 20);
            this.textBoxPrimaryLab.TabIndex = 1;
            // 
            // comboBoxAlternateLab
            // 
            this.comboBoxAlternateLab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlternateLab.FormattingEnabled = true;
            this.comboBoxAlternateLab.Location = new System.Drawing.Point(111, 60);
            this.comboBoxAlternateLab.Name = "comboBoxAlternateLab";
            this.comboBoxAlternateLab.Size = new System.Drawing.Size(205, 21);
            this.comboBoxAlternateLab.TabIndex = 0;
            // 
            // groupBoxRangeSampleNumbers
            // 
            this.groupBoxRangeSampleNumbers.Controls.Add(this.textBoxRangeUpperBound);
            this.groupBoxRangeSampleNumbers.Controls.Add(this.textBoxRangeLowerBound);
            this.groupBoxRangeSampleNumbers.Controls.Add(this.label3);
            this.groupBoxRangeSampleNumbers.Controls.Add(this.radioButtonRange);
            this.groupBoxRangeSampleNumbers.Controls.Add(this.radioButtonAll);
            this.groupBoxRangeSampleNumbers.Location = new System.Drawing.Point(12, 318);
            this.groupBoxRangeSampleNumbers.Name = "groupBoxRangeSampleNumbers";
            this.groupBoxRangeSampleNumbers.Size = new System.Drawing.Size(410, 100);
            this.groupBoxRangeSampleNumbers.TabIndex = 1;
            this.groupBoxRangeSampleNumbers.TabStop = false;
            this.groupBoxRangeSampleNumbers.Text = "Range of Sample Numbers";
            // 
            // textBoxRangeUpperBound
            // 
            this.textBoxRangeUpperBound.Location = new System.Drawing.Point(229, 59);
            this.textBoxRangeUpperBound.Name = "textBoxRangeUpperBound";
            this.textBoxRangeUpperBound.Size = new System.Drawing.Size(100, 20);
            this.textBoxRangeUpperBound.TabIndex = 4;
            // 
            // textBoxRangeLowerBound
            // 
            this.textBoxRangeLowerBound.Location = new System.Drawing.Point(101, 59);
            this.textBoxRangeLowerBound.Name = "textBoxRangeLowerBound";
            this.textBoxRangeLowerBound.Size = new System.Drawing.Size(100, 20);
            this.textBoxRangeLowerBound.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(207, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "to";
            // 
            // radioButtonRange
            // 
            this.radioButtonRange.AutoSize = true;
            this.radioButtonRange.Location = new System.Drawing.Point(35, 60);
            this.radioButtonRange.Name = "radioButtonRange";
            this.radioButtonRange.Size = new System.Drawing.Size(60, 17);
            this.radioButtonRange.TabIndex = 1;
            this.radioButtonRange.TabStop = true;
            this.radioButtonRange.Text = "Range:";
            this.radioButtonRange.UseVisualStyleBackColor = true;
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Location = new System.Drawing.Point(36, 29);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(36, 17);
            this.radioButtonAll.TabIndex = 0;
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.Text = "All";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 424);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(125, 35);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(297, 424);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(125, 35);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormReportSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 469);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxNullHypothesisControlCharts);
            this.Controls.Add(this.groupBoxRangeSampleNumbers);
            this.Controls.Add(this.groupBoxSelectReports);
            settings.formImportLocation = new System.Drawing.Point(100, 100);
            settings.formLandingScreenLocation = new System.Drawing.Point(100, 100);
            settings.formLotSpecificationLocation = new System.Drawing.Point(100, 100);
            settings.formLotSpecificationsSize = new System.Drawing.Size(850, 700);
            settings.formProgramAboutLocation = new System.Drawing.Point(100, 100);
            settings.formPropertyDeleteWarningLocation = new System.Drawing.Point(100, 100);
            settings.formPropertySelectLocation = new System.Drawing.Point(100, 100);
            settings.formPropertySelectSize = new System.Drawing.Size(377, 594);
            settings.formPropertySpecificationLocation = new System.Drawing.Point(100, 100);
            settings.formRandomSamplingLocation = new System.Drawing.Point(100, 100);
            settings.formReportSelectionLocation = new System.Drawing.Point(100, 100);
            settings.formSampleSetListLocation = new System.Drawing.Point(100, 100);
            settings.formSampleSetListSize = new System.Drawing.Size(800, 551);
            settings.formSaveOnClosePromptLocation = new System.Drawing.Point(100, 100);
            settings.formSettingsLocation = new System.Drawing.Point(100, 100);
            settings.formTemplateSpecificationsLocation = new System.Drawing.Point(100, 100);
            settings.formTestResultsDeleteWarningLocation = new System.Drawing.Point(100, 100);
            settings.formTestResultsLocation = new System.Drawing.Point(100, 100);
            settings.formTestResultsSize = new System.Drawing.Size(650, 450);
            settings.formUserConfigurationLocation = new System.Drawing.Point(100, 100);
            settings.intCurrentDateCount = 0;
            settings.pathDatabase = "";
            settings.pathDefaultExport = "";
            settings.pathDefaultImport = "";
            settings.setListContractNumberColWidth = 200;
            settings.setListItemColWidth = 100;
            settings.setListLaboratoryColWidth = 120;
            settings.setListLotColWidth = 50;
            settings.setListProjectNameColWidth = 140;
            settings.setListProjectNumberColWidth = 140;
            settings.SettingsKey = "";
            settings.stringCurrentDate = "";
            settings.stringOrganizationName = "Example Organization";
            settings.userHasBeenInitialized = false;
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", settings, "formReportSelectionLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = settings.formReportSelectionLocation;
            this.MaximumSize = new System.Drawing.Size(450, 508);
            this.MinimumSize = new System.Drawing.Size(450, 508);
            this.Name = "FormReportSelection";
            this.Text = "Report on Single or Paired Sample Sets";
            this.Load += new System.EventHandler(this.FormReportSelection_Load);
            this.groupBoxSelectReports.ResumeLayout(false);
            this.groupBoxSelectReports.PerformLayout();
            this.groupBoxNullHypothesisControlCharts.ResumeLayout(false);
            this.groupBoxNullHypothesisControlCharts.PerformLayout();
            this.groupBoxRangeSampleNumbers.ResumeLayout(false);
            this.groupBoxRangeSampleNumbers.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSelectReports;
        private System.Windows.Forms.Button buttonClearSelection;
        private System.Windows.Forms.CheckBox checkBoxSampleSetDifferences;
        private System.Windows.Forms.CheckBox checkBoxControlCharts;
        private System.Windows.Forms.CheckBox checkBoxSkewnessKurtosis;
        private System.Windows.Forms.CheckBox checkBoxNullHypothesis;
        private System.Windows.Forms.CheckBox checkBoxHistograms;
        private System.Windows.Forms.CheckBox checkBoxCalculatePayFactor;
        private System.Windows.Forms.CheckBox checkBoxListTestResults;
        private System.Windows.Forms.GroupBox groupBoxNullHypothesisControlCharts;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxPrimaryLab;
        private System.Windows.Forms.ComboBox comboBoxAlternateLab;
        private System.Windows.Forms.GroupBox groupBoxRangeSampleNumbers;
        private System.Windows.Forms.TextBox textBoxRangeUpperBound;
        private System.Windows.Forms.TextBox textBoxRangeLowerBound;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButtonRange;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
