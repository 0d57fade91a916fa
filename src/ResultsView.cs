using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PeptideVariabilityProgram
{
    using PeptideVariabilityProgram.ProjectSpecificObjects;

    public partial class ResultsView : Form
    {
        #region Constructor

        /// <summary>
        /// The form keeps the caller's list itself, not a copy, and binds listBox1 to it.
        /// </summary>
        public ResultsView(List<FragmentResult> resultsList)
        {
            InitializeComponent();
            _fragmentResultsList = resultsList;
            this.listBox1.DataSource = _fragmentResultsList;
            this.listBox1.DisplayMember = "AccentionNumber";
            // The handler is attached only after binding and this reset, so neither step fires it.
            this.listBox1.SelectedIndex = -1;
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);

            this.listBox2.DisplayMember = "Sequence";
            this.listBox2.SelectedIndex = -1;
            this.listBox2.SelectedIndexChanged += new EventHandler(this.listBox2_SelectedIndexChanged);

            this.paddingTextBox.TextChanged += new EventHandler(paddingTextBox_TextChanged);
        }

        #endregion

        #region UI Events

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // listBox2 is rebound to the selected result's timelines on every accession change and
            // shows each timeline's Sequence.
            this.listBox2.DataSource = (((ListBox)sender).SelectedItem as FragmentResult).fragmentTimelines;
        }

        /// <summary>
        /// Updates the red hint as the user types. Zero counts as valid; only negative or
        /// non-integer text shows the hint.
        /// </summary>
        private void paddingTextBox_TextChanged(object sender, EventArgs e)
        {
            int padding = -1;

            if (Int32.TryParse(paddingTextBox.Text, out padding) && padding >= 0)
            {
                paddingValidatorLabel.Visible = false;
            }

            else
            {
                paddingValidatorLabel.Visible = true;
            }
        }

        /// <summary>
        /// Checks run in order: an existing folder, a non-empty name, then a non-negative integer
        /// padding. Only the first failing check shows its message.
        /// </summary>
        private bool ValidateFileOutputSelection()
        {
            //check textbox for valid folder path
            if (!System.IO.Directory.Exists(this.outputLocationTextBox.Text))
            {
                System.Windows.Forms.MessageBox.Show("Please select folder in which to place your results.", "No Folder Selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //check file name for empty
            if(this.outputFileNameTextBox.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("Please enter a name for your output file.", "No Output File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //check to make sure the padding is not a negative number
            int padding = -1;
            if(!Int32.TryParse(paddingTextBox.Text, out padding))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a positive number for the padding.", "Invalid Padding", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            else
            {
                if(padding < 0)
                {
                    System.Windows.Forms.MessageBox.Show("Please enter a positive number for the padding.", "Invalid Padding", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        private void SelectOutputLocationButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FBD = new FolderBrowserDialog();
            FBD.ShowNewFolderButton = true;
            // The path changes only when the user confirms, so cancelling keeps the previous
            // location.
            if(FBD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                outputLocationTextBox.Text = FBD.SelectedPath;
            }
        }

        private void generateOutputFileButton_Click(object sender, EventArgs e)
        {
            if( !ValidateFileOutputSelection() )
            {
                return;
            }


        }

        #endregion
    }
}
