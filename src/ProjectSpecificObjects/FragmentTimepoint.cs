/*
 * Stores the score, area and intensity measured for one fragment, together with the name of the
 * sample it came from.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace PeptideVariabilityProgram.ProjectSpecificObjects
{
    public class FragmentTimepoint
    {
        /// <summary>
        /// Doubles default to 0, so a timepoint that is never assigned reads as zero in all three
        /// measures.
        /// </summary>
        private double _score;
        private double _area;
        private double _intensity;

        /// <summary>
        /// Each setter stores the value unchanged with no range check, so negative or NaN values
        /// pass straight through.
        /// </summary>
        public double Score
        {
            get { return _score; }
            set
            {
                _score = value;
            }
        }
        public double Area
        {
            get { return _area; }
            set
            {
                _area = value;
            }
        }
        public double Intensity
        {
            get { return _intensity; }
            set
            {
                _intensity = value;
            }
        }
        /// <summary>
        /// Starts as placeholder text rather than null until a caller names the sample.
        /// </summary>
        public string SampleName = "not assigned";
    }
}
