namespace FENREMEX
{
    partial class FormPropertySpecification
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPropertySpecification));
            this.labelProperty = new System.Windows.Forms.Label();
            this.textBoxProperty = new System.Windows.Forms.TextBox();
            this.labelTargetType = new System.Windows.Forms.Label();
            this.comboBoxTargetType = new System.Windows.Forms.ComboBox();
            this.labelCriticalLevel = new System.Windows.Forms.Label();
            this.comboBoxCriticalLevel = new System.Windows.Forms.ComboBox();
            this.labelTargetValue = new System.Windows.Forms.Label();
            this.textBoxTargetValue = new System.Windows.Forms.TextBox();
            this.labelAllDev = new System.Windows.Forms.Label();
            this.textBoxAllDev = new System.Windows.Forms.TextBox();
            this.labelLoVal = new System.Windows.Forms.Label();
            this.textBoxLoVal = new System.Windows.Forms.TextBox();
            this.labelHiVal = new System.Windows.Forms.Label();
            this.textBoxHiVal = new System.Windows.Forms.TextBox();
            this.labelEstimatedNr = new System.Windows.Forms.Label();
            this.textBoxEstimatedNr = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelProperty.AutoSize = true;
            this.labelProperty.Location = new System.Drawing.Point(12, 18);
            this.labelProperty.Name = "labelProperty";
            this.labelProperty.Text = "Property";
            this.textBoxProperty.Location = new System.Drawing.Point(130, 15);
            this.textBoxProperty.Name = "textBoxProperty";
            this.textBoxProperty.Size = new System.Drawing.Size(150, 20);
            this.textBoxProperty.TabIndex = 0;
            this.labelTargetType.AutoSize = true;
            this.labelTargetType.Location = new System.Drawing.Point(12, 46);
            this.labelTargetType.Name = "labelTargetType";
            this.labelTargetType.Text = "Target Type";
            this.comboBoxTargetType.Location = new System.Drawing.Point(130, 43);
            this.comboBoxTargetType.Name = "comboBoxTargetType";
            this.comboBoxTargetType.Size = new System.Drawing.Size(150, 20);
            this.comboBoxTargetType.TabIndex = 1;
            this.labelCriticalLevel.AutoSize = true;
            this.labelCriticalLevel.Location = new System.Drawing.Point(12, 74);
            this.labelCriticalLevel.Name = "labelCriticalLevel";
            this.labelCriticalLevel.Text = "Category (1 or 2)";
            this.comboBoxCriticalLevel.Location = new System.Drawing.Point(130, 71);
            this.comboBoxCriticalLevel.Name = "comboBoxCriticalLevel";
            this.comboBoxCriticalLevel.Size = new System.Drawing.Size(150, 20);
            this.comboBoxCriticalLevel.TabIndex = 2;
            this.labelTargetValue.AutoSize = true;
            this.labelTargetValue.Location = new System.Drawing.Point(12, 102);
            this.labelTargetValue.Name = "labelTargetValue";
            this.labelTargetValue.Text = "Target Value";
            this.textBoxTargetValue.Location = new System.Drawing.Point(130, 99);
            this.textBoxTargetValue.Name = "textBoxTargetValue";
            this.textBoxTargetValue.Size = new System.Drawing.Size(150, 20);
            this.textBoxTargetValue.TabIndex = 3;
            this.labelAllDev.AutoSize = true;
            this.labelAllDev.Location = new System.Drawing.Point(12, 130);
            this.labelAllDev.Name = "labelAllDev";
            this.labelAllDev.Text = "+, -";
            this.textBoxAllDev.Location = new System.Drawing.Point(130, 127);
            this.textBoxAllDev.Name = "textBoxAllDev";
            this.textBoxAllDev.Size = new System.Drawing.Size(150, 20);
            this.textBoxAllDev.TabIndex = 4;
            this.labelLoVal.AutoSize = true;
            this.labelLoVal.Location = new System.Drawing.Point(12, 158);
            this.labelLoVal.Name = "labelLoVal";
            this.labelLoVal.Text = "Low Value";
            this.textBoxLoVal.Location = new System.Drawing.Point(130, 155);
            this.textBoxLoVal.Name = "textBoxLoVal";
            this.textBoxLoVal.Size = new System.Drawing.Size(150, 20);
            this.textBoxLoVal.TabIndex = 5;
            this.labelHiVal.AutoSize = true;
            this.labelHiVal.Location = new System.Drawing.Point(12, 186);
            this.labelHiVal.Name = "labelHiVal";
            this.labelHiVal.Text = "High Value";
            this.textBoxHiVal.Location = new System.Drawing.Point(130, 183);
            this.textBoxHiVal.Name = "textBoxHiVal";
            this.textBoxHiVal.Size = new System.Drawing.Size(150, 20);
            this.textBoxHiVal.TabIndex = 6;
            this.labelEstimatedNr.AutoSize = true;
            this.labelEstimatedNr.Location = new System.Drawing.Point(12, 214);
            this.labelEstimatedNr.Name = "labelEstimatedNr";
            this.labelEstimatedNr.Text = "Estimated # Tests";
            this.textBoxEstimatedNr.Location = new System.Drawing.Point(130, 211);
            this.textBoxEstimatedNr.Name = "textBoxEstimatedNr";
            this.textBoxEstimatedNr.Size = new System.Drawing.Size(150, 20);
            this.textBoxEstimatedNr.TabIndex = 7;
            this.textBoxProperty.ReadOnly = true;
            this.comboBoxTargetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetType.Items.AddRange(new object[] { "min", "max", "mean", "+/-dev", "info" });
            this.comboBoxTargetType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTargetType_SelectedIndexChanged);
            this.comboBoxCriticalLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCriticalLevel.Items.AddRange(new object[] { "1", "2" });
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(124, 249);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(205, 249);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormPropertySpecification
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(294, 284);
            this.Controls.Add(this.labelProperty);
            this.Controls.Add(this.textBoxProperty);
            this.Controls.Add(this.labelTargetType);
            this.Controls.Add(this.comboBoxTargetType);
            this.Controls.Add(this.labelCriticalLevel);
            this.Controls.Add(this.comboBoxCriticalLevel);
            this.Controls.Add(this.labelTargetValue);
            this.Controls.Add(this.textBoxTargetValue);
            this.Controls.Add(this.labelAllDev);
            this.Controls.Add(this.textBoxAllDev);
            this.Controls.Add(this.labelLoVal);
            this.Controls.Add(this.textBoxLoVal);
            this.Controls.Add(this.labelHiVal);
            this.Controls.Add(this.textBoxHiVal);
            this.Controls.Add(this.labelEstimatedNr);
            this.Controls.Add(this.textBoxEstimatedNr);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::FENREMEX.Properties.Settings.Default, "formPropertySpecificationLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::FENREMEX.Properties.Settings.Default.formPropertySpecificationLocation;
            this.MaximizeBox = false;
            this.Name = "FormPropertySpecification";
            this.Text = "Target Specifications";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelProperty;
        private System.Windows.Forms.TextBox textBoxProperty;
        private System.Windows.Forms.Label labelTargetType;
        private System.Windows.Forms.ComboBox comboBoxTargetType;
        private System.Windows.Forms.Label labelCriticalLevel;
        private System.Windows.Forms.ComboBox comboBoxCriticalLevel;
        private System.Windows.Forms.Label labelTargetValue;
        private System.Windows.Forms.TextBox textBoxTargetValue;
        private System.Windows.Forms.Label labelAllDev;
        private System.Windows.Forms.TextBox textBoxAllDev;
        private System.Windows.Forms.Label labelLoVal;
        private System.Windows.Forms.TextBox textBoxLoVal;
        private System.Windows.Forms.Label labelHiVal;
        private System.Windows.Forms.TextBox textBoxHiVal;
        private System.Windows.Forms.Label labelEstimatedNr;
        private System.Windows.Forms.TextBox textBoxEstimatedNr;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
