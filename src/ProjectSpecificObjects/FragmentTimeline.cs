using System;
using System.Collections.Generic;
using System.Linq;

namespace PeptideVariabilityProgram.ProjectSpecificObjects
{
    /// <summary>
    /// One input row: a fragment sequence with one timepoint per sample, keyed by the sample's start
    /// column, and the negative controls apart.
    /// </summary>
    public class FragmentTimeline
    {
        #region Vars
        private string _sequence = "";
        #endregion

        #region Properties
        public string Sequence
        {
            get
            {
                return _sequence;
            }

            set
            {
                _sequence = value;
            }
        }

        /// <summary>
        /// Each report cell holds one value for every timepoint in ascending key order, or for every
        /// NEC in SampleName order, joined by "; " so that a decimal comma stays readable.
        /// </summary>
        public string GetFormattedTimelineScore { get { return FormatTimeline(p => p.Score); } }
        public string GetFormattedTimelineIntensity { get { return FormatTimeline(p => p.Intensity); } }
        public string GetFormattedTimelineArea { get { return FormatTimeline(p => p.Area); } }
        public string GetFormattedNECScore { get { return FormatNECs(p => p.Score); } }
        public string GetFormattedNECIntensity { get { return FormatNECs(p => p.Intensity); } }
        public string GetFormattedNECArea { get { return FormatNECs(p => p.Area); } }
        #endregion

        public Dictionary<int, FragmentTimepoint> timepoints = new Dictionary<int, FragmentTimepoint>();
        public List<FragmentTimepoint> NEControls = new List<FragmentTimepoint>();

        /// <summary>
        /// Returns the sample name of the earliest timepoint with a positive score, or "" when no
        /// timepoint has one.
        /// </summary>
        public string WhenIsEarliestScoreAppearance()
        {
            foreach (KeyValuePair<int, FragmentTimepoint> item in timepoints.OrderBy(x => x.Key))
            {
                if (item.Value.Score > 0)
                {
                    return item.Value.SampleName;
                }
            }
            return "";
        }

        private string FormatTimeline(Func<FragmentTimepoint, double> value)
        {
            return String.Join("; ", timepoints.OrderBy(x => x.Key).Select(x => value(x.Value)));
        }

        private string FormatNECs(Func<FragmentTimepoint, double> value)
        {
            return String.Join("; ", NEControls.OrderBy(x => x.SampleName).Select(value));
        }
    }
}
