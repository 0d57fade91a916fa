using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;


namespace PeptideVariabilityProgram
{
    using PeptideVariabilityProgram.ProjectSpecificObjects;

    /// <summary>
    /// Reads a tab-separated search export: leading "Search Name:" lines, a sample-name row, a
    /// title row, then one data row per fragment.
    /// </summary>
    class InputDataFile
    {
        #region Instantiate Data File Object

        /// <summary>
        /// Returns an empty list, not an exception, when the file cannot be opened or its columns
        /// are unusable. Rows sharing an accession number are grouped into one FragmentResult.
        /// </summary>
        public List<FragmentResult> ImportFileData(String dataFilePathAndName)
        {
            // 124 is only the starting capacity; the list grows past it.
            List<FragmentResult> listOfFragmentResults = new List<FragmentResult>(124);

            //Open the Reading Steam
            StreamReader SR;
            FileStream fs;
            try
            {
                fs = File.OpenRead(dataFilePathAndName);
                SR = new StreamReader(fs);
            }
            catch
            {
                MessageBox.Show("There was an error opening and reading the data input file.", "Read File Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return listOfFragmentResults;
            }

            // The reader is closed on every way out, a rejected file or an exception included.
            try
            {
                //Scan header file and load column placements
                List<FileColumnPlacementContainer> fileInputKeysList = DetermineColumnPlacementsInFile(SR, GetFileColumnEntries(SR));

                // GetFileColumnEntries is evaluated first as the argument. It consumes the lines
                // through the sample-name row, which leaves the stream at the title row that
                // DetermineColumnPlacementsInFile reads.
                if (!ValidFileColumnPlacementContainer(fileInputKeysList))
                {
                    return listOfFragmentResults;
                }

                String[] currentEntrySplit;
                String tempAccNumber = "";
                int tempAccVal = 0;
                String formatedTempAccVal = "";
                //Read subsequent lines and load them into FragmentResults
                while (!SR.EndOfStream)
                {
                    //Split the current string on tab character and load it into an array
                    currentEntrySplit = SR.ReadLine().Split('\t');
                    // accNumber is static and holds what this file's title-row scan set.
                    tempAccNumber = currentEntrySplit[FileColumnPlacementContainer.accNumber];
                    // The first three characters are kept as a prefix and the rest is zero-padded to
                    // three digits, e.g. "ABC7" gives "ABC007", "ABC42" gives "ABC042", and "ABC123"
                    // stays as is, as does an accession whose rest is not a number.
                    formatedTempAccVal = tempAccNumber;
                    if (Int32.TryParse(tempAccNumber.Substring(3), out tempAccVal))
                    {
                        if (tempAccVal < 10)
                        {
                            formatedTempAccVal = tempAccNumber.Remove(3) + "00" + tempAccVal;
                        }

                        else if (tempAccVal < 100 && tempAccVal > 9)
                        {
                            formatedTempAccVal = tempAccNumber.Remove(3) + "0" + tempAccVal;
                        }

                        else
                        {
                            formatedTempAccVal = tempAccNumber;
                        }
                    }

                    // Grouping uses the raw accession, so "ABC7" and "ABC007" become separate results.
                    // Each row scans the whole list.
                    IEnumerable<FragmentResult> tempList = listOfFragmentResults.Where(p => p.accentionNumber == tempAccNumber);
                    FragmentResult fragResult;
                    if (tempList.Count() == 0)
                    {
                        fragResult = new FragmentResult();
                        fragResult.accentionNumber = tempAccNumber;
                        // The padded form is stored only when the result is created, taken from that
                        // first row.
                        fragResult._multiDigitAccentionNumber = formatedTempAccVal;
                        listOfFragmentResults.Add(fragResult);
                    }
                    else
                    {
                        fragResult = tempList.First();
                    }
                    // Every data row adds exactly one timeline.
                    fragResult._fragmentTimelines.Add(GetCurrentTimeLine(currentEntrySplit, fileInputKeysList));
                }
            }
            finally
            {
                //close reader
                SR.Close();
            }

            //return object list;
            return listOfFragmentResults;
        }

        /// <summary>
        /// Reads pairs of lines: a header such as "&gt;X1|X2|G1" split on '|' into accession,
        /// second accession and generation, then the sequence line. The caller owns the reader,
        /// which is not closed here.
        /// </summary>
        public List<OligopeptideLibraryEntry> LoadOligoPeptideLibarary(StreamReader SR)
        {
            List<OligopeptideLibraryEntry> OligoLibraryList = new List<OligopeptideLibraryEntry>();
            String[] tempArray;

            while (!SR.EndOfStream)
            {
                String temp = SR.ReadLine().TrimStart('>');
                // A blank line, such as one that ends the file, is not a header.
                if (temp == "")
                {
                    continue;
                }
                tempArray = temp.Split('|');
                String tempSeq = SR.ReadLine();

                OligoLibraryList.Add(new OligopeptideLibraryEntry
                {
                    AccentionNumber = tempArray[0],
                    SecondAccentionNumber = tempArray[1],
                    Generation = tempArray[2],
                    Sequence = tempSeq
                });
            }
            return OligoLibraryList;
        }

        /// <summary>
        /// Scans the input data file top row and loads the FileColumnPlacement class 
        /// </summary>
        /// <param name="SR"></param>
        private List<FileColumnPlacementContainer> GetFileColumnEntries(StreamReader SR)
        {
            // Skips leading lines whose first cell contains "Search Name:". The first other line
            // is the sample-name row.
            String[] tempArray;
            List<FileColumnPlacementContainer> fileInputKeysList = new List<FileColumnPlacementContainer>();
            //Find all of the data samples in the header
            do
            {
                // The end of the file reads as an empty row, which names no sample.
                tempArray = (SR.ReadLine() ?? "").Split('\t');
            } while (tempArray[0].Contains("Search Name:"));
            for (int i = 0; i < tempArray.Count(); i++)
            {
                // Only named cells start a sample block. For example, cells "S1","","","","S2"
                // give start columns 0 and 4.
                if (tempArray[i] != "")
                {
                    fileInputKeysList.Add(new FileColumnPlacementContainer { ColumnStartNumber = i, ResultName = tempArray[i] });
                }
            }

            return fileInputKeysList;
        }

        /// <summary>
        /// Scans the title row of the file and determines what columns data resides in for object.
        /// </summary>
        /// <param name="SR"></param>
        /// <param name="FCEList"></param>
        private List<FileColumnPlacementContainer> DetermineColumnPlacementsInFile(StreamReader SR, List<FileColumnPlacementContainer> FCEList)
        {
            String[] tempArray;
            //grab the title row elements
            tempArray = (SR.ReadLine() ?? "").Split('\t');
            // -1 until this file's title row shows an "Acc #" column.
            FileColumnPlacementContainer.accNumber = -1;
            //grab the acc # column value first
            for (int i = 0; i < tempArray.Count(); i++)
            {
                if (tempArray[i] == "Acc #")
                {
                    // Only the first "Acc #" column is used.
                    FileColumnPlacementContainer.accNumber = i;
                    break;
                }
            }

            foreach (FileColumnPlacementContainer fce in FCEList)
            {
                // The scan starts at the sample's start column and ends once all four columns are
                // set (-1 means not found), or at the next sample's start column, so a column
                // that a block lacks stays -1; later matches before that point overwrite earlier
                // ones.
                for (int i = fce.ColumnStartNumber; i < tempArray.Count(); i++)
                {
                    if (i > fce.ColumnStartNumber && FCEList.Any(x => x.ColumnStartNumber == i))
                    {
                        break;
                    }
                    if (tempArray[i] == "Area") { fce.inputFileColumnPlacement.Area = i; }
                    if (tempArray[i] == "DB Peptide") { fce.inputFileColumnPlacement.DBPeptide = i; }
                    if (tempArray[i] == "Intensity") { fce.inputFileColumnPlacement.Intensity = i; }
                    if (tempArray[i] == "Score") { fce.inputFileColumnPlacement.Score = i; }


                    if (fce.inputFileColumnPlacement.Area != -1 && fce.inputFileColumnPlacement.DBPeptide != -1 && fce.inputFileColumnPlacement.Intensity != -1 && fce.inputFileColumnPlacement.Score != -1)
                    {
                        break;
                    }
                }
            }

            return FCEList;
        }

        /// <summary>
        /// Takes a line from the input file and assigns the values to a FragmentTimeLine.
        /// </summary>
        /// <param name="splitCurrentString"></param>
        /// <param name="FCEList"></param>
        /// <returns></returns>
        private FragmentTimeline GetCurrentTimeLine(String[] splitCurrentString, List<FileColumnPlacementContainer> FCEList)
        {
            // Builds one timeline from one row with one timepoint per sample. Samples whose name
            // contains "NEC" go to NEControls; the others are keyed by their start column.
            FragmentTimeline fragmentTimeline = new FragmentTimeline();
            FragmentTimepoint fragment;
            double Area;
            double Intensity;
            double Score;

            foreach (FileColumnPlacementContainer fc in FCEList)
            {
                if (fc.inputFileColumnPlacement.Area != -1)
                {
                    // A failed parse leaves 0, so 0 means an empty or unreadable cell and -1 means
                    // the column is absent.
                    Double.TryParse(splitCurrentString[fc.inputFileColumnPlacement.Area], out Area);
                }
                else
                {
                    Area = -1;
                }

                if (fc.inputFileColumnPlacement.Intensity != -1)
                {
                    Double.TryParse(splitCurrentString[fc.inputFileColumnPlacement.Intensity], out Intensity);
                }
                else
                {
                    Intensity = -1;
                }

                // Validation requires a Score column, so there is no -1 fallback here.
                Double.TryParse(splitCurrentString[fc.inputFileColumnPlacement.Score], out Score);

                fragment = new FragmentTimepoint
                {
                    SampleName = fc.ResultName,
                    Intensity = Intensity,
                    Area = Area,
                    Score = Score,
                };

                // The Sequence comes from the last sample with a non-empty DB Peptide cell; empty
                // cells never overwrite it.
                if (splitCurrentString[fc.inputFileColumnPlacement.DBPeptide] != "")
                {
                    fragmentTimeline.Sequence = splitCurrentString[fc.inputFileColumnPlacement.DBPeptide];
                }

                if (fragment.SampleName.Contains("NEC"))
                {
                    fragmentTimeline.NEControls.Add(fragment);
                }

                else
                {
                    fragmentTimeline.timepoints.Add(fc.ColumnStartNumber, fragment);
                }
            }
            return fragmentTimeline;
        }

        /// <summary>
        /// A file without an "Acc #" column, or a sample missing Score or DB Peptide, rejects the
        /// file. A missing Area or Intensity only warns, once for each such sample.
        /// </summary>
        private bool ValidFileColumnPlacementContainer(List<FileColumnPlacementContainer> FCE)
        {
            if (FCE.Count == 0)
            {
                MessageBox.Show("The data file does not appear to be in the correct format as no column headers were identifiable.", "Read File Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (FileColumnPlacementContainer.accNumber == -1)
            {
                MessageBox.Show("The data file does not have an \"Acc #\" column. It is required for this program to function.", "Read File Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            foreach (FileColumnPlacementContainer fce in FCE)
            {
                if (fce.inputFileColumnPlacement.Score == -1 || fce.inputFileColumnPlacement.DBPeptide == -1)
                {
                    System.Windows.Forms.MessageBox.Show("The data does not seem to have a score column or a DBPeptide column. These are required for this program to function.",
                        "Read File Failed",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);

                    return false;
                }

                if (fce.inputFileColumnPlacement.Area == -1 || fce.inputFileColumnPlacement.Intensity == -1 || fce.inputFileColumnPlacement.DBPeptide == -1)
                {
                    MessageBox.Show("The Area, Intensity, or DBPeptide columns are missing. This information will not included in the detailed results in the lower section of the output file.", "Missing Columns", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return true;
        }
        #endregion
    }
}
