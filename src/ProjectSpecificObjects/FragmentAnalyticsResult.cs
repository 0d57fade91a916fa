/*
 * Pairs an accession number with a dictionary that maps each sequence string to its occurrence
 * record.
 */
using System.Collections.Generic;

namespace PeptideVariabilityProgram.ProjectSpecificObjects
{
   public class FragmentAnalyticsResult
    {
       private string _AccNum = "";
       public string AccentionNumber
       {
           get { return _AccNum; }
           set
           {
               _AccNum = value;
           }
       }

       /// <summary>
       /// Keys are unique: calling Add with a sequence already present throws, while assigning
       /// through the indexer replaces the earlier record.
       /// </summary>
       public Dictionary<string, FragmentAnalyticsOccurance> sequenceToTimeToNumberOfOccurancesDictionary = new Dictionary<string, FragmentAnalyticsOccurance>();
    }
}
