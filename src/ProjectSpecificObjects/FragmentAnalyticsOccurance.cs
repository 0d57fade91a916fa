using System.Collections.Generic;

namespace PeptideVariabilityProgram.ProjectSpecificObjects
{
    /// <summary>
    /// The occurrence counts of one sequence or padded cleavage site: a count for each timepoint
    /// key, and the counts in the negative controls.
    /// </summary>
    public class FragmentAnalyticsOccurance
    {
        public Dictionary<int, int> timepointToNumberOfOccurancesDictionary = new Dictionary<int, int>();
        public int NECOccurances = 0;
        public int experimentalMatchedNECOccurances = 0;
    }
}
