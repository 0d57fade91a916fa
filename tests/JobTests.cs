/*
 * Runs the program's import and report jobs end to end on one small library and one tab-separated
 * search export. LoadLibrary and ImportData build the inputs that the write tests hand to the
 * report writer, so a change to either constant shifts the expected strings below. The header-scan
 * test reaches two private InputDataFile methods by reflection. The two write tests cover the
 * thread entry point, with its progress and completion events, and the overload that takes a
 * StreamWriter.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using PeptideVariabilityProgram;
using PeptideVariabilityProgram.FileInteraction;
using PeptideVariabilityProgram.ProjectSpecificObjects;
using Xunit;

namespace SearchCompareSummarizer.Tests
{
    /// <summary>
    /// The main window's and the results view's jobs, through the classes the forms call.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Each entry is a '&gt;' header of three '|'-separated fields, read as accession, second
        /// accession and generation, followed by one sequence line, as the library-loading test
        /// checks.
        /// </summary>
        public const string Library = ">ABC1|X1|G1\nMKTAYIAKQRQISFVKSHFSRQ\n>ABC12|X12|G1\nGLSDGEWQQVLNVWGKVEAD\n";

        // Samples start at columns 1, 5 and 9; the third is a negative control.
        public const string Data =
            "Search Name: demo\n" +
            "\tRunA_t0\t\t\t\tRunA_t10\t\t\t\tRunA_NEC\t\t\t\n" +
            "Acc #\tDB Peptide\tScore\tIntensity\tArea\tDB Peptide\tScore\tIntensity\tArea\tDB Peptide\tScore\tIntensity\tArea\n" +
            "ABC1\tTAYIAK\t25\t1000\t500\tTAYIAK\t30\t1200\t600\t\t0\t0\t0\n" +
            "ABC1\t\t0\t0\t0\tISFVKS\t12\t300\t150\tISFVKS\t8\t50\t20\n" +
            "ABC12\tDGEWQQ\t0\t0\t0\tDGEWQQ\t40\t900\t410\t\t0\t0\t0\n" +
            "ABC12\t\t0\t0\t0\t\t0\t0\t0\tGLSDGE\t5\t10\t10\n";

        public static List<OligopeptideLibraryEntry> LoadLibrary()
        {
            // LoadOligoPeptideLibarary takes a reader, so the text is served from memory; the
            // reader is disposed once the list is returned.
            using (StreamReader SR = new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(Library))))
            {
                return new InputDataFile().LoadOligoPeptideLibarary(SR);
            }
        }

        public static List<FragmentResult> ImportData()
        {
            // ImportFileData takes a path, so the data goes through a temporary file, which the
            // finally block deletes even when the import throws.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, Data);
            try
            {
                return new InputDataFile().ImportFileData(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void LoadingALibraryReadsHeaderAndSequencePairs()
        {
            List<OligopeptideLibraryEntry> library = LoadLibrary();

            Assert.Equal(2, library.Count);
            Assert.Equal("ABC12", library[1].AccentionNumber);
            Assert.Equal("X12", library[1].SecondAccentionNumber);
            Assert.Equal("G1", library[1].Generation);
            Assert.Equal("GLSDGEWQQVLNVWGKVEAD", library[1].Sequence);
        }

        [Fact]
        public void ImportingGroupsRowsByAccessionWithTimepointsAndNECsApart()
        {
            List<FragmentResult> results = ImportData();

            // Rows sharing an accession become one result, in file order; the multi-digit form
            // pads the number to three digits, so ABC1 gives ABC001 and ABC12 gives ABC012.
            Assert.Equal(new[] { "ABC1", "ABC12" }, results.Select(r => r.accentionNumber));
            Assert.Equal(new[] { "ABC001", "ABC012" }, results.Select(r => r._multiDigitAccentionNumber));
            Assert.Equal(2, results[0].fragmentTimelines.Count);

            FragmentTimeline second = results[0].fragmentTimelines[1];
            Assert.Equal("ISFVKS", second.Sequence);
            // The ISFVKS row still gets a timepoint under key 1 although its t0 peptide cell is
            // empty, while the NEC's column 9 never becomes a key.
            Assert.Equal(new[] { 1, 5 }, second.timepoints.Keys.OrderBy(k => k));
            Assert.Equal("RunA_t10", second.timepoints[5].SampleName);
            Assert.Equal(12, second.timepoints[5].Score);
            Assert.Equal(300, second.timepoints[5].Intensity);
            Assert.Equal(150, second.timepoints[5].Area);
            Assert.Equal("RunA_NEC", second.NEControls.Single().SampleName);
            Assert.Equal(8, second.NEControls.Single().Score);
        }

        [Fact]
        public void HeaderScanEndsWithTheFileAndKeepsEachColumnInsideItsSampleBlock()
        {
            // Through ImportFileData both files end in a message box, so the two scans it runs
            // are called here in its order.
            InputDataFile inputDataFile = new InputDataFile();
            MethodInfo getEntries = typeof(InputDataFile).GetMethod("GetFileColumnEntries", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo determine = typeof(InputDataFile).GetMethod("DetermineColumnPlacementsInFile", BindingFlags.NonPublic | BindingFlags.Instance);
            List<FileColumnPlacementContainer> Scan(string file)
            {
                using (StreamReader SR = new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(file))))
                {
                    // The entries scan is evaluated first, as the argument, and it reads from the
                    // same reader that the placement scan then continues on.
                    return (List<FileColumnPlacementContainer>)determine.Invoke(inputDataFile, new object[] { SR, getEntries.Invoke(inputDataFile, new object[] { SR }) });
                }
            }

            // A file that ends before any sample-header row gives an empty list rather than an
            // error.
            Assert.Empty(Scan("Search Name: demo\n"));
            // RunA_t0's block lacks an Area column; the one at column 7 is RunA_t10's.
            List<FileColumnPlacementContainer> placements = Scan(
                "\tRunA_t0\t\t\tRunA_t10\t\t\t\n" +
                "Acc #\tDB Peptide\tScore\tIntensity\tDB Peptide\tScore\tIntensity\tArea\n");
            // A column not found inside its sample's block is -1.
            Assert.Equal(new[] { -1, 7 }, placements.Select(p => p.inputFileColumnPlacement.Area));
            Assert.Equal(new[] { 2, 5 }, placements.Select(p => p.inputFileColumnPlacement.Score));
        }

        [Fact]
        public void ThreadedWriteReportsProgressOncePerResultAndCompletesWithTheReport()
        {
            string path = Path.GetTempFileName();
            int increments = 0;
            bool complete = false;
            OutputFile outputFile = new OutputFile();
            // The handlers run on the writer thread; thread.Join below makes their writes to
            // increments and complete visible before the asserts.
            outputFile.IncrementProgressBar += () => increments++;
            // complete is true only if the file already exists when WriteComplete is raised.
            outputFile.WriteComplete += () => complete = File.Exists(path);

            Thread thread = new Thread(new ParameterizedThreadStart(outputFile.WriteDataToFile));
            thread.Start(new DataWritePackagingForMultiThreading
            {
                _FileName = path,
                _rightPaddingLength = 4,
                _leftPaddingLength = 4,
                _separateNECs = false,
                _fragmentResults = ImportData(),
                _peptideLibrary = LoadLibrary()
            });
            thread.Join();
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);

            // One increment per FragmentResult, and the data holds two accessions.
            Assert.Equal(2, increments);
            Assert.True(complete);
            Assert.Equal("AccNumber\tFragment Sequence\tOccurrences By Time\tOccurances in Experimental NEC\tOccurrences in NEC\t\tRunA_t0\tRunA_t10\t", lines[0]);
            // With 4 on each side, the site at index 2 of MKTAYIAKQRQ… takes its left letters from
            // index -2, so two X fill the start: XX + MK + TAYI. The empty cell and the 0 after
            // 1-1 are the experimental-NEC and NEC counts.
            Assert.Contains("ABC001\tXXMKTAYI\t1-1\t\t0\t\tXXMKTAYI\tXXMKTAYI\t", lines);
            // ISFVKS starts at index 11, so its site reads KQRQ + ISFV; 0-1 is its count at t0 and
            // at t10, and its t0 cell is empty.
            Assert.Contains("ABC001\tKQRQISFV\t0-1\t1\t1\t\t\tKQRQISFV\t", lines);
            Assert.Contains("ABC001\tmk^TAYIAK^qrqisfvkshfsrq\t1-1\t\t0", lines);
            Assert.Contains("The order of the timepoints is:RunA_t0\tRunA_t10\t", lines);
            Assert.Contains("The order of the NECs is:RunA_NEC\t", lines);
            // DGEWQQ ends at index 9 of its parent, giving EWQQ + VLNV; next come the earliest
            // sample with a score, the intensity, area and score timelines joined by "; ", then
            // the NEC values.
            Assert.Contains("ABC012\tgls^DGEWQQ^vlnvwgkvead\tEWQQVLNV\tRunA_t10\t0; 900\t0; 410\t0; 40\t0\t0\t0\t0\t", lines);
        }

        [Fact]
        public void WriterOverloadWritesTheReportWithSeparatedNECsInTheLastSection()
        {
            StringWriter text = new StringWriter();
            using (MemoryStream stream = new MemoryStream())
            {
                // new StreamWriter(stream) writes UTF-8 with no byte-order mark, which lets the
                // decoded report start with the header as asserted.
                StreamWriter SW = new StreamWriter(stream);
                new OutputFile().WriteDataToFile(SW, 2, 2, true, ImportData(), LoadLibrary());
                // StreamWriter buffers, so without Flush the stream could still be empty when it
                // is read.
                SW.Flush();
                text.Write(Encoding.UTF8.GetString(stream.ToArray()));
            }
            string report = text.ToString();
            // The NEC-only timeline is the one row with no timepoint signal, so it alone is written
            // after the last section break.
            string separated = report.Substring(report.LastIndexOf("\n\n\n") + 3);

            // With _separateNECs true the expected header ends after the NEC count column, unlike
            // the threaded test's header, which goes on with the timepoint names.
            Assert.StartsWith("AccNumber\tFragment Sequence\tOccurrences By Time\tOccurances in Experimental NEC\tOccurrences in NEC\n", report);
            // With 2 on each side the site at index 2 needs no X: MK + TA.
            Assert.Contains("ABC001\tMKTA\t1-1\t\t0\t\tMKTA\tMKTA\t\n", report);
            // ISFVKS's site 11 is padded as RQ + IS; 50, 20 and 8 are the NEC's intensity, area
            // and score from its data row.
            Assert.Contains("ABC001\tmktayiakqrq^ISFVKS^hfsrq\tRQIS\tRunA_t10\t0; 300\t0; 150\t0; 12\t50\t20\t8\t0\t\n", report);
            // GLSDGE starts its parent, so only its end site at 6 is marked, padded as GE + WQ;
            // its timepoint cells are all 0 and its earliest-sample cell is empty.
            Assert.Equal("ABC012\tGLSDGE^wqqvlnvwgkvead\tGEWQ\t\t0; 0\t0; 0\t0; 0\t10\t10\t5\t0\t\n", separated);
        }
    }
}
