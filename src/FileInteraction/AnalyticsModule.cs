using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PeptideVariabilityProgram.ProjectSpecificObjects;

namespace PeptideVariabilityProgram.FileInteraction
{
    // AnalyticsModule is a static class used for algorithmic analysis of the string data (or numerical if available) of the raw data loaded. 
    // Note: the structures used for raw data storage are located in the ProjectSpecificOjbects Folder
    public static class AnalyticsModule
    {
        // Ensures that the loaded fragment result entries have corresponding library entries to handle variablity output, 
        // returns True/False whether or not every fragment result has exactly one corresponding library entry
        public static bool DoesEveryLoadedFragmentResultHaveACorespondingLibraryEntry(List<FragmentResult> fragmentResults, List<OligopeptideLibraryEntry> peptideLibrary)
        {
            foreach (FragmentResult fr in fragmentResults)
            {
                // No match and more than one match both fail, so duplicate library accession
                // numbers are rejected as well as missing ones.
                if (peptideLibrary.Where(x => x.AccentionNumber == fr.accentionNumber).Count() != 1)
                {
                    return false;
                }
            }
            // An empty fragment result list passes.
            return true;
        }

        // Returns a completed FragmentAnalyticsResult entry for the fragment results passed in
        public static FragmentAnalyticsResult OccuranceBasedAnalytics(FragmentResult fr)
        {
            FragmentAnalyticsResult result = new FragmentAnalyticsResult();
            result.AccentionNumber = fr._multiDigitAccentionNumber;
            foreach (FragmentTimeline ft in fr.fragmentTimelines)
            {
                // One entry per distinct sequence, so timelines that share a sequence add to the
                // same counts.
                if (!result.sequenceToTimeToNumberOfOccurancesDictionary.Keys.Contains(ft.Sequence))
                {
                    result.sequenceToTimeToNumberOfOccurancesDictionary.Add(ft.Sequence, new FragmentAnalyticsOccurance());
                }
                foreach (KeyValuePair<int, FragmentTimepoint> ftt in ft.timepoints)
                {
                    if (!result.sequenceToTimeToNumberOfOccurancesDictionary[ft.Sequence].timepointToNumberOfOccurancesDictionary.Keys.Contains(ftt.Key))
                    {
                        // Every timepoint gets a key, even with no positive score, so it shows up
                        // with a count of 0.
                        result.sequenceToTimeToNumberOfOccurancesDictionary[ft.Sequence].timepointToNumberOfOccurancesDictionary.Add(ftt.Key, 0);
                    }
                    if (ftt.Value.Score > 0)
                    {
                        result.sequenceToTimeToNumberOfOccurancesDictionary[ft.Sequence].timepointToNumberOfOccurancesDictionary[ftt.Key]++;
                    }
                }
                foreach (FragmentTimepoint nec in ft.NEControls)
                {
                    if (nec.Score > 0)
                    {
                        result.sequenceToTimeToNumberOfOccurancesDictionary[ft.Sequence].NECOccurances++;
                    }
                    string[] exp_splits = nec.SampleName.Split('_');
                    // A control counts as experiment-matched when the first '_' segment of its
                    // sample name contains the first '_' segment of the timeline's first timepoint
                    // sample name. For example, "A1_neg" matches "A1_t0". First throws if the
                    // timeline has no timepoints.
                    if (exp_splits.Count() > 0 && ft.timepoints.First().Value.SampleName.Split('_').Count() > 0
                        && exp_splits[0].Contains(ft.timepoints.First().Value.SampleName.Split('_')[0]) && nec.Score > 0)
                    {
                        result.sequenceToTimeToNumberOfOccurancesDictionary[ft.Sequence].experimentalMatchedNECOccurances++;
                    }
                }
            }
            return result;
        }

        // Returns the cleavage sites of the sequence within its parent sequence from the peptide library
        public static List<int> GetCleavageSites(string fragmentSequence_param, string accessionNumber_param, List<OligopeptideLibraryEntry> peptideLibrary_param)
        {
            List<int> returnList = new List<int>();
            if (fragmentSequence_param != "")
            {
                // First throws when no entry has this accession number, and takes the first when
                // several do.
                string parentSequence = peptideLibrary_param.Where(p => p.AccentionNumber == accessionNumber_param).Select(p => p.Sequence).First();
                int from = -1;
                int to = -1;
                for (int k = 0; k < parentSequence.Length; k++)
                {
                    // Only the first matching position is used, because the loop breaks on a
                    // match. The first residue follows the same rule as the rest, and the whole
                    // fragment must lie within the parent.
                    if (fragmentSequence_param[0] == parentSequence[k] || parentSequence[k] == 'M' || fragmentSequence_param[0] == 'L')
                    {
                        bool matchPossible = k + fragmentSequence_param.Length <= parentSequence.Length;
                        for (int j = 0; j < fragmentSequence_param.Length && k + j < parentSequence.Length; j++)
                        {
                            if (parentSequence[k + j] != fragmentSequence_param[j] && parentSequence[k + j] != 'M' && fragmentSequence_param[j] != 'L')
                            {
                                matchPossible = false;
                            }
                        }
                        if (matchPossible)
                        {
                            from = k;
                            to = k + fragmentSequence_param.Length;
                            break;
                        }
                    }
                }
                // A fragment starting at 0 or ending at the parent's end has no cleavage on that
                // side. For example, with parent "ABCDEFG" and fragment "CDE", the sites are 2 and
                // 5.
                if (from > 0)
                {
                    returnList.Add(from);
                }
                if (to > 0 && to < parentSequence.Length)
                {
                    returnList.Add(to);
                }
            }
            return returnList;
        }

