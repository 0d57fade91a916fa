/*
 * Groups a result name, a starting column and per-field column indexes, with -1 and empty text
 * marking unset values.
 */
namespace PeptideVariabilityProgram.ProjectSpecificObjects
{
   public class FileColumnPlacementContainer
    {


        public string ResultName = "";
        /// <summary>
        /// Static, so one value is shared by every container, not kept per instance.
        /// </summary>
        public static int accNumber = -1;
        public int ColumnStartNumber = -1;
        public FileColumnPlacement inputFileColumnPlacement = new FileColumnPlacement();
    }
}
