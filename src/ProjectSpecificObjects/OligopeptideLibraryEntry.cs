namespace PeptideVariabilityProgram.ProjectSpecificObjects
{
    //This is the object that represents a single entry into the peptide library.

    public class OligopeptideLibraryEntry
    {
        /// <summary>
        /// Matched against fragment accession numbers; Sequence serves as parent sequence.
        /// </summary>
        public string AccentionNumber;
        public string SecondAccentionNumber;
        public string Generation;
        public string Sequence;
    }
}
