using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FENREMEX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sampleSetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.randomSamplingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grandSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templateSpecificationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewSampleSets = new System.Windows.Forms.DataGridView();
            this.columnContractNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLaboratory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnProjectNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSampleSets)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.sampleSetsToolStripMenuItem,
            this.templatesToolStripMenuItem});
            this.menuStrip.Name = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem,
            this.exportSelectedToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Text = "&Import...";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.ImportToolStripMenuItem_Click);
            this.exportSelectedToolStripMenuItem.Name = "exportSelectedToolStripMenuItem";
            this.exportSelectedToolStripMenuItem.Text = "&Export Selected...";
            this.exportSelectedToolStripMenuItem.Click += new System.EventHandler(this.ExportSelectedToolStripMenuItem_Click);
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // sampleSetsToolStripMenuItem
            // 
            this.sampleSetsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testResultsToolStripMenuItem,
            this.randomSamplingToolStripMenuItem,
            this.grandSummaryToolStripMenuItem,
            this.projectListToolStripMenuItem,
            this.deleteSelectedToolStripMenuItem});
            this.sampleSetsToolStripMenuItem.Name = "sampleSetsToolStripMenuItem";
            this.sampleSetsToolStripMenuItem.Text = "&Sample Sets";
            this.testResultsToolStripMenuItem.Name = "testResultsToolStripMenuItem";
            this.testResultsToolStripMenuItem.Text = "&Test Results...";
            this.testResultsToolStripMenuItem.Click += new System.EventHandler(this.TestResultsToolStripMenuItem_Click);
            this.randomSamplingToolStripMenuItem.Name = "randomSamplingToolStripMenuItem";
            this.randomSamplingToolStripMenuItem.Text = "&Random Sampling...";
            this.randomSamplingToolStripMenuItem.Click += new System.EventHandler(this.RandomSamplingToolStripMenuItem_Click);
            this.grandSummaryToolStripMenuItem.Name = "grandSummaryToolStripMenuItem";
            this.grandSummaryToolStripMenuItem.Text = "&Grand Summary...";
            this.grandSummaryToolStripMenuItem.Click += new System.EventHandler(this.GrandSummaryToolStripMenuItem_Click);
            this.projectListToolStripMenuItem.Name = "projectListToolStripMenuItem";
            this.projectListToolStripMenuItem.Text = "&Project List";
            this.projectListToolStripMenuItem.Click += new System.EventHandler(this.ProjectListToolStripMenuItem_Click);
            this.deleteSelectedToolStripMenuItem.Name = "deleteSelectedToolStripMenuItem";
            this.deleteSelectedToolStripMenuItem.Text = "&Delete Selected...";
            this.deleteSelectedToolStripMenuItem.Click += new System.EventHandler(this.DeleteSelectedToolStripMenuItem_Click);
            // 
            // templatesToolStripMenuItem
            // 
            this.templatesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.templateSpecificationsToolStripMenuItem});
            this.templatesToolStripMenuItem.Name = "templatesToolStripMenuItem";
            this.templatesToolStripMenuItem.Text = "&Templates";
            this.templateSpecificationsToolStripMenuItem.Name = "templateSpecificationsToolStripMenuItem";
            this.templateSpecificationsToolStripMenuItem.Text = "Template &Specifications...";
            this.templateSpecificationsToolStripMenuItem.Click += new System.EventHandler(this.TemplateSpecificationsToolStripMenuItem_Click);
            // 
            // dataGridViewSampleSets
            // 
            this.dataGridViewSampleSets.AllowUserToAddRows = false;
            this.dataGridViewSampleSets.AllowUserToDeleteRows = false;
            this.dataGridViewSampleSets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnContractNumber,
            this.columnItem,
            this.columnLot,
            this.columnLaboratory,
            this.columnProjectName,
            this.columnProjectNumber});
            this.dataGridViewSampleSets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSampleSets.MultiSelect = true;
            this.dataGridViewSampleSets.Name = "dataGridViewSampleSets";
            this.dataGridViewSampleSets.ReadOnly = true;
            this.dataGridViewSampleSets.RowHeadersVisible = false;
            this.dataGridViewSampleSets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSampleSets.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewSampleSets_CellDoubleClick);
            this.columnContractNumber.HeaderText = "Contract Number";
            this.columnContractNumber.Name = "columnContractNumber";
            this.columnContractNumber.Width = global::FENREMEX.Properties.Settings.Default.setListContractNumberColWidth;
            this.columnItem.HeaderText = "Item";
            this.columnItem.Name = "columnItem";
            this.columnItem.Width = global::FENREMEX.Properties.Settings.Default.setListItemColWidth;
            this.columnLot.HeaderText = "Lot";
            this.columnLot.Name = "columnLot";
            this.columnLot.Width = global::FENREMEX.Properties.Settings.Default.setListLotColWidth;
            this.columnLaboratory.HeaderText = "Laboratory";
            this.columnLaboratory.Name = "columnLaboratory";
            this.columnLaboratory.Width = global::FENREMEX.Properties.Settings.Default.setListLaboratoryColWidth;
            this.columnProjectName.HeaderText = "Project Name";
            this.columnProjectName.Name = "columnProjectName";
            this.columnProjectName.Width = global::FENREMEX.Properties.Settings.Default.setListProjectNameColWidth;
            this.columnProjectNumber.HeaderText = "Project Number";
            this.columnProjectNumber.Name = "columnProjectNumber";
            this.columnProjectNumber.Width = global::FENREMEX.Properties.Settings.Default.setListProjectNumberColWidth;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.dataGridViewSampleSets);
            this.Controls.Add(this.menuStrip);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::FENREMEX.Properties.Settings.Default, "formSampleSetListLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::FENREMEX.Properties.Settings.Default.formSampleSetListLocation;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "JALTENO - Sample Sets";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSampleSets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sampleSetsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testResultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem randomSamplingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grandSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem templatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem templateSpecificationsToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridViewSampleSets;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnContractNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLot;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLaboratory;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnProjectNumber;
    }
}
