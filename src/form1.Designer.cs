namespace PeptideVariabilityProgram
{
    partial class form1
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.libraryFileButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.libraryFileTextBox = new System.Windows.Forms.TextBox();
            this.loadDataButton = new System.Windows.Forms.Button();
            this.reportSearchCompareTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.reportSearchCompareButton = new System.Windows.Forms.Button();
            this.oligopeptideLibraryLabel = new System.Windows.Forms.Label();
            this.outputResultsToFileButton = new System.Windows.Forms.Button();
            this.dataNotLoadedLabel = new System.Windows.Forms.Label();
            this.rightPaddingLengthTextBox = new System.Windows.Forms.MaskedTextBox();
            this.leftPaddingLengthTextBox = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.NECOutputSeparationCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // libraryFileButton
            // 
            this.libraryFileButton.Location = new System.Drawing.Point(290, 29);
            this.libraryFileButton.Name = "libraryFileButton";
            this.libraryFileButton.Size = new System.Drawing.Size(75, 23);
            this.libraryFileButton.TabIndex = 0;
            this.libraryFileButton.Text = "Select File";
            this.libraryFileButton.UseVisualStyleBackColor = true;
            this.libraryFileButton.Click += new System.EventHandler(this.SelectInputFileButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(343, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please select the oligopeptide library file you want to use as a reference";
            // 
            // libraryFileTextBox
            // 
            this.libraryFileTextBox.Location = new System.Drawing.Point(12, 31);
            this.libraryFileTextBox.Name = "libraryFileTextBox";
            this.libraryFileTextBox.Size = new System.Drawing.Size(266, 20);
            this.libraryFileTextBox.TabIndex = 4;
            // 
            // loadDataButton
            // 
            this.loadDataButton.Location = new System.Drawing.Point(12, 138);
            this.loadDataButton.Name = "loadDataButton";
            this.loadDataButton.Size = new System.Drawing.Size(94, 23);
            this.loadDataButton.TabIndex = 7;
            this.loadDataButton.Text = "Load";
            this.loadDataButton.UseVisualStyleBackColor = true;
            this.loadDataButton.Click += new System.EventHandler(this.LoadDataButton_Click);
            // 
            // reportSearchCompareTextBox
            // 
            this.reportSearchCompareTextBox.Location = new System.Drawing.Point(12, 112);
            this.reportSearchCompareTextBox.Name = "reportSearchCompareTextBox";
            this.reportSearchCompareTextBox.Size = new System.Drawing.Size(266, 20);
            this.reportSearchCompareTextBox.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(358, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Please select the Report Search Compare file that you want to use as data";
            // 
            // reportSearchCompareButton
            // 
            this.reportSearchCompareButton.Location = new System.Drawing.Point(290, 110);
            this.reportSearchCompareButton.Name = "reportSearchCompareButton";
            this.reportSearchCompareButton.Size = new System.Drawing.Size(75, 23);
            this.reportSearchCompareButton.TabIndex = 10;
            this.reportSearchCompareButton.Text = "Select File";
            this.reportSearchCompareButton.UseVisualStyleBackColor = true;
            this.reportSearchCompareButton.Click += new System.EventHandler(this.reportSearchCompareButton_Click);
            // 
            // oligopeptideLibraryLabel
            // 
            this.oligopeptideLibraryLabel.AutoSize = true;
            this.oligopeptideLibraryLabel.ForeColor = System.Drawing.Color.Blue;
            this.oligopeptideLibraryLabel.Location = new System.Drawing.Point(9, 64);
            this.oligopeptideLibraryLabel.Name = "oligopeptideLibraryLabel";
            this.oligopeptideLibraryLabel.Size = new System.Drawing.Size(110, 13);
            this.oligopeptideLibraryLabel.TabIndex = 16;
            this.oligopeptideLibraryLabel.Text = "No library file selected";
            // 
            // outputResultsToFileButton
            // 
            this.outputResultsToFileButton.Location = new System.Drawing.Point(12, 260);
            this.outputResultsToFileButton.Name = "outputResultsToFileButton";
            this.outputResultsToFileButton.Size = new System.Drawing.Size(149, 23);
            this.outputResultsToFileButton.TabIndex = 17;
            this.outputResultsToFileButton.Text = "Output Results To File";
            this.outputResultsToFileButton.UseVisualStyleBackColor = true;
            this.outputResultsToFileButton.Click += new System.EventHandler(this.outputResultsToFileButton_Click);
            // 
            // dataNotLoadedLabel
            // 
            this.dataNotLoadedLabel.AutoSize = true;
            this.dataNotLoadedLabel.ForeColor = System.Drawing.Color.Blue;
            this.dataNotLoadedLabel.Location = new System.Drawing.Point(112, 143);
            this.dataNotLoadedLabel.Name = "dataNotLoadedLabel";
            this.dataNotLoadedLabel.Size = new System.Drawing.Size(89, 13);
            this.dataNotLoadedLabel.TabIndex = 18;
            this.dataNotLoadedLabel.Text = "Data Not Loaded";
            // 
            // rightPaddingLengthTextBox
            // 
            this.rightPaddingLengthTextBox.Location = new System.Drawing.Point(198, 191);
            this.rightPaddingLengthTextBox.Name = "rightPaddingLengthTextBox";
            this.rightPaddingLengthTextBox.Size = new System.Drawing.Size(33, 20);
            this.rightPaddingLengthTextBox.TabIndex = 19;
            this.rightPaddingLengthTextBox.Text = "4";
            // 
            // leftPaddingLengthTextBox
            // 
            this.leftPaddingLengthTextBox.Location = new System.Drawing.Point(198, 167);
            this.leftPaddingLengthTextBox.Name = "leftPaddingLengthTextBox";
            this.leftPaddingLengthTextBox.Size = new System.Drawing.Size(33, 20);
            this.leftPaddingLengthTextBox.TabIndex = 20;
            this.leftPaddingLengthTextBox.Text = "4";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Desired Left Padding From Cleavage";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 194);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(187, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Desired Right Padding From Cleavage";
            // 
            // NECOutputSeparationCheckBox
            // 
            this.NECOutputSeparationCheckBox.AutoSize = true;
            this.NECOutputSeparationCheckBox.Location = new System.Drawing.Point(16, 237);
            this.NECOutputSeparationCheckBox.Name = "NECOutputSeparationCheckBox";
            this.NECOutputSeparationCheckBox.Size = new System.Drawing.Size(163, 17);
            this.NECOutputSeparationCheckBox.TabIndex = 23;
            this.NECOutputSeparationCheckBox.Text = "Separate NECs to lower area";
            this.NECOutputSeparationCheckBox.UseVisualStyleBackColor = true;
            // 
            // form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 295);
            this.Controls.Add(this.NECOutputSeparationCheckBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.leftPaddingLengthTextBox);
            this.Controls.Add(this.rightPaddingLengthTextBox);
            this.Controls.Add(this.dataNotLoadedLabel);
            this.Controls.Add(this.outputResultsToFileButton);
            this.Controls.Add(this.oligopeptideLibraryLabel);
            this.Controls.Add(this.reportSearchCompareTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.reportSearchCompareButton);
            this.Controls.Add(this.loadDataButton);
            this.Controls.Add(this.libraryFileTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.libraryFileButton);
            this.Name = "form1";
            this.Text = "Search Compare Summarizer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button libraryFileButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox libraryFileTextBox;
        private System.Windows.Forms.Button loadDataButton;
        private System.Windows.Forms.TextBox reportSearchCompareTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button reportSearchCompareButton;
        private System.Windows.Forms.Label oligopeptideLibraryLabel;
        private System.Windows.Forms.Button outputResultsToFileButton;
        private System.Windows.Forms.Label dataNotLoadedLabel;
        private System.Windows.Forms.MaskedTextBox rightPaddingLengthTextBox;
        private System.Windows.Forms.MaskedTextBox leftPaddingLengthTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox NECOutputSeparationCheckBox;
    }
}
