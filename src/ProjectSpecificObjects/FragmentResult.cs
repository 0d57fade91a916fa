/*
 * Holds one accession's results: its given accession number, a zero-padded copy of it and its list
 * of fragment timelines, which the fragmentTimelines property and the public _fragmentTimelines
 * field both read and replace.
 */
using System;
using System.Collections.Generic;

namespace PeptideVariabilityProgram.ProjectSpecificObjects
{

    public class FragmentResult
    {
        #region Vars
        private string _accentionNumber;
        #endregion

        #region Properties
        public string accentionNumber
        {
            get
            {
                return _accentionNumber;
            }

            set
            {
                _accentionNumber = value;
            }
        }
        
        public List<FragmentTimeline> fragmentTimelines
        {
            get
            {
                return _fragmentTimelines;
            }
            set
            {
                _fragmentTimelines = value;
            }
        }
        #endregion

        public String _multiDigitAccentionNumber = "";
        public List<FragmentTimeline> _fragmentTimelines = new List<FragmentTimeline>();
        /// <summary>
        /// Static, so one placement object is shared by every FragmentResult.
        /// </summary>
        public static FileColumnPlacement columnPlacement = new FileColumnPlacement();
    }
}
