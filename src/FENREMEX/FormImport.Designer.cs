namespace FENREMEX
{
    partial class FormImport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImport));
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancelSession = new System.Windows.Forms.Button();
            this.buttonSkip = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.checkBoxDoForAll = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // textBoxLog
            // 
            this.textBoxLog.Location = new System.Drawing.Point(13, 13);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(759, 481);
            this.textBoxLog.TabIndex = 0;
            // 
            // buttonAccept
            // 
            this.buttonAccept.Location = new System.Drawing.Point(12, 500);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(133, 23);
            this.buttonAccept.TabIndex = 1;
            this.buttonAccept.Text = "Import this _";
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += new System.EventHandler(this.ButtonAccept_Click);
            // 
            // buttonCancelSession
            // 
            this.buttonCancelSession.Location = new System.Drawing.Point(652, 527);
            this.buttonCancelSession.Name = "buttonCancelSession";
            this.buttonCancelSession.Size = new System.Drawing.Size(120, 23);
            this.buttonCancelSession.TabIndex = 5;
            this.buttonCancelSession.Text = "Cancel Import Session";
            this.buttonCancelSession.UseVisualStyleBackColor = true;
            this.buttonCancelSession.Click += new System.EventHandler(this.ButtonCancelSession_Click);
            // 
            // buttonSkip
            // 
            this.buttonSkip.Location = new System.Drawing.Point(151, 500);
            this.buttonSkip.Name = "buttonSkip";
            this.buttonSkip.Size = new System.Drawing.Size(135, 23);
            this.buttonSkip.TabIndex = 2;
            this.buttonSkip.Text = "Skip this _";
            this.buttonSkip.UseVisualStyleBackColor = true;
            this.buttonSkip.Click += new System.EventHandler(this.ButtonSkip_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(365, 500);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // checkBoxDoForAll
            // 
            this.checkBoxDoForAll.AutoSize = true;
            this.checkBoxDoForAll.Location = new System.Drawing.Point(78, 533);
            this.checkBoxDoForAll.Name = "checkBoxDoForAll";
            this.checkBoxDoForAll.Size = new System.Drawing.Size(119, 17);
            this.checkBoxDoForAll.TabIndex = 3;
            this.checkBoxDoForAll.Text = "Do this for all new _";
            this.checkBoxDoForAll.UseVisualStyleBackColor = true;
            // 
            // FormImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.checkBoxDoForAll);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSkip);
            this.Controls.Add(this.buttonCancelSession);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.textBoxLog);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::FENREMEX.Properties.Settings.Default, "formImportLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::FENREMEX.Properties.Settings.Default.formImportLocation;
            this.Name = "FormImport";
            this.Text = "QL-PAY Import Files Progress";
            this.Load += new System.EventHandler(this.FormImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonCancelSession;
        private System.Windows.Forms.Button buttonSkip;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.CheckBox checkBoxDoForAll;
    }
}
