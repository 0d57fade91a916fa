/*
 * Form that browses loaded results and writes them to an output file. The constructor binds the
 * first list to the results; picking a result fills the second list with its timelines, and
 * picking a timeline charts each sample's score. The second tab collects a folder, a file name and
 * a padding, and the generate button checks them and the library's coverage before handing
 * everything to OutputFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PeptideVariabilityProgram
{
    using PeptideVariabilityProgram.FileInteraction;
    using PeptideVariabilityProgram.ProjectSpecificObjects;

    public partial class ResultsView : Form
    {
        #region Constructor

        public ResultsView(List<FragmentResult> resultsList, List<OligopeptideLibraryEntry> peptideLibrary)
        {
            InitializeComponent();
            // The caller's lists are kept by reference, so the view and the output see any later
            // changes to them.
            _fragmentResultsList = resultsList;
            _peptideLibrary = peptideLibrary;
            this.listBox1.DataSource = _fragmentResultsList;
            this.listBox1.DisplayMember = "AccentionNumber";
            // The handler is attached only after this, so clearing the selection here does not run
            // it.
            this.listBox1.SelectedIndex = -1;
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);

            // listBox2 has no data source until a result is picked in listBox1.
            this.listBox2.DisplayMember = "Sequence";
            this.listBox2.SelectedIndex = -1;
            this.listBox2.SelectedIndexChanged += new EventHandler(this.listBox2_SelectedIndexChanged);

            this.paddingTextBox.TextChanged += new EventHandler(paddingTextBox_TextChanged);
        }

        private List<OligopeptideLibraryEntry> _peptideLibrary;

        #endregion

        #region UI Events

        /// <summary>
        /// Charts the chosen timeline: one point for each timepoint in key order, its sample name
        /// against its score.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            FragmentTimeline timeline = ((ListBox)sender).SelectedItem as FragmentTimeline;
            // Cleared before the null check so that losing the selection leaves an empty chart.
            this.chart1.Series[0].Points.Clear();
            if (timeline == null)
            {
                return;
            }
            // Keys are each sample's start column in the input file, so points follow the file's
            // column order; NEC samples are kept apart from timepoints and never charted.
            foreach (KeyValuePair<int, FragmentTimepoint> item in timeline.timepoints.OrderBy(x => x.Key))
            {
                this.chart1.Series[0].Points.AddXY(item.Value.SampleName, item.Value.Score);
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The picked result's timelines become the second list's items, shown by their
            // Sequence.
            this.listBox2.DataSource = (((ListBox)sender).SelectedItem as FragmentResult).fragmentTimelines;
        }

        private void paddingTextBox_TextChanged(object sender, EventArgs e)
        {
            int padding = -1;

            // Zero is accepted; "13" hides the warning while "-2" or "abc" shows it. This only
            // updates the label, and generating checks the text again.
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
        /// Checks folder, then file name, then padding, showing one message for the first failure
        /// and returning false.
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
            // A non-number and a negative number get the same message, while 0 passes.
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
            using (FolderBrowserDialog FBD = new FolderBrowserDialog())
            {
                FBD.ShowNewFolderButton = true;
                // A cancelled dialog leaves the previous path in place.
                if(FBD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    outputLocationTextBox.Text = FBD.SelectedPath;
                }
            }
        }

        private void generateOutputFileButton_Click(object sender, EventArgs e)
        {
            if( !ValidateFileOutputSelection() )
            {
                return;
            }

            // Runs only after the form checks pass, so nothing is written when any result lacks a
            // library entry.
            if (AnalyticsModule.DoesEveryLoadedFragmentResultHaveACorespondingLibraryEntry(_fragmentResultsList, _peptideLibrary) == false)
            {
                MessageBox.Show("At least one of the data entries you have entered does not have a corresponding entry in the loaded library. Perhaps you have loaded the wrong library?");
                return;
            }

            // The one padding is used on both sides of the cleavage, and the NECs are not separated.
            int padding = Int32.Parse(paddingTextBox.Text);
            // The file is the folder joined with the name plus ".txt", e.g. "C:\out" and
            // "DefaultOutputName" give "C:\out\DefaultOutputName.txt"; an existing file is
            // overwritten, and the writer is closed before the success message.
            using (StreamWriter SW = new StreamWriter(Path.Combine(outputLocationTextBox.Text, outputFileNameTextBox.Text + ".txt")))
            {
                new OutputFile().WriteDataToFile(SW, padding, padding, false, _fragmentResultsList, _peptideLibrary);
            }
            MessageBox.Show("File exported successfully.", "Success");
        }

        #endregion
    }
}