        // Returns whether or not the sequences supplied match position by position, where an L in the experimental sequence or an M in the parent sequence matches any residue.
        public static bool DoSequencesMatch(string experimentalSequence, string parentSequence)
        {
            if (experimentalSequence.Length != parentSequence.Length)
            {
                return false;
            }
            for (int i = 0; i < parentSequence.Length; i++)
            {
                if (experimentalSequence[i] != parentSequence[i] && experimentalSequence[i] != 'L' && parentSequence[i] != 'M')
                {
                    return false;
                }
            }
            return true;
        }

        // Returns the cleaved bond string trimmed or padded with X on each side of the cleavage location
        public static string GetPaddedCleavageSiteString(string parentSequence_param, int cleavageSite_param, int rightPaddingLength, int leftPaddingLength)
        {
            StringBuilder sb = new StringBuilder(parentSequence_param);
            // Worked example: "ABCDEF" at location 2 with right 3 and left 1 trims to "ABCDE" and
            // then to "BCDE". Right 6 would append "XX". A length of 0 or less leaves that side
            // untouched.
            int sbRightLength = sb.Length - cleavageSite_param;
            int sbLeftLength = cleavageSite_param;
            // The right side is done first, because trimming or padding the left shifts
            // cleavageSite_param.
            if (rightPaddingLength > 0)
            {
                if (rightPaddingLength < sbRightLength)
                {
                    sb.Remove(cleavageSite_param + rightPaddingLength, sb.Length - (cleavageSite_param + rightPaddingLength));
                }
                else
                {
                    for (int i = 0; i < rightPaddingLength - sbRightLength; i++)
                    {
                        sb.Append('X');
                    }
                }
            }
            if (leftPaddingLength > 0)
            {
                if (leftPaddingLength < sbLeftLength)
                {
                    sb.Remove(0, sbLeftLength - leftPaddingLength);
                }
                else
                {
                    for (int j = 0; j < leftPaddingLength - sbLeftLength; j++)
                    {
                        sb.Insert(0, 'X');
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the parent sequence with '^' at each cleavage site, optionally lowercasing the
        /// segments that do not match the fragment.
        /// </summary>
        public static string GetParentLengthCleavageSiteString(string precursorsSequence_param, string parentSequence_param, string accessionNumber_param, bool lowercaseMissingSequenceElements_param, List<OligopeptideLibraryEntry> peptideLibrary_param)
        {
            StringBuilder returnSB = new StringBuilder(parentSequence_param);
            // Inserting from the highest index down keeps the lower indices valid. For example,
            // "ABCDEFG" with sites 2 and 5 gives "AB^CDE^FG".
            IEnumerable<int> cleavageSitesDescending = from x in GetCleavageSites(precursorsSequence_param, accessionNumber_param, peptideLibrary_param)
                                                       orderby x descending
                                                       select x;
            if (cleavageSitesDescending.Count() == 0)
            {
                // With no sites the parent is returned unmarked and not lowercased.
                return parentSequence_param;
            }
            foreach (int i in cleavageSitesDescending)
            {
                returnSB.Insert(i, '^');
            }
            if (lowercaseMissingSequenceElements_param)
            {
                string[] splitter = returnSB.ToString().Split('^');
                StringBuilder newsb = new StringBuilder();
                for (int j = 0; j < splitter.Length; j++)
                {
                    // Segments matching the fragment stay uppercase. For example, "AB^CDE^FG"
                    // becomes "ab^CDE^fg".
                    if (DoSequencesMatch(precursorsSequence_param, splitter[j]))
                    {
                        newsb.Append(splitter[j]);
                    }
                    else
                    {
                        newsb.Append(splitter[j].ToLower());
                    }
                    if (j != splitter.Length - 1)
                    {
                        newsb.Append('^');
                    }
                }
                returnSB = newsb;
            }
            return returnSB.ToString();
        }

        public static double CalculateRMSD()
        {
            return 0.0;
        }
    }
}
