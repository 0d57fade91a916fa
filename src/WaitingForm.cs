using System;
using System.Windows.Forms;

namespace PeptideVariabilityProgram
{
    /// <summary>
    /// Shows a message and the progress of a long write. One instance is kept and shown again for
    /// each write.
    /// </summary>
    public partial class WaitingForm : Form
    {
        public WaitingForm()
        {
            InitializeComponent();
        }

        public void SetLabel(string text)
        {
            waitingLabel.Text = text;
        }

        /// <summary>
        /// Sets the number of steps the bar holds and starts it again at zero.
        /// </summary>
        public void SetBarSize(int size)
        {
            progressBar1.Maximum = size;
            progressBar1.Value = 0;
        }

        /// <summary>
        /// Advances the bar by one. It is called on the writer's thread, so it marshals to the UI
        /// thread first.
        /// </summary>
        public void IncrementProgressBar()
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action(IncrementProgressBar));
                return;
            }

            progressBar1.Increment(1);
        }
    }
}
