/*
 * Tests the static AnalyticsModule rules and FragmentTimeline's report cells on hand-built
 * objects, with no files. Library turns accession and sequence pairs into entries for the module's
 * lookups, and Point builds a timepoint holding only a sample name and a score.
 */
using System;
using System.Collections.Generic;
using PeptideVariabilityProgram.FileInteraction;
using PeptideVariabilityProgram.ProjectSpecificObjects;
using Xunit;

namespace SearchCompareSummarizer.Tests
{
    /// <summary>
    /// The rules the report rests on: cleavage sites, padding, the parent-length string, the
    /// library match, occurrence counting and the timeline's cells.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Reads the arguments as accession, sequence pairs, one entry per pair, leaving the other
        /// entry fields unset.
        /// </summary>
        private static List<OligopeptideLibraryEntry> Library(params string[] accessionAndSequence)
        {
            List<OligopeptideLibraryEntry> library = new List<OligopeptideLibraryEntry>();
            for (int i = 0; i < accessionAndSequence.Length; i += 2)
            {
                library.Add(new OligopeptideLibraryEntry { AccentionNumber = accessionAndSequence[i], Sequence = accessionAndSequence[i + 1] });
            }
            return library;
        }

        private static FragmentTimepoint Point(string sampleName, double score)
        {
            return new FragmentTimepoint { SampleName = sampleName, Score = score };
        }

        /// <summary>
        /// A site is the index where the fragment starts or the index after its last letter: CDE
        /// spans 2 to 4 of ABCDEFG, giving 2 and 5. A fragment at the parent's start keeps only its
        /// end site, one at the end only its start site, and an empty fragment gives none. LCD
        /// differs from the parent's MCD at its first letter yet is still placed at 1.
        /// </summary>
        [Theory]
        [InlineData("CDE", "ABCDEFG", new[] { 2, 5 })]
        [InlineData("ABC", "ABCDEFG", new[] { 3 })]
        [InlineData("EFG", "ABCDEFG", new[] { 4 })]
        [InlineData("", "ABCDEFG", new int[0])]
        [InlineData("LCD", "AMCDEF", new[] { 1, 4 })]
        public void CleavageSitesAreWhereTheFragmentStartsAndEndsInsideItsParent(string fragment, string parent, int[] sites)
        {
            Assert.Equal(sites, AnalyticsModule.GetCleavageSites(fragment, "A1", Library("A1", parent)));
        }

        [Fact]
        public void CleavageSitesNeedTheAccessionInTheLibrary()
        {
            // An accession absent from the library throws InvalidOperationException instead of
            // giving no sites.
            Assert.Throws<InvalidOperationException>(() => AnalyticsModule.GetCleavageSites("CDE", "A2", Library("A1", "ABCDEFG")));
        }

        /// <summary>
        /// Left letters are taken before the site and right letters from it, with X beyond either
        /// end: (3, 1) at site 2 of ABCDEF gives B, then CDE; (6, 4) spans indices -2 to 7, so XX
        /// on each side. Zero on both sides returns the whole sequence.
        /// </summary>
        [Theory]
        [InlineData(3, 1, "BCDE")]
        [InlineData(6, 4, "XXABCDEFXX")]
        [InlineData(0, 0, "ABCDEF")]
        public void PaddedSiteIsTrimmedOrPaddedWithXOnEachSide(int right, int left, string expected)
        {
            Assert.Equal(expected, AnalyticsModule.GetPaddedCleavageSiteString("ABCDEF", 2, right, left));
        }

        /// <summary>
        /// Sites are marked with ^ and the flag lowercases the letters outside the fragment; a
        /// fragment equal to the whole parent has no inner site, so nothing is marked or
        /// lowercased.
        /// </summary>
        [Theory]
        [InlineData("CDE", true, "ab^CDE^fg")]
        [InlineData("CDE", false, "AB^CDE^FG")]
        [InlineData("ABCDEFG", true, "ABCDEFG")]
        public void ParentLengthStringMarksSitesAndLowercasesTheRest(string fragment, bool lowercase, string expected)
        {
            Assert.Equal(expected, AnalyticsModule.GetParentLengthCleavageSiteString(fragment, "ABCDEFG", "A1", lowercase, Library("A1", "ABCDEFG")));
        }

