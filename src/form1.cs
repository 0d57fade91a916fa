/*
 * Runs the main window that takes two text file paths, a reference library and report data, and
 * turns them into a results window and an exported file. The library reloads into peptideLibrary
 * whenever its path text changes. The Load button checks that both files can be opened, fills
 * fragmentResults from the data file and opens a ResultsView. Export needs loaded data in which
 * every fragment has a library entry. It then runs the writer on its own thread, with the form
 * disabled, until the writer's completion event is marshalled back to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using PeptideVariabilityProgram.ProjectSpecificObjects;
using PeptideVariabilityProgram.FileInteraction;
using System.Threading;

namespace PeptideVariabilityProgram
{
    public partial class form1 : Form
    {
        public form1()
        {
            InitializeComponent();
            // The library reloads on every keystroke and whenever the Select File dialog sets the
            // path.
            libraryFileTextBox.TextChanged += libraryFileTextBox_TextChanged;
        }

        /// <summary>
        /// Each outcome sets the status label's colour and text. Blue means no path, red means a
        /// failure, green shows the entry count. On the empty and failure paths peptideLibrary is
        /// not touched, so a library loaded earlier stays in use even though the label reports a
        /// problem.
        /// </summary>
        private void libraryFileTextBox_TextChanged(object sender, EventArgs e)
        {
            if(libraryFileTextBox.Text.Count() == 0)
            {
                oligopeptideLibraryLabel.ForeColor = Color.Blue;
                oligopeptideLibraryLabel.Text = "No library file selected";
                return;
            }

            if(File.Exists(libraryFileTextBox.Text) == false )
            {
                oligopeptideLibraryLabel.ForeColor = Color.Red;
                oligopeptideLibraryLabel.Text = "The file specified does not exist";
                return;
            }
            // A file can exist yet still fail to open, for example when another program holds it
            // locked; this first try separates that case from a bad library format.
            StreamReader sr;
            try
            {
                FileStream fs = File.OpenRead(libraryFileTextBox.Text);
                 sr = new StreamReader(fs);
            }
            catch
            {
                oligopeptideLibraryLabel.ForeColor = Color.Red;
                oligopeptideLibraryLabel.Text = "The file specified can not be read";
                return;
            }

            try
            {
                // The field is replaced only if parsing succeeds, so a file that throws partway
                // leaves the previous library in place. The reader is closed on both paths.
                peptideLibrary = IDF.LoadOligoPeptideLibarary(sr);
                sr.Close();
            }
            catch
            {
                oligopeptideLibraryLabel.ForeColor = Color.Red;
                oligopeptideLibraryLabel.Text = "There is a problem reading the library file";
                sr.Close();
                return;
            }
            oligopeptideLibraryLabel.ForeColor = Color.Green;
            oligopeptideLibraryLabel.Text = "There are " + peptideLibrary.Count() + " entries in your oligopeptide library";


        }

        /// <summary>
        /// 124 is only the starting capacity; the list grows past it, and LoadDataButton_Click
        /// replaces it with the list that ImportFileData returns.
        /// </summary>
        private List<FragmentResult> fragmentResults = new List<FragmentResult>(124);
        private List<OligopeptideLibraryEntry> peptideLibrary = new List<OligopeptideLibraryEntry>();
        /// <summary>
        /// One waiting window is reused across exports; it is shown and hidden rather than
        /// recreated.
        /// </summary>
        private WaitingForm WF = new WaitingForm();
        private InputDataFile IDF = new InputDataFile();
        #region Input File Selection

        private void SelectInputFileButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.Multiselect = false;
            ofd.Filter = "Text Files (*.txt)|*.txt";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The check ignores case, as the dialog's filter does, so ".TXT" is accepted.
                if (ofd.FileName.EndsWith(".txt", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // Assigning the path raises TextChanged, which loads the library at once.
                    libraryFileTextBox.Text = ofd.FileName;
                }
                else
                {
                    MessageBox.Show("Please select a \".txt\" file.", "Incorrect Filetype", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        #endregion
        #region Data Loading

        /// <summary>
        /// The status is reset and the old results cleared first, so a failed validation leaves
        /// nothing for the export button to write.
        /// </summary>
        private void LoadDataButton_Click(object sender, EventArgs e)
        {
            dataNotLoadedLabel.Text = "Data Not Loaded";
            dataNotLoadedLabel.ForeColor = Color.Red;
            fragmentResults.Clear();

            if (ValidateUserSelections() == true)
            {

                fragmentResults = IDF.ImportFileData(reportSearchCompareTextBox.Text);

                DataLoadComplete();

            }
        }



        /// <summary>
        /// A non-empty import opens a new ResultsView on each successful load. An empty import only
        /// turns the label red.
        /// </summary>
        private void DataLoadComplete()
        {
            if(fragmentResults.Count() > 0)
            {
                dataNotLoadedLabel.Text = "Data Loaded";
                dataNotLoadedLabel.ForeColor = Color.Green;
                new ResultsView(fragmentResults, peptideLibrary).Show();
            }
            else
            {
                dataNotLoadedLabel.Text = "Data Not Loaded";
                dataNotLoadedLabel.ForeColor = Color.Red;
            }
        }

        private void reportSearchCompareButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.Multiselect = false;
            ofd.Filter = "Text Files (*.txt)|*.txt";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (ofd.FileName.EndsWith(".txt", StringComparison.OrdinalIgnoreCase) == true)
                {
                    // Unlike the library path, setting this path loads nothing until Load is
                    // pressed.
                    reportSearchCompareTextBox.Text = ofd.FileName;
                }
                else
                {
                    MessageBox.Show("Please select a \".txt\" file.", "Incorrect Filetype", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
       
        }

        /// <summary>
        /// The checks run in order, first the library and then the data file, and stop at the first
        /// failure with its own message. Each file is opened and closed straight away only to prove
        /// it is readable. The library itself is not reloaded here; the data is matched against
        /// whatever the TextChanged handler last loaded.
        /// </summary>
        private bool ValidateUserSelections()
        {
            if (File.Exists(libraryFileTextBox.Text) == false)
            {
                MessageBox.Show("Please select a \".txt\" library file as your input.", "Incorrect Input Filetype", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            try
            {
                FileStream fs = File.OpenRead(libraryFileTextBox.Text);
                fs.Close();
            }
            catch
            {
                MessageBox.Show("The library file cannot be read. It may be open in another program.", "File Read Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if(File.Exists(reportSearchCompareTextBox.Text) == false)
            {
                MessageBox.Show("Please select a \".txt\" data file as your input.", "Incorrect Input Filetype", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            try
            {
                FileStream fs = File.OpenRead(reportSearchCompareTextBox.Text);
                fs.Close();
            }
            catch
            {
                MessageBox.Show("The data file cannot be read. It may be open in another program.", "File Read Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }



        #endregion
        #region Output File Creation 

        /// <summary>
        /// Export has two preconditions, checked before any dialog appears: results must be loaded,
        /// and every result must have a match in the current library. Each failure shows a message
        /// and stops.
        /// </summary>
        private void outputResultsToFileButton_Click(object sender, EventArgs e)
        {
            if (fragmentResults.Count == 0)
            {
                //means there's no data to output and we should let the user know that
                MessageBox.Show("There is no data to output. Please load some data first.");
                return;
            }

            //  Make sure all of the data is matched up
            if(AnalyticsModule.DoesEveryLoadedFragmentResultHaveACorespondingLibraryEntry(fragmentResults, peptideLibrary) == false)
            {
                MessageBox.Show("At least one of the data entries you have entered does not have a corresponding entry in the loaded library. Perhaps you have loaded the wrong library?");
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog()
            {
                AddExtension = true,
                Filter = "txt files (*.txt)|*.txt",
                RestoreDirectory = true,
            };


            Stream fileStream;
            int LeftPaddingLength;
            int RightPaddingLength;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // CheckFileExists is a dialog option that is left at its default of false
                    // here, so the File.Create branch runs; it creates the file or truncates an
                    // existing one.
                    if (sfd.CheckFileExists == false)
                    {
                        fileStream = File.Create(sfd.FileName);
                    }
                    else
                    {
                        fileStream = File.OpenWrite(sfd.FileName);
                    }
                }
                catch
                {
                    MessageBox.Show("The file you selected is currently in use can not be written to.", "Error");
                    return;
                }
                // The stream is closed at once. Only the file name goes to the worker, and opening
                // it here serves to catch a file that cannot be written to.
                fileStream.Close();

                LeftPaddingLength = 0;
                RightPaddingLength = 0;
                // Both values are parsed, so only the one that is not a number is 0. TryParse sets
                // its out value to 0 on failure.
                if (Int32.TryParse(rightPaddingLengthTextBox.Text, out RightPaddingLength) == false |
                    Int32.TryParse(leftPaddingLengthTextBox.Text, out LeftPaddingLength) == false)
                {
                    MessageBox.Show("One of your paddings does not register as a number and will be considered 0.", "Alert");                    
                }
                if (fileStream != null)
                {
                    // The form stays disabled while the worker runs, because the worker gets
                    // references to the same fragmentResults and peptideLibrary lists.
                    // OutputComplete enables it again.
                    Enabled = false;
                    OutputFile outputFile = new OutputFile();

                    // Both handlers are attached before the thread starts, so an event raised
                    // early by the writer is not missed.
                    outputFile.WriteComplete += OutputComplete;
                    outputFile.IncrementProgressBar += WF.IncrementProgressBar;

                    WF.SetLabel("Please wait while your file is being written.");
                    // The bar's size is the number of fragment results being exported.
                    WF.SetBarSize(fragmentResults.Count);
                    WF.Show();
                    // ParameterizedThreadStart passes one object argument, so all the settings
                    // travel in a single DataWritePackagingForMultiThreading instance.
                    Thread thread = new Thread(new ParameterizedThreadStart(outputFile.WriteDataToFile));
                    thread.Start(new DataWritePackagingForMultiThreading()
                    {
                        _FileName = sfd.FileName,
                        _rightPaddingLength = RightPaddingLength,
                        _leftPaddingLength = LeftPaddingLength,
                        _separateNECs = NECOutputSeparationCheckBox.Checked,
                        _fragmentResults = fragmentResults,
                        _peptideLibrary = peptideLibrary
                    });
                }


            }


        }

        /// <summary>
        /// Called from the writer's thread. WF and this form are both created on the UI thread, so
        /// when InvokeRequired is true the method calls itself again through Invoke on the form and
        /// returns. The second call then hides the waiting window, reports success and enables the
        /// form again.
        /// </summary>
        private void OutputComplete()
        {
            if (WF.InvokeRequired)
            {
                this.Invoke(new Action(OutputComplete));
                return;
            }

            WF.Hide();
            MessageBox.Show("File exported successfully.", "Success");
            Enabled = true;
            Focus();
        }

        #endregion
    }


    /// <summary>
    /// Carries one export request to OutputFile.WriteDataToFile across the thread boundary. The
    /// fields hold the output path, the two padding lengths, the NEC separation choice and
    /// references to the form's result and library lists.
    /// </summary>
    public class DataWritePackagingForMultiThreading
    {
        public string _FileName;
        public int _rightPaddingLength;
        public int _leftPaddingLength;
        public bool _separateNECs;
        public List<FragmentResult> _fragmentResults;
        public List<OligopeptideLibraryEntry> _peptideLibrary;
    }

   
}
