using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace FENREMEX
{
    public class FormGrandSummary : Form
    {
        private readonly List<DataClasses.SampleSet> sets;
        private readonly IDatabaseInterface dbAccess;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormGrandSummary(List<DataClasses.SampleSet> selectedSets, IDatabaseInterface dbAccess)
        {
            InitializeComponent();
            sets = selectedSets;
            this.dbAccess = dbAccess;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            MigraDocReports report = new MigraDocReports();
            report.InitializeReportDoc();
            if (this.checkBoxAnalysis.Checked) report.DoGrandSummaryAnalysis(sets, dbAccess);
            report.DoGrandSummaryPropertyList(sets, dbAccess);
            if (this.checkBoxHistograms.Checked) report.DoGrandSummaryHistograms(sets, dbAccess);
            string tempfile = Path.Combine(Path.GetTempPath(), string.Format("{0}.pdf", UtilityClasses.TimeStampString()));
            report.SaveDocument(tempfile);
            UtilityClasses.OpenDocument(tempfile);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGrandSummary));
            this.checkBoxSummary = new System.Windows.Forms.CheckBox();
            this.checkBoxAnalysis = new System.Windows.Forms.CheckBox();
            this.checkBoxHistograms = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxSummary
            // 
            this.checkBoxSummary.AutoSize = true;
            this.checkBoxSummary.Checked = true;
            this.checkBoxSummary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSummary.Enabled = false;
            this.checkBoxSummary.Location = new System.Drawing.Point(25, 30);
            this.checkBoxSummary.Name = "checkBoxSummary";
            this.checkBoxSummary.Size = new System.Drawing.Size(143, 17);
            this.checkBoxSummary.TabIndex = 0;
            this.checkBoxSummary.Text = "Summary of all properties";
            this.checkBoxSummary.UseVisualStyleBackColor = true;
            // 
            // checkBoxAnalysis
            // 
            this.checkBoxAnalysis.AutoSize = true;
            this.checkBoxAnalysis.Location = new System.Drawing.Point(25, 81);
            this.checkBoxAnalysis.Name = "checkBoxAnalysis";
            this.checkBoxAnalysis.Size = new System.Drawing.Size(134, 17);
            this.checkBoxAnalysis.TabIndex = 1;
            this.checkBoxAnalysis.Text = "Analysis of sample sets";
            this.checkBoxAnalysis.UseVisualStyleBackColor = true;
            // 
            // checkBoxHistograms
            // 
            this.checkBoxHistograms.AutoSize = true;
            this.checkBoxHistograms.Location = new System.Drawing.Point(25, 132);
            this.checkBoxHistograms.Name = "checkBoxHistograms";
            this.checkBoxHistograms.Size = new System.Drawing.Size(78, 17);
            this.checkBoxHistograms.TabIndex = 2;
            this.checkBoxHistograms.Text = "Histograms";
            this.checkBoxHistograms.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(37, 215);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(164, 215);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxSummary);
            this.groupBox1.Controls.Add(this.checkBoxAnalysis);
            this.groupBox1.Controls.Add(this.checkBoxHistograms);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 181);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Report options";
            // 
            // FormGrandSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(300, 300);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "FormGrandSummary";
            this.Text = "Grand Summary Report";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxSummary;
        private System.Windows.Forms.CheckBox checkBoxAnalysis;
        private System.Windows.Forms.CheckBox checkBoxHistograms;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