        /// <summary>
        /// A duplicate entry for the accession fails like an absent one; entries for other
        /// accessions do not matter.
        /// </summary>
        [Theory]
        [InlineData(new[] { "A1", "X", "A2", "Y" }, true)]
        [InlineData(new[] { "A2", "Y" }, false)]
        [InlineData(new[] { "A1", "X", "A1", "Y" }, false)]
        public void EveryResultNeedsExactlyOneLibraryEntry(string[] library, bool expected)
        {
            List<FragmentResult> results = new List<FragmentResult> { new FragmentResult { accentionNumber = "A1" } };

            Assert.Equal(expected, AnalyticsModule.DoesEveryLoadedFragmentResultHaveACorespondingLibraryEntry(results, Library(library)));
        }

        [Fact]
        public void OccurrencesAreCountedPerSequenceTimepointAndNEC()
        {
            FragmentResult result = new FragmentResult { accentionNumber = "A1", _multiDigitAccentionNumber = "A001" };
            // Both timelines share the sequence CDE, so they count into one entry. The t0 score is
            // 0 and then 1, so key 1 counts 1 while key 5 counts 2. Each timeline has two NECs
            // with a positive score, giving 4 in all, of which 2, one per timeline, are expected
            // as experiment-matched.
            for (int i = 0; i < 2; i++)
            {
                FragmentTimeline timeline = new FragmentTimeline { Sequence = "CDE" };
                timeline.timepoints.Add(1, Point("RunA_t0", i));
                timeline.timepoints.Add(5, Point("RunA_t10", 3));
                timeline.NEControls.Add(Point("RunA_NEC", 2));
                timeline.NEControls.Add(Point("RunB_NEC", 2));
                timeline.NEControls.Add(Point("RunA_NEC2", 0));
                result._fragmentTimelines.Add(timeline);
            }

            FragmentAnalyticsResult analytics = AnalyticsModule.OccuranceBasedAnalytics(result);
            FragmentAnalyticsOccurance occurance = analytics.sequenceToTimeToNumberOfOccurancesDictionary["CDE"];

            // The analytics result carries the multi-digit accession, not accentionNumber.
            Assert.Equal("A001", analytics.AccentionNumber);
            Assert.Single(analytics.sequenceToTimeToNumberOfOccurancesDictionary);
            Assert.Equal(1, occurance.timepointToNumberOfOccurancesDictionary[1]);
            Assert.Equal(2, occurance.timepointToNumberOfOccurancesDictionary[5]);
            Assert.Equal(4, occurance.NECOccurances);
            Assert.Equal(2, occurance.experimentalMatchedNECOccurances);
        }

        [Fact]
        public void TimelineCellsFollowKeyAndSampleNameOrder()
        {
            // Keys are added as 9, 1, 5 and NECs as NEC2, NEC1 so the cells show the sorting; the
            // -1 intensity passes through unchanged. Key 1 has score 0, so the earliest appearance
            // is t10 at key 5, and a timeline with no timepoints gives the empty string.
            FragmentTimeline timeline = new FragmentTimeline();
            timeline.timepoints.Add(9, new FragmentTimepoint { SampleName = "t20", Score = 3, Intensity = 30, Area = 300 });
            timeline.timepoints.Add(1, new FragmentTimepoint { SampleName = "t0", Score = 0, Intensity = -1, Area = 100 });
            timeline.timepoints.Add(5, new FragmentTimepoint { SampleName = "t10", Score = 2, Intensity = 20, Area = 200 });
            timeline.NEControls.Add(new FragmentTimepoint { SampleName = "NEC2", Score = 7, Intensity = 70, Area = 700 });
            timeline.NEControls.Add(new FragmentTimepoint { SampleName = "NEC1", Score = 6, Intensity = 60, Area = 600 });

            Assert.Equal("0; 2; 3", timeline.GetFormattedTimelineScore);
            Assert.Equal("-1; 20; 30", timeline.GetFormattedTimelineIntensity);
            Assert.Equal("100; 200; 300", timeline.GetFormattedTimelineArea);
            Assert.Equal("6; 7", timeline.GetFormattedNECScore);
            Assert.Equal("60; 70", timeline.GetFormattedNECIntensity);
            Assert.Equal("600; 700", timeline.GetFormattedNECArea);
            Assert.Equal("t10", timeline.WhenIsEarliestScoreAppearance());
            Assert.Equal("", new FragmentTimeline().WhenIsEarliestScoreAppearance());
        }
    }
}
