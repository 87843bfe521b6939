namespace FENREMEX
{
    partial class FormRandomSampling
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRandomSampling));
            this.groupBoxIntervalType = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.radioButtonIntervalQuantity = new System.Windows.Forms.RadioButton();
            this.radioButtonIntervalMetric = new System.Windows.Forms.RadioButton();
            this.radioButtonIntervalCustomary = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBoxLane = new System.Windows.Forms.GroupBox();
            this.radioButtonLaneFullWidth = new System.Windows.Forms.RadioButton();
            this.radioButtonLaneRight = new System.Windows.Forms.RadioButton();
            this.radioButtonLaneLeft = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxItemUnits = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxItemQuantity = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxLiftPosition = new System.Windows.Forms.TextBox();
            this.textBoxWidth = new System.Windows.Forms.TextBox();
            this.textBoxSampleInterval_Quantity = new System.Windows.Forms.TextBox();
            this.textBoxBeginningStation = new System.Windows.Forms.TextBox();
            this.textBoxSampleInterval_Station = new System.Windows.Forms.TextBox();
            this.textBoxEndingStation = new System.Windows.Forms.TextBox();
            this.textBoxContractNumber = new System.Windows.Forms.TextBox();
            this.textBoxItemNumber = new System.Windows.Forms.TextBox();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.buttonGenerate = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxIntervalType.SuspendLayout();
            this.groupBoxLane.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxIntervalType
            // 
            this.groupBoxIntervalType.Controls.Add(this.label11);
            this.groupBoxIntervalType.Controls.Add(this.label7);
            this.groupBoxIntervalType.Controls.Add(this.label8);
            this.groupBoxIntervalType.Controls.Add(this.label9);
            this.groupBoxIntervalType.Controls.Add(this.radioButtonIntervalQuantity);
            this.groupBoxIntervalType.Controls.Add(this.radioButtonIntervalMetric);
            this.groupBoxIntervalType.Controls.Add(this.radioButtonIntervalCustomary);
            this.groupBoxIntervalType.Controls.Add(this.label6);
            this.groupBoxIntervalType.Controls.Add(this.groupBoxLane);
            this.groupBoxIntervalType.Controls.Add(this.label5);
            this.groupBoxIntervalType.Controls.Add(this.textBoxItemUnits);
            this.groupBoxIntervalType.Controls.Add(this.label4);
            this.groupBoxIntervalType.Controls.Add(this.textBoxItemQuantity);
            this.groupBoxIntervalType.Controls.Add(this.label3);
            this.groupBoxIntervalType.Controls.Add(this.textBoxLiftPosition);
            this.groupBoxIntervalType.Controls.Add(this.textBoxWidth);
            this.groupBoxIntervalType.Controls.Add(this.textBoxSampleInterval_Quantity);
            this.groupBoxIntervalType.Controls.Add(this.textBoxBeginningStation);
            this.groupBoxIntervalType.Controls.Add(this.textBoxSampleInterval_Station);
            this.groupBoxIntervalType.Controls.Add(this.textBoxEndingStation);
            this.groupBoxIntervalType.Location = new System.Drawing.Point(12, 104);
            this.groupBoxIntervalType.Name = "groupBoxIntervalType";
            this.groupBoxIntervalType.Size = new System.Drawing.Size(560, 310);
            this.groupBoxIntervalType.TabIndex = 0;
            this.groupBoxIntervalType.TabStop = false;
            this.groupBoxIntervalType.Text = "Interval Type";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(77, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "Item Units";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(270, 241);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Lift Position";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(296, 211);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Width";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(51, 271);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Sample Interval";
            // 
            // radioButtonIntervalQuantity
            // 
            this.radioButtonIntervalQuantity.AutoSize = true;
            this.radioButtonIntervalQuantity.Location = new System.Drawing.Point(15, 28);
            this.radioButtonIntervalQuantity.Name = "radioButtonIntervalQuantity";
            this.radioButtonIntervalQuantity.Size = new System.Drawing.Size(79, 17);
            this.radioButtonIntervalQuantity.TabIndex = 14;
            this.radioButtonIntervalQuantity.TabStop = true;
            this.radioButtonIntervalQuantity.Text = "By Quantity";
            this.radioButtonIntervalQuantity.UseVisualStyleBackColor = true;
            this.radioButtonIntervalQuantity.CheckedChanged += new System.EventHandler(this.RadioButtonTypeSelectionChanged);
            // 
            // radioButtonIntervalMetric
            // 
            this.radioButtonIntervalMetric.AutoSize = true;
            this.radioButtonIntervalMetric.Location = new System.Drawing.Point(15, 148);
            this.radioButtonIntervalMetric.Name = "radioButtonIntervalMetric";
            this.radioButtonIntervalMetric.Size = new System.Drawing.Size(214, 17);
            this.radioButtonIntervalMetric.TabIndex = 13;
            this.radioButtonIntervalMetric.TabStop = true;
            this.radioButtonIntervalMetric.Text = "By Roadway Station (kilometers+meters)";
            this.radioButtonIntervalMetric.UseVisualStyleBackColor = true;
            this.radioButtonIntervalMetric.CheckedChanged += new System.EventHandler(this.RadioButtonTypeSelectionChanged);
            // 
            // radioButtonIntervalCustomary
            // 
            this.radioButtonIntervalCustomary.AutoSize = true;
            this.radioButtonIntervalCustomary.Location = new System.Drawing.Point(15, 178);
            this.radioButtonIntervalCustomary.Name = "radioButtonIntervalCustomary";
            this.radioButtonIntervalCustomary.Size = new System.Drawing.Size(214, 17);
            this.radioButtonIntervalCustomary.TabIndex = 12;
            this.radioButtonIntervalCustomary.TabStop = true;
            this.radioButtonIntervalCustomary.Text = "By Roadway Station (hundred feet+feet)";
            this.radioButtonIntervalCustomary.UseVisualStyleBackColor = true;
            this.radioButtonIntervalCustomary.CheckedChanged += new System.EventHandler(this.RadioButtonTypeSelectionChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(55, 241);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Ending Station";
            // 
            // groupBoxLane
            // 
            this.groupBoxLane.Controls.Add(this.radioButtonLaneFullWidth);
            this.groupBoxLane.Controls.Add(this.radioButtonLaneRight);
            this.groupBoxLane.Controls.Add(this.radioButtonLaneLeft);
            this.groupBoxLane.Location = new System.Drawing.Point(455, 204);
            this.groupBoxLane.Name = "groupBoxLane";
            this.groupBoxLane.Size = new System.Drawing.Size(99, 100);
            this.groupBoxLane.TabIndex = 10;
            this.groupBoxLane.TabStop = false;
            this.groupBoxLane.Text = "Lane";
            // 
            // radioButtonLaneFullWidth
            // 
            this.radioButtonLaneFullWidth.AutoSize = true;
            this.radioButtonLaneFullWidth.Location = new System.Drawing.Point(8, 65);
            this.radioButtonLaneFullWidth.Name = "radioButtonLaneFullWidth";
            this.radioButtonLaneFullWidth.Size = new System.Drawing.Size(72, 17);
            this.radioButtonLaneFullWidth.TabIndex = 15;
            this.radioButtonLaneFullWidth.TabStop = true;
            this.radioButtonLaneFullWidth.Text = "Full Width";
            this.radioButtonLaneFullWidth.UseVisualStyleBackColor = true;
            // 
            // radioButtonLaneRight
            // 
            this.radioButtonLaneRight.AutoSize = true;
            this.radioButtonLaneRight.Location = new System.Drawing.Point(8, 42);
            this.radioButtonLaneRight.Name = "radioButtonLaneRight";
            this.radioButtonLaneRight.Size = new System.Drawing.Size(50, 17);
            this.radioButtonLaneRight.TabIndex = 16;
            this.radioButtonLaneRight.TabStop = true;
            this.radioButtonLaneRight.Text = "Right";
            this.radioButtonLaneRight.UseVisualStyleBackColor = true;
            // 
            // radioButtonLaneLeft
            // 
            this.radioButtonLaneLeft.AutoSize = true;
            this.radioButtonLaneLeft.Location = new System.Drawing.Point(8, 19);
            this.radioButtonLaneLeft.Name = "radioButtonLaneLeft";
            this.radioButtonLaneLeft.Size = new System.Drawing.Size(43, 17);
            this.radioButtonLaneLeft.TabIndex = 11;
            this.radioButtonLaneLeft.TabStop = true;
            this.radioButtonLaneLeft.Text = "Left";
            this.radioButtonLaneLeft.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(41, 211);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Beginning Station";
            // 
            // textBoxItemUnits
            // 
            this.textBoxItemUnits.Location = new System.Drawing.Point(137, 58);
            this.textBoxItemUnits.Name = "textBoxItemUnits";
            this.textBoxItemUnits.Size = new System.Drawing.Size(100, 20);
            this.textBoxItemUnits.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(51, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Sample Interval";
            // 
            // textBoxItemQuantity
            // 
            this.textBoxItemQuantity.Location = new System.Drawing.Point(137, 88);
            this.textBoxItemQuantity.Name = "textBoxItemQuantity";
            this.textBoxItemQuantity.Size = new System.Drawing.Size(100, 20);
            this.textBoxItemQuantity.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(62, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Item Quantity";
            // 
            // textBoxLiftPosition
            // 
            this.textBoxLiftPosition.Location = new System.Drawing.Point(337, 238);
            this.textBoxLiftPosition.Name = "textBoxLiftPosition";
            this.textBoxLiftPosition.Size = new System.Drawing.Size(100, 20);
            this.textBoxLiftPosition.TabIndex = 7;
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new System.Drawing.Point(337, 208);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(100, 20);
            this.textBoxWidth.TabIndex = 8;
            // 
            // textBoxSampleInterval_Quantity
            // 
            this.textBoxSampleInterval_Quantity.Location = new System.Drawing.Point(137, 118);
            this.textBoxSampleInterval_Quantity.Name = "textBoxSampleInterval_Quantity";
            this.textBoxSampleInterval_Quantity.Size = new System.Drawing.Size(100, 20);
            this.textBoxSampleInterval_Quantity.TabIndex = 3;
            // 
            // textBoxBeginningStation
            // 
            this.textBoxBeginningStation.Location = new System.Drawing.Point(137, 208);
            this.textBoxBeginningStation.Name = "textBoxBeginningStation";
            this.textBoxBeginningStation.Size = new System.Drawing.Size(100, 20);
            this.textBoxBeginningStation.TabIndex = 4;
            // 
            // textBoxSampleInterval_Station
            // 
            this.textBoxSampleInterval_Station.Location = new System.Drawing.Point(137, 268);
            this.textBoxSampleInterval_Station.Name = "textBoxSampleInterval_Station";
            this.textBoxSampleInterval_Station.Size = new System.Drawing.Size(100, 20);
            this.textBoxSampleInterval_Station.TabIndex = 6;
            // 
            // textBoxEndingStation
            // 
            this.textBoxEndingStation.Location = new System.Drawing.Point(137, 238);
            this.textBoxEndingStation.Name = "textBoxEndingStation";
            this.textBoxEndingStation.Size = new System.Drawing.Size(100, 20);
            this.textBoxEndingStation.TabIndex = 5;
            // 
            // textBoxContractNumber
            // 
            this.textBoxContractNumber.Enabled = false;
            this.textBoxContractNumber.Location = new System.Drawing.Point(115, 9);
            this.textBoxContractNumber.Name = "textBoxContractNumber";
            this.textBoxContractNumber.Size = new System.Drawing.Size(209, 20);
            this.textBoxContractNumber.TabIndex = 1;
            // 
            // textBoxItemNumber
            // 
            this.textBoxItemNumber.Enabled = false;
            this.textBoxItemNumber.Location = new System.Drawing.Point(115, 69);
            this.textBoxItemNumber.Name = "textBoxItemNumber";
            this.textBoxItemNumber.Size = new System.Drawing.Size(209, 20);
            this.textBoxItemNumber.TabIndex = 10;
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Enabled = false;
            this.textBoxProjectName.Location = new System.Drawing.Point(115, 39);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(209, 20);
            this.textBoxProjectName.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Contract Number";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Item Number";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(38, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Project Name";
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Location = new System.Drawing.Point(12, 420);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(125, 35);
            this.buttonGenerate.TabIndex = 22;
            this.buttonGenerate.Text = "Generate";
            this.buttonGenerate.UseVisualStyleBackColor = true;
            this.buttonGenerate.Click += new System.EventHandler(this.ButtonGenerate_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(175, 420);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(125, 35);
            this.buttonCancel.TabIndex = 23;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormRandomSampling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 468);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonGenerate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxProjectName);
            this.Controls.Add(this.textBoxItemNumber);
            this.Controls.Add(this.textBoxContractNumber);
            this.Controls.Add(this.groupBoxIntervalType);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::FENREMEX.Properties.Settings.Default, "formRandomSamplingLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::FENREMEX.Properties.Settings.Default.formRandomSamplingLocation;
            this.MaximumSize = new System.Drawing.Size(600, 506);
            this.MinimumSize = new System.Drawing.Size(600, 506);
            this.Name = "FormRandomSampling";
            this.Text = "Random Sampling";
            this.groupBoxIntervalType.ResumeLayout(false);
            this.groupBoxIntervalType.PerformLayout();
            this.groupBoxLane.ResumeLayout(false);
            this.groupBoxLane.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBoxIntervalType;
        private System.Windows.Forms.TextBox textBoxContractNumber;
        private System.Windows.Forms.TextBox textBoxItemQuantity;
        private System.Windows.Forms.TextBox textBoxSampleInterval_Quantity;
        private System.Windows.Forms.TextBox textBoxBeginningStation;
        private System.Windows.Forms.TextBox textBoxEndingStation;
        private System.Windows.Forms.TextBox textBoxSampleInterval_Station;
        private System.Windows.Forms.TextBox textBoxLiftPosition;
        private System.Windows.Forms.TextBox textBoxWidth;
        private System.Windows.Forms.TextBox textBoxItemUnits;
        private System.Windows.Forms.TextBox textBoxItemNumber;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton radioButtonIntervalQuantity;
        private System.Windows.Forms.RadioButton radioButtonIntervalMetric;
        private System.Windows.Forms.RadioButton radioButtonIntervalCustomary;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBoxLane;
        private System.Windows.Forms.RadioButton radioButtonLaneFullWidth;
        private System.Windows.Forms.RadioButton radioButtonLaneRight;
        private System.Windows.Forms.RadioButton radioButtonLaneLeft;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button buttonGenerate;
        private System.Windows.Forms.Button buttonCancel;
    }
}
