namespace FENREMEX
{
    partial class FormTestResults
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormTestResults ) );
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAndCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearExcludeCheckmarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedSamplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsGeneralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.longAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shortAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payFactorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlChartsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewTestResults = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxContractNumber = new System.Windows.Forms.TextBox();
            this.textBoxLaboratory = new System.Windows.Forms.TextBox();
            this.textBoxLot = new System.Windows.Forms.TextBox();
            this.textBoxItem = new System.Windows.Forms.TextBox();
            this.buttonClearChecks = new System.Windows.Forms.Button();
            this.buttonDeleteSelectedRows = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonSaveClose = new System.Windows.Forms.Button();
            this.buttonQuit = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.menuStrip.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewTestResults ) ).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.fromToolStripMenuItem,
            this.testResultsToolStripMenuItem,
            this.reportsToolStripMenuItem} );
            this.menuStrip.Location = new System.Drawing.Point( 0, 0 );
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size( 634, 24 );
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fromToolStripMenuItem
            // 
            this.fromToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAndCloseToolStripMenuItem,
            this.quitToolStripMenuItem} );
            this.fromToolStripMenuItem.Name = "fromToolStripMenuItem";
            this.fromToolStripMenuItem.Size = new System.Drawing.Size( 47, 20 );
            this.fromToolStripMenuItem.Text = "From";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size( 153, 22 );
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler( this.SaveToolStripMenuItem_Click );
            // 
            // saveAndCloseToolStripMenuItem
            // 
            this.saveAndCloseToolStripMenuItem.Name = "saveAndCloseToolStripMenuItem";
            this.saveAndCloseToolStripMenuItem.Size = new System.Drawing.Size( 153, 22 );
            this.saveAndCloseToolStripMenuItem.Text = "Save and Close";
            this.saveAndCloseToolStripMenuItem.Click += new System.EventHandler( this.SaveAndCloseToolStripMenuItem_Click );
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size( 153, 22 );
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler( this.QuitToolStripMenuItem_Click );
            // 
            // testResultsToolStripMenuItem
            // 
            this.testResultsToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.clearExcludeCheckmarksToolStripMenuItem,
            this.deleteSelectedSamplesToolStripMenuItem} );
            this.testResultsToolStripMenuItem.Name = "testResultsToolStripMenuItem";
            this.testResultsToolStripMenuItem.Size = new System.Drawing.Size( 81, 20 );
            this.testResultsToolStripMenuItem.Text = "Test Results";
            // 
            // clearExcludeCheckmarksToolStripMenuItem
            // 
            this.clearExcludeCheckmarksToolStripMenuItem.Name = "clearExcludeCheckmarksToolStripMenuItem";
            this.clearExcludeCheckmarksToolStripMenuItem.Size = new System.Drawing.Size( 218, 22 );
            this.clearExcludeCheckmarksToolStripMenuItem.Text = "Clear 'Exclude' Checkmarks";
            this.clearExcludeCheckmarksToolStripMenuItem.Click += new System.EventHandler( this.ClearExcludeCheckmarksToolStripMenuItem_Click );
            // 
            // deleteSelectedSamplesToolStripMenuItem
            // 
            this.deleteSelectedSamplesToolStripMenuItem.Name = "deleteSelectedSamplesToolStripMenuItem";
            this.deleteSelectedSamplesToolStripMenuItem.Size = new System.Drawing.Size( 218, 22 );
            this.deleteSelectedSamplesToolStripMenuItem.Text = "Delete Selected Samples";
            this.deleteSelectedSamplesToolStripMenuItem.Click += new System.EventHandler( this.DeleteSelectedSamplesToolStripMenuItem_Click );
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.reportsGeneralToolStripMenuItem,
            this.longAnalysisToolStripMenuItem,
            this.shortAnalysisToolStripMenuItem,
            this.payFactorToolStripMenuItem,
            this.controlChartsToolStripMenuItem} );
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size( 59, 20 );
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // reportsGeneralToolStripMenuItem
            // 
            this.reportsGeneralToolStripMenuItem.Name = "reportsGeneralToolStripMenuItem";
            this.reportsGeneralToolStripMenuItem.Size = new System.Drawing.Size( 165, 22 );
            this.reportsGeneralToolStripMenuItem.Text = "Reports (General)";
            this.reportsGeneralToolStripMenuItem.Click += new System.EventHandler( this.ReportsGeneralToolStripMenuItem_Click );
            // 
            // longAnalysisToolStripMenuItem
            // 
            this.longAnalysisToolStripMenuItem.Name = "longAnalysisToolStripMenuItem";
            this.longAnalysisToolStripMenuItem.Size = new System.Drawing.Size( 165, 22 );
            this.longAnalysisToolStripMenuItem.Text = "Long Analysis";
            this.longAnalysisToolStripMenuItem.Click += new System.EventHandler( this.LongAnalysisToolStripMenuItem_Click );
            // 
            // shortAnalysisToolStripMenuItem
            // 
            this.shortAnalysisToolStripMenuItem.Name = "shortAnalysisToolStripMenuItem";
            this.shortAnalysisToolStripMenuItem.Size = new System.Drawing.Size( 165, 22 );
            this.shortAnalysisToolStripMenuItem.Text = "Short Analysis";
            this.shortAnalysisToolStripMenuItem.Click += new System.EventHandler( this.ShortAnalysisToolStripMenuItem_Click );
            // 
            // payFactorToolStripMenuItem
            // 
            this.payFactorToolStripMenuItem.Name = "payFactorToolStripMenuItem";
            this.payFactorToolStripMenuItem.Size = new System.Drawing.Size( 165, 22 );
            this.payFactorToolStripMenuItem.Text = "Pay Factor";
            this.payFactorToolStripMenuItem.Click += new System.EventHandler( this.PayFactorToolStripMenuItem_Click );
            // 
            // controlChartsToolStripMenuItem
            // 
            this.controlChartsToolStripMenuItem.Name = "controlChartsToolStripMenuItem";
            this.controlChartsToolStripMenuItem.Size = new System.Drawing.Size( 165, 22 );
            this.controlChartsToolStripMenuItem.Text = "Control Charts";
            this.controlChartsToolStripMenuItem.Click += new System.EventHandler( this.ControlChartsToolStripMenuItem_Click );
            // 
            // dataGridViewTestResults
            // 
            this.dataGridViewTestResults.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.dataGridViewTestResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTestResults.Location = new System.Drawing.Point( 12, 118 );
            this.dataGridViewTestResults.Name = "dataGridViewTestResults";
            this.dataGridViewTestResults.Size = new System.Drawing.Size( 610, 256 );
            this.dataGridViewTestResults.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 9, 41 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 87, 13 );
            this.label1.TabIndex = 2;
            this.label1.Text = "Contract Number";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 155, 41 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 27, 13 );
            this.label2.TabIndex = 3;
            this.label2.Text = "Item";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 290, 41 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 22, 13 );
            this.label3.TabIndex = 4;
            this.label3.Text = "Lot";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 368, 41 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 57, 13 );
            this.label4.TabIndex = 5;
            this.label4.Text = "Laboratory";
            // 
            // textBoxContractNumber
            // 
            this.textBoxContractNumber.Location = new System.Drawing.Point( 12, 63 );
            this.textBoxContractNumber.Name = "textBoxContractNumber";
            this.textBoxContractNumber.ReadOnly = true;
            this.textBoxContractNumber.Size = new System.Drawing.Size( 130, 20 );
            this.textBoxContractNumber.TabIndex = 6;
            // 
            // textBoxLaboratory
            // 
            this.textBoxLaboratory.Location = new System.Drawing.Point( 371, 63 );
            this.textBoxLaboratory.Name = "textBoxLaboratory";
            this.textBoxLaboratory.ReadOnly = true;
            this.textBoxLaboratory.Size = new System.Drawing.Size( 100, 20 );
            this.textBoxLaboratory.TabIndex = 7;
            // 
            // textBoxLot
            // 
            this.textBoxLot.Location = new System.Drawing.Point( 293, 63 );
            this.textBoxLot.Name = "textBoxLot";
            this.textBoxLot.ReadOnly = true;
            this.textBoxLot.Size = new System.Drawing.Size( 62, 20 );
            this.textBoxLot.TabIndex = 8;
            // 
            // textBoxItem
            // 
            this.textBoxItem.Location = new System.Drawing.Point( 158, 63 );
            this.textBoxItem.Name = "textBoxItem";
            this.textBoxItem.ReadOnly = true;
            this.textBoxItem.Size = new System.Drawing.Size( 119, 20 );
            this.textBoxItem.TabIndex = 9;
            // 
            // buttonClearChecks
            // 
            this.buttonClearChecks.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.buttonClearChecks.Location = new System.Drawing.Point( 12, 380 );
            this.buttonClearChecks.Name = "buttonClearChecks";
            this.buttonClearChecks.Size = new System.Drawing.Size( 132, 23 );
            this.buttonClearChecks.TabIndex = 10;
            this.buttonClearChecks.Text = "Clear Checks";
            this.buttonClearChecks.UseVisualStyleBackColor = true;
            this.buttonClearChecks.Click += new System.EventHandler( this.ButtonClearChecks_Click );
            // 
            // buttonDeleteSelectedRows
            // 
            this.buttonDeleteSelectedRows.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.buttonDeleteSelectedRows.Location = new System.Drawing.Point( 150, 380 );
            this.buttonDeleteSelectedRows.Name = "buttonDeleteSelectedRows";
            this.buttonDeleteSelectedRows.Size = new System.Drawing.Size( 132, 23 );
            this.buttonDeleteSelectedRows.TabIndex = 11;
            this.buttonDeleteSelectedRows.Text = "Delete Selected Rows";
            this.buttonDeleteSelectedRows.UseVisualStyleBackColor = true;
            this.buttonDeleteSelectedRows.Click += new System.EventHandler( this.ButtonDeleteSelectedRows_Click );
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonSave.Location = new System.Drawing.Point( 322, 380 );
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size( 96, 23 );
            this.buttonSave.TabIndex = 12;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler( this.ButtonSave_Click );
            // 
            // buttonSaveClose
            // 
            this.buttonSaveClose.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonSaveClose.Location = new System.Drawing.Point( 424, 380 );
            this.buttonSaveClose.Name = "buttonSaveClose";
            this.buttonSaveClose.Size = new System.Drawing.Size( 96, 23 );
            this.buttonSaveClose.TabIndex = 13;
            this.buttonSaveClose.Text = "Save and Close";
            this.buttonSaveClose.UseVisualStyleBackColor = true;
            this.buttonSaveClose.Click += new System.EventHandler( this.ButtonSaveClose_Click );
            // 
            // buttonQuit
            // 
            this.buttonQuit.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonQuit.Location = new System.Drawing.Point( 526, 380 );
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size( 96, 23 );
            this.buttonQuit.TabIndex = 14;
            this.buttonQuit.Text = "Quit";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new System.EventHandler( this.ButtonQuit_Click );
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 12, 102 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 66, 13 );
            this.label5.TabIndex = 15;
            this.label5.Text = "Test Results";
            // 
            // FormTestResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 634, 412 );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.buttonQuit );
            this.Controls.Add( this.buttonSaveClose );
            this.Controls.Add( this.buttonSave );
            this.Controls.Add( this.buttonDeleteSelectedRows );
            this.Controls.Add( this.buttonClearChecks );
            this.Controls.Add( this.textBoxItem );
            this.Controls.Add( this.textBoxLot );
            this.Controls.Add( this.textBoxLaboratory );
            this.Controls.Add( this.textBoxContractNumber );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.dataGridViewTestResults );
            this.Controls.Add( this.menuStrip );
            this.DataBindings.Add( new System.Windows.Forms.Binding( "Location", global::FENREMEX.Properties.Settings.Default, "formTestResultsLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged ) );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Location = global::FENREMEX.Properties.Settings.Default.formTestResultsLocation;
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size( 650, 450 );
            this.Name = "FormTestResults";
            this.Text = "Sample Test Results";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormTestResults_FormClosing );
            this.Load += new System.EventHandler( this.FormTestResults_Load );
            this.menuStrip.ResumeLayout( false );
            this.menuStrip.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewTestResults ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAndCloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testResultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearExcludeCheckmarksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteSelectedSamplesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsGeneralToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem longAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shortAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem payFactorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controlChartsToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridViewTestResults;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxContractNumber;
        private System.Windows.Forms.TextBox textBoxLaboratory;
        private System.Windows.Forms.TextBox textBoxLot;
        private System.Windows.Forms.TextBox textBoxItem;
        private System.Windows.Forms.Button buttonClearChecks;
        private System.Windows.Forms.Button buttonDeleteSelectedRows;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonSaveClose;
        private System.Windows.Forms.Button buttonQuit;
        private System.Windows.Forms.Label label5;
    }
}
