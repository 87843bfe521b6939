namespace FENREMEX
{
    partial class FormTemplateSpecifications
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTemplateSpecifications));
            this.label_CurrentTemplate = new System.Windows.Forms.Label();
            this.textBoxTemplateName = new System.Windows.Forms.TextBox();
            this.groupBoxPropertySpecifications = new System.Windows.Forms.GroupBox();
            this.buttonDeleteSelectedRows = new System.Windows.Forms.Button();
            this.buttonTargetSpecifications = new System.Windows.Forms.Button();
            this.buttonInsertProperties = new System.Windows.Forms.Button();
            this.buttonAddProperties = new System.Windows.Forms.Button();
            this.dataGridViewProperties = new System.Windows.Forms.DataGridView();
            this.comboBoxTemplateList = new System.Windows.Forms.ComboBox();
            this.label_SelectTemplate = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.buttonDeleteTemplate = new System.Windows.Forms.Button();
            this.groupBoxPropertySpecifications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // label_CurrentTemplate
            // 
            this.label_CurrentTemplate.AutoSize = true;
            this.label_CurrentTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CurrentTemplate.Location = new System.Drawing.Point(37, 36);
            this.label_CurrentTemplate.Name = "label_CurrentTemplate";
            this.label_CurrentTemplate.Size = new System.Drawing.Size(88, 13);
            this.label_CurrentTemplate.TabIndex = 3;
            this.label_CurrentTemplate.Text = "Current Template";
            // 
            // textBoxTemplateName
            // 
            this.textBoxTemplateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTemplateName.Location = new System.Drawing.Point(145, 33);
            this.textBoxTemplateName.Name = "textBoxTemplateName";
            this.textBoxTemplateName.Size = new System.Drawing.Size(622, 20);
            this.textBoxTemplateName.TabIndex = 0;
            // 
            // groupBoxPropertySpecifications
            // 
            this.groupBoxPropertySpecifications.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPropertySpecifications.Controls.Add(this.buttonDeleteSelectedRows);
            this.groupBoxPropertySpecifications.Controls.Add(this.buttonTargetSpecifications);
            this.groupBoxPropertySpecifications.Controls.Add(this.buttonInsertProperties);
            this.groupBoxPropertySpecifications.Controls.Add(this.buttonAddProperties);
            this.groupBoxPropertySpecifications.Controls.Add(this.dataGridViewProperties);
            this.groupBoxPropertySpecifications.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxPropertySpecifications.Location = new System.Drawing.Point(12, 108);
            this.groupBoxPropertySpecifications.Name = "groupBoxPropertySpecifications";
            this.groupBoxPropertySpecifications.Size = new System.Drawing.Size(880, 348);
            this.groupBoxPropertySpecifications.TabIndex = 3;
            this.groupBoxPropertySpecifications.TabStop = false;
            this.groupBoxPropertySpecifications.Text = "Property Specifications";
            // 
            // buttonDeleteSelectedRows
            // 
            this.buttonDeleteSelectedRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteSelectedRows.Location = new System.Drawing.Point(709, 24);
            this.buttonDeleteSelectedRows.Name = "buttonDeleteSelectedRows";
            this.buttonDeleteSelectedRows.Size = new System.Drawing.Size(150, 28);
            this.buttonDeleteSelectedRows.TabIndex = 6;
            this.buttonDeleteSelectedRows.Text = "Delete Selected Rows";
            this.buttonDeleteSelectedRows.UseVisualStyleBackColor = true;
            this.buttonDeleteSelectedRows.Click += new System.EventHandler(this.ButtonDeleteSelectedRows_Click);
            // 
            // buttonTargetSpecifications
            // 
            this.buttonTargetSpecifications.Location = new System.Drawing.Point(327, 24);
            this.buttonTargetSpecifications.Name = "buttonTargetSpecifications";
            this.buttonTargetSpecifications.Size = new System.Drawing.Size(150, 28);
            this.buttonTargetSpecifications.TabIndex = 5;
            this.buttonTargetSpecifications.Text = "Target Specifications";
            this.buttonTargetSpecifications.UseVisualStyleBackColor = true;
            this.buttonTargetSpecifications.Click += new System.EventHandler(this.ButtonTargetSpecifications_Click);
            // 
            // buttonInsertProperties
            // 
            this.buttonInsertProperties.Location = new System.Drawing.Point(171, 24);
            this.buttonInsertProperties.Name = "buttonInsertProperties";
            this.buttonInsertProperties.Size = new System.Drawing.Size(150, 28);
            this.buttonInsertProperties.TabIndex = 4;
            this.buttonInsertProperties.Text = "Insert Properties";
            this.buttonInsertProperties.UseVisualStyleBackColor = true;
            this.buttonInsertProperties.Click += new System.EventHandler(this.ButtonInsertProperties_Click);
            // 
            // buttonAddProperties
            // 
            this.buttonAddProperties.Location = new System.Drawing.Point(15, 24);
            this.buttonAddProperties.Name = "buttonAddProperties";
            this.buttonAddProperties.Size = new System.Drawing.Size(150, 28);
            this.buttonAddProperties.TabIndex = 3;
            this.buttonAddProperties.Text = "Add Properties";
            this.buttonAddProperties.UseVisualStyleBackColor = true;
            this.buttonAddProperties.Click += new System.EventHandler(this.ButtonAddProperties_Click);
            // 
            // dataGridViewProperties
            // 
            this.dataGridViewProperties.AllowUserToAddRows = false;
            this.dataGridViewProperties.AllowUserToDeleteRows = false;
            this.dataGridViewProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProperties.Location = new System.Drawing.Point(6, 64);
            this.dataGridViewProperties.Name = "dataGridViewProperties";
            this.dataGridViewProperties.ReadOnly = true;
            this.dataGridViewProperties.Size = new System.Drawing.Size(853, 278);
            this.dataGridViewProperties.TabIndex = 2;
            // 
            // comboBoxTemplateList
            // 
            this.comboBoxTemplateList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTemplateList.FormattingEnabled = true;
            this.comboBoxTemplateList.Location = new System.Drawing.Point(145, 69);
            this.comboBoxTemplateList.MinimumSize = new System.Drawing.Size(552, 0);
            this.comboBoxTemplateList.Name = "comboBoxTemplateList";
            this.comboBoxTemplateList.Size = new System.Drawing.Size(622, 21);
            this.comboBoxTemplateList.TabIndex = 1;
            this.comboBoxTemplateList.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTemplateList_SelectedIndexChanged);
            // 
            // label_SelectTemplate
            // 
            this.label_SelectTemplate.AutoSize = true;
            this.label_SelectTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SelectTemplate.Location = new System.Drawing.Point(37, 72);
            this.label_SelectTemplate.Name = "label_SelectTemplate";
            this.label_SelectTemplate.Size = new System.Drawing.Size(96, 13);
            this.label_SelectTemplate.TabIndex = 0;
            this.label_SelectTemplate.Text = "Select Template ->";
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.Location = new System.Drawing.Point(18, 462);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(150, 28);
            this.buttonSave.TabIndex = 7;
            this.buttonSave.Text = "Save Current Template";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonClose.Location = new System.Drawing.Point(420, 462);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(150, 28);
            this.ButtonClose.TabIndex = 9;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // buttonDeleteTemplate
            // 
            this.buttonDeleteTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteTemplate.Location = new System.Drawing.Point(773, 27);
            this.buttonDeleteTemplate.Name = "buttonDeleteTemplate";
            this.buttonDeleteTemplate.Size = new System.Drawing.Size(119, 28);
            this.buttonDeleteTemplate.TabIndex = 10;
            this.buttonDeleteTemplate.Text = "Delete Template";
            this.buttonDeleteTemplate.UseVisualStyleBackColor = true;
            this.buttonDeleteTemplate.Click += new System.EventHandler(this.ButtonDeleteTemplate_Click);
            // 
            // FormTemplateSpecifications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 511);
            this.Controls.Add(this.buttonDeleteTemplate);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.label_CurrentTemplate);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this.groupBoxPropertySpecifications);
            this.Controls.Add(this.label_SelectTemplate);
            this.Controls.Add(this.comboBoxTemplateList);
            this.Controls.Add(this.textBoxTemplateName);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::FENREMEX.Properties.Settings.Default, "formTemplateSpecificationsLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::FENREMEX.Properties.Settings.Default.formTemplateSpecificationsLocation;
            this.MinimumSize = new System.Drawing.Size(920, 550);
            this.Name = "FormTemplateSpecifications";
            this.Text = "Template Specifications";
            this.Load += new System.EventHandler(this.FormTemplateSpecifications_Load);
            this.groupBoxPropertySpecifications.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label_CurrentTemplate;
        private System.Windows.Forms.TextBox textBoxTemplateName;
        private System.Windows.Forms.GroupBox groupBoxPropertySpecifications;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonDeleteSelectedRows;
        private System.Windows.Forms.Button buttonTargetSpecifications;
        private System.Windows.Forms.Button buttonInsertProperties;
        private System.Windows.Forms.Button buttonAddProperties;
        private System.Windows.Forms.DataGridView dataGridViewProperties;
        private System.Windows.Forms.ComboBox comboBoxTemplateList;
        private System.Windows.Forms.Label label_SelectTemplate;
        private System.Windows.Forms.Button buttonDeleteTemplate;
    }
}
