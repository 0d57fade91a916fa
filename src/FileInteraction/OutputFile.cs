/*
 * Builds one tab-separated text report of peptide fragment results, grouped by accession, from
 * three StringBuilders that are emitted together in a single write at the end. Accessions are
 * walked in order of their multi-digit number, each accession's timelines by sequence, and each
 * timeline's cleavage sites in turn. Each cleavage site adds one detail row and feeds a
 * per-accession tally of occurrences keyed by the padded cleavage-site string. When NEC separation
 * is on, rows whose timepoints carry no score, intensity or area go to a separate table. The
 * StreamWriter overload writes into a writer the caller supplies, while the object overload
 * unpacks a DataWritePackagingForMultiThreading, creates the file itself and reports through the
 * two delegate fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PeptideVariabilityProgram.ProjectSpecificObjects;

namespace PeptideVariabilityProgram.FileInteraction
{
    /// <summary>
    /// Keeps no state apart from the two callbacks, so every report is built only from the
    /// arguments of the call that writes it.
    /// </summary>
    public class OutputFile
    {

        public delegate void IncrementProgressBarDelegate();
        /// <summary>
        /// Only the object overload calls this, once after each accession's rows are built, and it
        /// calls it with no null check, so it must be assigned before that overload runs.
        /// </summary>
        public IncrementProgressBarDelegate IncrementProgressBar;

        public delegate void WriteCompleteDelegate();
        /// <summary>
        /// Only the object overload calls this, once after the file has been written and closed,
        /// with no null check, so it must be assigned first; an exception earlier in the method
        /// means it is never raised.
        /// </summary>
        public WriteCompleteDelegate WriteComplete;

        /// <summary>
        /// Writes the data to file.
        /// </summary>
        /// <param name="SW">The sw.</param>
        /// <param name="rightPaddingLength">Length of the right padding.</param>
        /// <param name="leftPaddingLength">Length of the left padding.</param>
        /// <param name="separateNECs">if set to <c>true</c> [separate NECs].</param>
        /// <param name="_fragmentResults">The fragment results.</param>
        /// <param name="_peptideLibrary">The peptide library.</param>
        public void WriteDataToFile(StreamWriter SW, int rightPaddingLength, int leftPaddingLength, bool separateNECs, List<FragmentResult> _fragmentResults, List<OligopeptideLibraryEntry> _peptideLibrary)
        {
            // This section is written first: for each accession, one line per padded cleavage site
            // with counts per timepoint, then a second block from
            // AnalyticsModule.OccuranceBasedAnalytics, then a blank line.
            StringBuilder occuranceBasedAnalytics = new StringBuilder();
            FragmentAnalyticsResult theresult;

            //Experimental matched data storage vars.
            StringBuilder experimentalMatched = new StringBuilder();
            // NotMatched starts with the header block and then gets every detail row not diverted
            // to experimentalMatched; with separateNECs false, that is every row.
            StringBuilder NotMatched = new StringBuilder();
            bool combineScores = true;

            // Sample names come only from the first timeline of the first result, so both lists
            // must be non-empty or First throws; they are listed in ascending key order, the same
            // order the occurrence counts use below.
            NotMatched.Append("The order of the timepoints is:");
            //Print the header
            foreach (KeyValuePair<int, FragmentTimepoint> item in _fragmentResults
                .First()
                .fragmentTimelines
                .First()
                .timepoints.OrderBy(x => x.Key))
            {
                NotMatched.Append(item.Value.SampleName + '\t');
            }
            NotMatched.Append('\n');
            NotMatched.Append("The order of the NECs is:");
            // NEC names are listed sorted by sample name, and this list is used only for the
            // header line.
            List<FragmentTimepoint> outputOrder = _fragmentResults
                                                        .First()
                                                        .fragmentTimelines
                                                        .First()
                                                        .NEControls
                                                        .OrderBy(x => x.SampleName)
                                                        .ToList();
            for (int i = 0; i < outputOrder.Count(); i++)
            {
                NotMatched.Append(outputOrder[i].SampleName + '\t');
            }

            NotMatched.Append('\n');
            // These eleven column names match the eleven values appended to each detail row below,
            // and each row also ends with a trailing tab before its newline.
            NotMatched.Append("ACC#\tCleaved Bonds\tPadded Cleavage Site\t"
                + "Earliest Appearance\tIntensity\tArea\tScore\t"
                + "NEC Intensity\t NEC Area\tNEC Score\tRMSD\n");

            // This header has no per-timepoint columns, although the first block's rows still
            // append the indent columns after their NEC count.
            occuranceBasedAnalytics.Append("AccNumber\tFragment Sequence\tOccurrences By Time"
                + "\tOccurances in Experimental NEC\tOccurrences in NEC\n");

            foreach (FragmentResult fragmentResult in _fragmentResults.OrderBy(x => x._multiDigitAccentionNumber))
            {
                // Single throws unless the library holds exactly one entry with this accession, so
                // every accession in the results must appear there once.
                string accentionNumberPeptideSequence = _peptideLibrary.Where(x => x.AccentionNumber == fragmentResult.accentionNumber).Single().Sequence;

                //Initialize occurance based analytics.
                theresult = new FragmentAnalyticsResult();
                // A new tally is built for each accession, so counts never carry over between
                // accessions; the variable is replaced again at the second block below.
                theresult.AccentionNumber = fragmentResult._multiDigitAccentionNumber;

                //Add data to output file.
                foreach (FragmentTimeline FT in fragmentResult.fragmentTimelines
                        .OrderBy(x => x.Sequence)
                        .ThenByDescending(x => x.GetFormattedTimelineScore))
                {
                    // The cleavage text is computed once per timeline and reused for every
                    // cleavage row of that timeline, and whether it contains '^' decides whether
                    // sites get padded.
                    string cleavageLocationText = AnalyticsModule.GetParentLengthCleavageSiteString(
                            precursorsSequence_param: FT.Sequence,
                            parentSequence_param: accentionNumberPeptideSequence,
                            accessionNumber_param: fragmentResult.accentionNumber,
                            lowercaseMissingSequenceElements_param: true,
                            peptideLibrary_param: _peptideLibrary);
                    // combineScores stays true only when score plus intensity plus area, summed
                    // over all timepoints, is zero or less. For example, two timepoints of (0,0,0)
                    // sum to 0 and keep it true, one timepoint with intensity 5 makes it false,
                    // and an empty timepoint list sums to 0 and keeps it true.
                    combineScores = true;
                    if (FT.timepoints.Select(p => p.Value.Score + p.Value.Intensity + p.Value.Area).Sum() > 0)
                    {
                        combineScores = false;
                    }
                    //Get Cleavage sites as list. 
                    List<int> cleavages = AnalyticsModule.GetCleavageSites(
                        fragmentSequence_param: FT.Sequence,
                        accessionNumber_param: fragmentResult.accentionNumber,
                        peptideLibrary_param: _peptideLibrary);
                    // Each cleavage site gives its own row with the same timeline metrics but a
                    // different padded string; if no sites come back, the timeline adds no row and
                    // no counts.
                    foreach (int cleavageLocation in cleavages)
                    {
                        string paddedSequence;
                        // Without a '^', every site of this timeline is keyed "No Cleavage", so
                        // all such timelines of one accession pool into a single tally entry.
                        if (cleavageLocationText.Contains('^'))
                        {
                            paddedSequence = AnalyticsModule.GetPaddedCleavageSiteString(
                                parentSequence_param: accentionNumberPeptideSequence,
                                cleavageSite_param: cleavageLocation,
                                rightPaddingLength: rightPaddingLength,
                                leftPaddingLength: leftPaddingLength);
                        }
                        else
                        {
                            paddedSequence = "No Cleavage";
                        }
                        // Keys are padded strings, so different timelines or sites that share the
                        // same padded neighbourhood add into one shared entry.
                        if (!theresult.sequenceToTimeToNumberOfOccurancesDictionary.Keys.Contains(paddedSequence))//ALternatively could do .ContainsKey
                        {
                            theresult.sequenceToTimeToNumberOfOccurancesDictionary.Add(paddedSequence, new FragmentAnalyticsOccurance());
                        }
                        // Every timepoint key gets an entry even when its count stays zero, so the
                        // dash list later has one number per timepoint seen. For example, two
                        // timelines mapping to the same padded string, both scoring above zero at
                        // timepoint 3, leave a count of 2 there.
                        foreach (KeyValuePair<int, FragmentTimepoint> FTV in FT.timepoints)
                        {
                            //Keep track of the occurances at each time point.
                            if (!theresult.sequenceToTimeToNumberOfOccurancesDictionary[paddedSequence].timepointToNumberOfOccurancesDictionary.Keys.Contains(FTV.Key))
                            {
                                theresult.sequenceToTimeToNumberOfOccurancesDictionary[paddedSequence].timepointToNumberOfOccurancesDictionary.Add(FTV.Key, 0);
                            }
                            // Only Score decides an occurrence here; intensity and area are
                            // ignored, unlike in the combineScores test above.
                            if (FTV.Value.Score > 0)
                            {
                                theresult.sequenceToTimeToNumberOfOccurancesDictionary[paddedSequence].timepointToNumberOfOccurancesDictionary[FTV.Key]++;
                            }
                        }
                        //Keep tack of the number of occurances timecourse.
                        foreach (FragmentTimepoint FTV in FT.NEControls)
                        {
                            // Every NEC sample with a positive score adds to this count, once per
                            // timeline and cleavage site that maps to this key.
                            if (FTV.Score > 0)
                                theresult.sequenceToTimeToNumberOfOccurancesDictionary[paddedSequence].NECOccurances++;
                            string[] splitTimepointData;

                            // An NEC counts as experimental-matched when the first '_' segment of
                            // its name contains, as a substring, the first '_' segment of this
                            // timeline's first timepoint name as enumerated. For example,
                            // "Run1_NEC" against "Run1_T0" counts, while "Run2_NEC" does not; this
                            // line throws if the timeline has NECs but no timepoints.
                            splitTimepointData = FTV.SampleName.Split('_');
                            if (splitTimepointData.Count() > 0)
                            {
                                if (FT.timepoints.First().Value.SampleName.Split('_').Count() > 0)
                                {
                                    if (splitTimepointData[0].Contains(FT.timepoints.First().Value.SampleName.Split('_')[0]) && FTV.Score > 0)
                                    {
                                        theresult.sequenceToTimeToNumberOfOccurancesDictionary[paddedSequence].experimentalMatchedNECOccurances++;
                                    }
                                }


                            }
                        }


                        // Rows diverted here are those with no timepoint signal, and only when NEC
                        // separation is requested.
                        if (combineScores && separateNECs)
                        {
                            experimentalMatched.Append(
                                fragmentResult._multiDigitAccentionNumber + '\t'
                                + cleavageLocationText + '\t'
                                + paddedSequence + '\t'
                                + FT.WhenIsEarliestScoreAppearance() + '\t'
                                + FT.GetFormattedTimelineIntensity + '\t'
                                + FT.GetFormattedTimelineArea + '\t'
                                + FT.GetFormattedTimelineScore + '\t'
                                + FT.GetFormattedNECIntensity + '\t'
                                + FT.GetFormattedNECArea + '\t'
                                + FT.GetFormattedNECScore + '\t'
                                + AnalyticsModule.CalculateRMSD().ToString() + '\t'
                                + '\n');
                        }
                        else
                        {
                            // This receives rows that have timepoint signal, and every row when
                            // separateNECs is false.
                            NotMatched.Append(
                                fragmentResult._multiDigitAccentionNumber + '\t'
                                + cleavageLocationText + '\t'
                                + paddedSequence + '\t'
                                + FT.WhenIsEarliestScoreAppearance() + '\t'
                                + FT.GetFormattedTimelineIntensity + '\t'
                                + FT.GetFormattedTimelineArea + '\t'
                                + FT.GetFormattedTimelineScore + '\t'
                                + FT.GetFormattedNECIntensity + '\t'
                                + FT.GetFormattedNECArea + '\t'
                                + FT.GetFormattedNECScore + '\t'
                                + AnalyticsModule.CalculateRMSD().ToString() + '\t'
                                + '\n');
                        }
                    }

                }
                //Add the occurance based analytics to the file.
                foreach (KeyValuePair<string, FragmentAnalyticsOccurance> sequenceString in
                    theresult.sequenceToTimeToNumberOfOccurancesDictionary.OrderBy(x => x.Value.NECOccurances))
                {
                    // Entries are written in ascending NECOccurances order, so padded sites seen
                    // least often in the NECs come first.
                    StringBuilder indents = new StringBuilder("\t");
                    //Print the Accention number
                    occuranceBasedAnalytics.Append(theresult.AccentionNumber + '\t');
                    //Print the sequence string
                    occuranceBasedAnalytics.Append(sequenceString.Key + '\t');
                    //Keep track of the occruance as in which of the bins it occured in. Zeroes are skipped with 
                    //indents for formatting.
                    var sortedTimeAndOccurancesByTime = sequenceString.Value.timepointToNumberOfOccurancesDictionary.OrderBy(x => x.Key);
                    // Counts are joined with '-' in key order, and the last key has no dash; for
                    // example, counts {1:0, 2:2, 3:1} print "0-2-1".
                    foreach (KeyValuePair<int, int> keyValPair in sortedTimeAndOccurancesByTime)
                    {
                        if (sortedTimeAndOccurancesByTime.Last().Key != keyValPair.Key)
                        {
                            occuranceBasedAnalytics.Append(keyValPair.Value.ToString() + '-');
                        }
                        else
                        {
                            occuranceBasedAnalytics.Append(keyValPair.Value);
                        }
                        // The indent cells repeat the padded string under each timepoint where it
                        // occurred and leave the cell blank where it did not. With the counts
                        // above, the indents become "\t\tKEY\tKEY\t".
                        if (keyValPair.Value == 0)
                        {
                            indents.Append('\t');
                        }
                        else
                        {
                            indents.Append(sequenceString.Key + '\t');
                        }
                    }
                    occuranceBasedAnalytics.Append('\t');
                    // The experimental-matched cell is left empty when its count is zero, while
                    // the NEC count is always printed, even 0.
                    if (sequenceString.Value.experimentalMatchedNECOccurances > 0)
                    {
                        occuranceBasedAnalytics.Append(sequenceString.Value.experimentalMatchedNECOccurances);
                    }
                    occuranceBasedAnalytics.Append('\t' + sequenceString.Value.NECOccurances.ToString());
                    // The leading tab plus the indent builder's own starting tab leave one empty
                    // column before the first timepoint cell, which matches the two tabs in the
                    // object overload's header.
                    occuranceBasedAnalytics.Append('\t' + indents.ToString());
                    occuranceBasedAnalytics.Append('\n');
                }

                // The second block replaces the local tally with AnalyticsModule's tally for the
                // same result. Its keys are shown through GetParentLengthCleavageSiteString, and
                // it has no indent columns.
                theresult = AnalyticsModule.OccuranceBasedAnalytics(fragmentResult);
                foreach (KeyValuePair<string, FragmentAnalyticsOccurance> sequenceString in
                    theresult.sequenceToTimeToNumberOfOccurancesDictionary.OrderBy(x => x.Value.NECOccurances))
                {
                    //Print the Accention number
                    occuranceBasedAnalytics.Append(theresult.AccentionNumber + '\t');
                    //Print the sequence string
                    occuranceBasedAnalytics.Append(AnalyticsModule.GetParentLengthCleavageSiteString(
                         precursorsSequence_param: sequenceString.Key,
                         parentSequence_param: accentionNumberPeptideSequence,
                         accessionNumber_param: fragmentResult.accentionNumber,
                         lowercaseMissingSequenceElements_param: true,
                         peptideLibrary_param: _peptideLibrary) + '\t');
                    // Uses the same dash-joined, key-ordered count format as the first block.
                    var sortedTimeAndOccurancesByTime = sequenceString.Value.timepointToNumberOfOccurancesDictionary.OrderBy(x => x.Key);
                    foreach (KeyValuePair<int, int> keyValPair in sortedTimeAndOccurancesByTime)
                    {
                        if (sortedTimeAndOccurancesByTime.Last().Key != keyValPair.Key)
                        {
                            occuranceBasedAnalytics.Append(keyValPair.Value.ToString() + '-');
                        }
                        else
                        {
                            occuranceBasedAnalytics.Append(keyValPair.Value);
                        }
                    }

                    occuranceBasedAnalytics.Append('\t');
                    if (sequenceString.Value.experimentalMatchedNECOccurances > 0)
                    {
                        occuranceBasedAnalytics.Append(sequenceString.Value.experimentalMatchedNECOccurances);
                    }
                    occuranceBasedAnalytics.Append('\t' + sequenceString.Value.NECOccurances.ToString() + '\n');
                }
                // A blank line separates one accession's blocks from the next.
                occuranceBasedAnalytics.Append('\n');

            }
            // The sections are written in this order: occurrences, then NotMatched, then
            // experimentalMatched, separated by three newlines. The writer is neither flushed nor
            // closed here, so the caller owns it.
            SW.Write(occuranceBasedAnalytics.ToString() + "\n\n\n" + NotMatched.ToString() + "\n\n\n" + experimentalMatched.ToString());
        }

        /// <summary>
        /// The object parameter matches the ParameterizedThreadStart signature, and the cast throws
        /// InvalidCastException for any other type. The method repeats the logic of the overload
        /// above, adds per-timepoint columns to the occurrence header, reports progress for each
        /// accession, and creates the file itself.
        /// </summary>
        public void WriteDataToFile(Object dataWritePackagingForMultiThreadingObject)
        {
            DataWritePackagingForMultiThreading dataWritePackagingForMultiThreading = (DataWritePackagingForMultiThreading)dataWritePackagingForMultiThreadingObject;
            StringBuilder occuranceBasedAnalytics = new StringBuilder();
            FragmentAnalyticsResult theresult;

            //Experimental matched data storage vars.
            StringBuilder experimentalMatched = new StringBuilder();
            StringBuilder NotMatched = new StringBuilder();
            bool combineScores = true;

            NotMatched.Append("The order of the timepoints is:");
            //Print the header
            foreach (KeyValuePair<int, FragmentTimepoint> item in dataWritePackagingForMultiThreading._fragmentResults
                .First()
                .fragmentTimelines
                .First()
                .timepoints
                .OrderBy(x => x.Key))
            {
                NotMatched.Append(item.Value.SampleName + '\t');
            }
            NotMatched.Append('\n');
            NotMatched.Append("The order of the NECs is:");
            List<FragmentTimepoint> outputOrder = dataWritePackagingForMultiThreading._fragmentResults
                                                        .First()
                                                        .fragmentTimelines
                                                        .First()
                                                        .NEControls
                                                        .OrderBy(x => x.SampleName)
                                                        .ToList();
            for (int i = 0; i < outputOrder.Count(); i++)
            {
                NotMatched.Append(outputOrder[i].SampleName + '\t');
            }

            NotMatched.Append('\n');
            NotMatched.Append("ACC#\tCleaved Bonds\tPadded Cleavage Site\t"
                + "Earliest Appearance\tIntensity\tArea\tScore\t"
                + "NEC Intensity\t NEC Area\tNEC Score\tRMSD\n");

            // The header ends with two tabs before the sample names, matching the empty column and
            // then one indent cell per timepoint in the first block's rows.
            occuranceBasedAnalytics.Append("AccNumber\tFragment Sequence\tOccurrences By Time"
                + "\tOccurances in Experimental NEC\tOccurrences in NEC\t\t");

            // Sample names are again taken from the first timeline of the first result, in key
            // order, so they line up with the key-ordered indent cells.
            foreach (KeyValuePair<int, FragmentTimepoint> item in dataWritePackagingForMultiThreading._fragmentResults
                .First()
                .fragmentTimelines
                .First()
                .timepoints.OrderBy(x => x.Key))
            {
                occuranceBasedAnalytics.Append(item.Value.SampleName + '\t');
            }
            occuranceBasedAnalytics.Append('\n');

            foreach (FragmentResult fragmentResult in dataWritePackagingForMultiThreading._fragmentResults.OrderBy(x => x._multiDigitAccentionNumber))
            {
                // Single throws unless exactly one library entry has this accession.
                string accentionNumberPeptideSequence = dataWritePackagingForMultiThreading._peptideLibrary.Where(x => x.AccentionNumber == fragmentResult.accentionNumber).Single().Sequence;

                //Initialize occurance based analytics.
                theresult = new FragmentAnalyticsResult();
                // A fresh tally for each accession keeps counts from mixing across accessions.
                theresult.AccentionNumber = fragmentResult._multiDigitAccentionNumber;

                //Add data to output file.
                foreach (FragmentTimeline FT in fragmentResult.fragmentTimelines
                        .OrderBy(x => x.Sequence)
                        .ThenByDescending(x => x.GetFormattedTimelineScore))
                {
                    // Computed once per timeline; the '^' test below depends on it.
                    string cleavageLocationText = AnalyticsModule.GetParentLengthCleavageSiteString(
                            precursorsSequence_param: FT.Sequence,
                            parentSequence_param: accentionNumberPeptideSequence,
                            accessionNumber_param: fragmentResult.accentionNumber,
                            lowercaseMissingSequenceElements_param: true,
                            peptideLibrary_param: dataWritePackagingForMultiThreading._peptideLibrary);
                    // True only when score plus intensity plus area over all timepoints sums to
                    // zero or less, and true for an empty timepoint list.
                    combineScores = true;
                    if (FT.timepoints.Select(p => p.Value.Score + p.Value.Intensity + p.Value.Area).Sum() > 0)
                    {
                        combineScores = false;
                    }
                    //Get Cleavage sites as list. 
                    List<int> cleavages = AnalyticsModule.GetCleavageSites(
                        fragmentSequence_param: FT.Sequence,
                        accessionNumber_param: fragmentResult.accentionNumber,
                        peptideLibrary_param: dataWritePackagingForMultiThreading._peptideLibrary);
                    // One row per cleavage site, and no row or count at all when the site list is
                    // empty.
                    foreach (int cleavageLocation in cleavages)
                    {
                        string paddedSequence;
                        // Without a '^', all sites of this timeline pool under the "No Cleavage"
                        // key.
                        if (cleavageLocationText.Contains('^'))
                        {
                            paddedSequence = AnalyticsModule.GetPaddedCleavageSiteString(
                                parentSequence_param: accentionNumberPeptideSequence,
                                cleavageSite_param: cleavageLocation,
                                rightPaddingLength: dataWritePackagingForMultiThreading._rightPaddingLength,
                                leftPaddingLength: dataWritePackagingForMultiThreading._leftPaddingLength);
                        }
                        else
                        {
                            paddedSequence = "No Cleavage";
                        }
                        if (!theresult.sequenceToTimeToNumberOfOccurancesDictionary.Keys.Contains(paddedSequence))//ALternatively could do .ContainsKey
                        {
                            theresult.sequenceToTimeToNumberOfOccurancesDictionary.Add(paddedSequence, new FragmentAnalyticsOccurance());
                        }
                        // Each timepoint key is seeded at zero, and only a positive Score
                        // increments it.
                        foreach (KeyValuePair<int, FragmentTimepoint> FTV in FT.timepoints)
                        {
                            //Keep track of the occurances at each time point.
                            if (!theresult.sequenceToTimeToNumberOfOccurancesDictionary[paddedSequence].timepointToNumberOfOccurancesDictionary.Keys.Contains(FTV.Key))
                            {
                                theresult.sequenceToTimeToNumberOfOccurancesDictionary[paddedSequence].timepointToNumberOfOccurancesDictionary.Add(FTV.Key, 0);
                            }
                            if (FTV.Value.Score > 0)
                            {
                                theresult.sequenceToTimeToNumberOfOccurancesDictionary[paddedSequence].timepointToNumberOfOccurancesDictionary[FTV.Key]++;
                            }
                        }
                        //Keep tack of the number of occurances timecourse.
                        foreach (FragmentTimepoint FTV in FT.NEControls)
                        {
                            // Each positive-score NEC adds one count per timeline and site mapped
                            // to this key.
                            if (FTV.Score > 0)
                                theresult.sequenceToTimeToNumberOfOccurancesDictionary[paddedSequence].NECOccurances++;
                            string[] splitTimepointData;

                            // The match is a substring test on the first '_' segments of the two
                            // names, and it throws if the timeline has NECs but no timepoints.
                            splitTimepointData = FTV.SampleName.Split('_');
                            if (splitTimepointData.Count() > 0)
                            {
                                if (FT.timepoints.First().Value.SampleName.Split('_').Count() > 0)
                                {
                                    if (splitTimepointData[0].Contains(FT.timepoints.First().Value.SampleName.Split('_')[0]) && FTV.Score > 0)
                                    {
                                        theresult.sequenceToTimeToNumberOfOccurancesDictionary[paddedSequence].experimentalMatchedNECOccurances++;
                                    }
                                }


                            }
                        }


                        // With no timepoint signal and NEC separation on, the row goes to the
                        // separate table; otherwise it goes to NotMatched.
                        if (combineScores && dataWritePackagingForMultiThreading._separateNECs)
                        {
                            experimentalMatched.Append(
                                fragmentResult._multiDigitAccentionNumber + '\t'
                                + cleavageLocationText + '\t'
                                + paddedSequence + '\t'
                                + FT.WhenIsEarliestScoreAppearance() + '\t'
                                + FT.GetFormattedTimelineIntensity + '\t'
                                + FT.GetFormattedTimelineArea + '\t'
                                + FT.GetFormattedTimelineScore + '\t'
                                + FT.GetFormattedNECIntensity + '\t'
                                + FT.GetFormattedNECArea + '\t'
                                + FT.GetFormattedNECScore + '\t'
                                + AnalyticsModule.CalculateRMSD().ToString() + '\t'
                                + '\n');
                        }
                        else
                        {
                            NotMatched.Append(
                                fragmentResult._multiDigitAccentionNumber + '\t'
                                + cleavageLocationText + '\t'
                                + paddedSequence + '\t'
                                + FT.WhenIsEarliestScoreAppearance() + '\t'
                                + FT.GetFormattedTimelineIntensity + '\t'
                                + FT.GetFormattedTimelineArea + '\t'
                                + FT.GetFormattedTimelineScore + '\t'
                                + FT.GetFormattedNECIntensity + '\t'
                                + FT.GetFormattedNECArea + '\t'
                                + FT.GetFormattedNECScore + '\t'
                                + AnalyticsModule.CalculateRMSD().ToString() + '\t'
                                + '\n');
                        }
                    }

                }
                //Add the occurance based analytics to the file.
                foreach (KeyValuePair<string, FragmentAnalyticsOccurance> sequenceString in
                    theresult.sequenceToTimeToNumberOfOccurancesDictionary.OrderBy(x => x.Value.NECOccurances))
                {
                    // Written in ascending NECOccurances order.
                    StringBuilder indents = new StringBuilder("\t");
                    //Print the Accention number
                    occuranceBasedAnalytics.Append(theresult.AccentionNumber + '\t');
                    //Print the sequence string
                    occuranceBasedAnalytics.Append(sequenceString.Key + '\t');
                    //Keep track of the occruance as in which of the bins it occured in. Zeroes are skipped with 
                    //indents for formatting.
                    var sortedTimeAndOccurancesByTime = sequenceString.Value.timepointToNumberOfOccurancesDictionary.OrderBy(x => x.Key);
                    // Same "0-2-1" style join, with no dash after the last key.
                    foreach (KeyValuePair<int, int> keyValPair in sortedTimeAndOccurancesByTime)
                    {
                        if (sortedTimeAndOccurancesByTime.Last().Key != keyValPair.Key)
                        {
                            occuranceBasedAnalytics.Append(keyValPair.Value.ToString() + '-');
                        }
                        else
                        {
                            occuranceBasedAnalytics.Append(keyValPair.Value);
                        }
                        // A blank cell marks a zero count; otherwise the padded string is repeated
                        // under that timepoint's column.
                        if (keyValPair.Value == 0)
                        {
                            indents.Append('\t');
                        }
                        else
                        {
                            indents.Append(sequenceString.Key + '\t');
                        }
                    }
                    occuranceBasedAnalytics.Append('\t');
                    // Zero experimental-matched counts leave the cell empty.
                    if (sequenceString.Value.experimentalMatchedNECOccurances > 0)
                    {
                        occuranceBasedAnalytics.Append(sequenceString.Value.experimentalMatchedNECOccurances);
                    }
                    occuranceBasedAnalytics.Append('\t' + sequenceString.Value.NECOccurances.ToString());
                    // The two tabs here put the first indent cell under the first sample-name
                    // column of the header.
                    occuranceBasedAnalytics.Append('\t' + indents.ToString());
                    occuranceBasedAnalytics.Append('\n');
                }

                // The AnalyticsModule tally is shown as a second block for this accession, with
                // keys converted to cleavage-site strings and no indent columns.
                theresult = AnalyticsModule.OccuranceBasedAnalytics(fragmentResult);
                foreach (KeyValuePair<string, FragmentAnalyticsOccurance> sequenceString in
                    theresult.sequenceToTimeToNumberOfOccurancesDictionary.OrderBy(x => x.Value.NECOccurances))
                {
                    //Print the Accention number
                    occuranceBasedAnalytics.Append(theresult.AccentionNumber + '\t');
                    //Print the sequence string
                    occuranceBasedAnalytics.Append(AnalyticsModule.GetParentLengthCleavageSiteString(
                         precursorsSequence_param: sequenceString.Key,
                         parentSequence_param: accentionNumberPeptideSequence,
                         accessionNumber_param: fragmentResult.accentionNumber,
                         lowercaseMissingSequenceElements_param: true,
                         peptideLibrary_param: dataWritePackagingForMultiThreading._peptideLibrary) + '\t');
                    // Same key-ordered dash format.
                    var sortedTimeAndOccurancesByTime = sequenceString.Value.timepointToNumberOfOccurancesDictionary.OrderBy(x => x.Key);
                    foreach (KeyValuePair<int, int> keyValPair in sortedTimeAndOccurancesByTime)
                    {
                        if (sortedTimeAndOccurancesByTime.Last().Key != keyValPair.Key)
                        {
                            occuranceBasedAnalytics.Append(keyValPair.Value.ToString() + '-');
                        }
                        else
                        {
                            occuranceBasedAnalytics.Append(keyValPair.Value);
                        }
                    }

                    occuranceBasedAnalytics.Append('\t');
                    if (sequenceString.Value.experimentalMatchedNECOccurances > 0)
                    {
                        occuranceBasedAnalytics.Append(sequenceString.Value.experimentalMatchedNECOccurances);
                    }
                    occuranceBasedAnalytics.Append('\t' + sequenceString.Value.NECOccurances.ToString() + '\n');
                }
                // A blank line ends this accession's blocks.
                occuranceBasedAnalytics.Append('\n');
                // This runs only after all of an accession's rows are in memory, so the progress
                // count equals the number of accessions processed.
                IncrementProgressBar();
            }
            // File.Create overwrites any existing file. Nothing is written until all rows are
            // built, so an exception earlier leaves no file and WriteComplete is never raised.
            // The writer is closed even when a write fails.
            using (StreamWriter SW = new StreamWriter(System.IO.File.Create(dataWritePackagingForMultiThreading._FileName)))
            {
                // With AutoFlush on, the single Write reaches the file stream immediately instead
                // of waiting for the writer to be disposed.
                SW.AutoFlush = true;
                SW.Write(occuranceBasedAnalytics.ToString() + "\n\n\n" + NotMatched.ToString() + "\n\n\n" + experimentalMatched.ToString());
            }
            // This runs only after the writer has been disposed, so the file is complete when the
            // callback fires.
            WriteComplete();
        }
    }
}
