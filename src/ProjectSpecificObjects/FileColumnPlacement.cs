/*
 * Holds column indexes for intensity, area, score and peptide fields, each -1 until set.
 */
namespace PeptideVariabilityProgram.ProjectSpecificObjects
{
   public class FileColumnPlacement
    {
       public int Intensity = -1;
       public int Area = -1;
       public int Score = -1;
       public int DBPeptide = -1;
    }
}
