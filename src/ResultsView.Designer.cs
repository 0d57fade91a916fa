using System.Collections.Generic;

namespace PeptideVariabilityProgram
{
    partial class ResultsView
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label3 = new System.Windows.Forms.Label();
            this.outputFileNameTextBox = new System.Windows.Forms.TextBox();
            this.SelectOutputLocationButton = new System.Windows.Forms.Button();
            this.outputLocationTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.generateOutputFileButton = new System.Windows.Forms.Button();
            this.paddingValidatorLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.paddingTextBox = new System.Windows.Forms.TextBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(6, 32);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(98, 407);
            this.listBox1.TabIndex = 2;
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new System.Drawing.Point(272, 32);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(373, 408);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Output file\'s name:";
            // 
            // outputFileNameTextBox
            // 
            this.outputFileNameTextBox.Location = new System.Drawing.Point(116, 86);
            this.outputFileNameTextBox.Name = "outputFileNameTextBox";
            this.outputFileNameTextBox.Size = new System.Drawing.Size(210, 20);
            this.outputFileNameTextBox.TabIndex = 13;
            this.outputFileNameTextBox.Text = "DefaultOutputName";
            // 
            // SelectOutputLocationButton
            // 
            this.SelectOutputLocationButton.Location = new System.Drawing.Point(232, 19);
            this.SelectOutputLocationButton.Name = "SelectOutputLocationButton";
            this.SelectOutputLocationButton.Size = new System.Drawing.Size(94, 23);
            this.SelectOutputLocationButton.TabIndex = 12;
            this.SelectOutputLocationButton.Text = "Select Location";
            this.SelectOutputLocationButton.UseVisualStyleBackColor = true;
            this.SelectOutputLocationButton.Click += new System.EventHandler(this.SelectOutputLocationButton_Click);
            // 
            // outputLocationTextBox
            // 
            this.outputLocationTextBox.Location = new System.Drawing.Point(19, 48);
            this.outputLocationTextBox.Name = "outputLocationTextBox";
            this.outputLocationTextBox.Size = new System.Drawing.Size(307, 20);
            this.outputLocationTextBox.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(210, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Please select the location for the output file";
            // 
            // generateOutputFileButton
            // 
            this.generateOutputFileButton.Location = new System.Drawing.Point(16, 152);
            this.generateOutputFileButton.Name = "generateOutputFileButton";
            this.generateOutputFileButton.Size = new System.Drawing.Size(129, 23);
            this.generateOutputFileButton.TabIndex = 15;
            this.generateOutputFileButton.Text = "Generate Output File";
            this.generateOutputFileButton.UseVisualStyleBackColor = true;
            this.generateOutputFileButton.Click += new System.EventHandler(this.generateOutputFileButton_Click);
            // 
            // paddingValidatorLabel
            // 
            this.paddingValidatorLabel.AutoSize = true;
            this.paddingValidatorLabel.ForeColor = System.Drawing.Color.Red;
            this.paddingValidatorLabel.Location = new System.Drawing.Point(170, 149);
            this.paddingValidatorLabel.Name = "paddingValidatorLabel";
            this.paddingValidatorLabel.Size = new System.Drawing.Size(152, 13);
            this.paddingValidatorLabel.TabIndex = 18;
            this.paddingValidatorLabel.Text = "Please enter a positive number";
            this.paddingValidatorLabel.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(210, 34);
            this.label5.TabIndex = 17;
            this.label5.Text = "For the output file, enter the padding you would like on each side of the cleavage" +
    "";
            // 
            // paddingTextBox
            // 
            this.paddingTextBox.Location = new System.Drawing.Point(232, 115);
            this.paddingTextBox.Name = "paddingTextBox";
            this.paddingTextBox.Size = new System.Drawing.Size(32, 20);
            this.paddingTextBox.TabIndex = 16;
            this.paddingTextBox.Text = "13";
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(110, 32);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(156, 290);
            this.listBox2.TabIndex = 19;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(661, 472);
            this.tabControl1.TabIndex = 20;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.listBox1);
            this.tabPage1.Controls.Add(this.chart1);
            this.tabPage1.Controls.Add(this.listBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(653, 446);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.paddingValidatorLabel);
            this.tabPage2.Controls.Add(this.outputLocationTextBox);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.SelectOutputLocationButton);
            this.tabPage2.Controls.Add(this.paddingTextBox);
            this.tabPage2.Controls.Add(this.outputFileNameTextBox);
            this.tabPage2.Controls.Add(this.generateOutputFileButton);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(653, 446);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Acc#";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(110, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Sequence";
            // 
            // ResultsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 472);
            this.Controls.Add(this.tabControl1);
            this.Name = "ResultsView";
            this.Text = "ResultsView";
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Member Variables

        List<PeptideVariabilityProgram.ProjectSpecificObjects.FragmentResult> _fragmentResultsList = new List<ProjectSpecificObjects.FragmentResult>();
        public List<PeptideVariabilityProgram.ProjectSpecificObjects.FragmentResult> fragmentResultsList
        {
            get { return _fragmentResultsList; }
            set { _fragmentResultsList = value; }
        }

        #endregion

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox outputFileNameTextBox;
        private System.Windows.Forms.Button SelectOutputLocationButton;
        private System.Windows.Forms.TextBox outputLocationTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button generateOutputFileButton;
        private System.Windows.Forms.Label paddingValidatorLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox paddingTextBox;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
    }
}
