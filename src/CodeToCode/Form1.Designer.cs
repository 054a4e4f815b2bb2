namespace CodeToCode
{
    partial class Form1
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
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.radioButton_USB = new System.Windows.Forms.RadioButton();
            this.radioButton_ADC = new System.Windows.Forms.RadioButton();
            this.comboBox_ChipName = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button1.Location = new System.Drawing.Point(14, 101);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 58);
            this.button1.TabIndex = 0;
            this.button1.Text = "Load File";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button2.Location = new System.Drawing.Point(150, 101);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(118, 58);
            this.button2.TabIndex = 1;
            this.button2.Text = "Save as...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Enabled = false;
            this.checkBox1.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.checkBox1.Location = new System.Drawing.Point(14, 169);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(168, 23);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "相同的checksum";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("新細明體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(10, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "not file";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "FM8PU83 -> FM8PU83S",
            "FM8PC71A -> FM8PC71AS",
            "FM8PU83S -> FM8PU83M",
            "FM8PC71AS -> FM8PC71AM",
            "FM8PU83 -> FM8PU83M",
            "FM8PC71A -> FM8PC71AM"});
            this.comboBox1.Location = new System.Drawing.Point(12, 197);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(254, 20);
            this.comboBox1.TabIndex = 4;
            this.comboBox1.Visible = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // radioButton_USB
            // 
            this.radioButton_USB.AutoSize = true;
            this.radioButton_USB.Location = new System.Drawing.Point(12, 10);
            this.radioButton_USB.Name = "radioButton_USB";
            this.radioButton_USB.Size = new System.Drawing.Size(45, 16);
            this.radioButton_USB.TabIndex = 5;
            this.radioButton_USB.Text = "USB";
            this.radioButton_USB.UseVisualStyleBackColor = true;
            this.radioButton_USB.CheckedChanged += new System.EventHandler(this.radioButton_USB_Changed);
            // 
            // radioButton_ADC
            // 
            this.radioButton_ADC.AutoSize = true;
            this.radioButton_ADC.Location = new System.Drawing.Point(110, 10);
            this.radioButton_ADC.Name = "radioButton_ADC";
            this.radioButton_ADC.Size = new System.Drawing.Size(47, 16);
            this.radioButton_ADC.TabIndex = 6;
            this.radioButton_ADC.Text = "ADC";
            this.radioButton_ADC.UseVisualStyleBackColor = true;
            this.radioButton_ADC.CheckedChanged += new System.EventHandler(this.radioButton_ADC_Changed);
            // 
            // comboBox_ChipName
            // 
            this.comboBox_ChipName.FormattingEnabled = true;
            this.comboBox_ChipName.Location = new System.Drawing.Point(12, 35);
            this.comboBox_ChipName.Name = "comboBox_ChipName";
            this.comboBox_ChipName.Size = new System.Drawing.Size(253, 20);
            this.comboBox_ChipName.TabIndex = 7;
            this.comboBox_ChipName.SelectedIndexChanged += new System.EventHandler(this.comboBox_ChipName_IndexChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 246);
            this.Controls.Add(this.comboBox_ChipName);
            this.Controls.Add(this.radioButton_ADC);
            this.Controls.Add(this.radioButton_USB);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Code Convert 1.0";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
