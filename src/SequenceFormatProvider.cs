/*
 * Supplies no format object: GetFormat returns null for every requested type.
 */
using System;


namespace PeptideVariabilityProgram
{
    internal class SequenceFormatProvider : IFormatProvider
    {
        public object GetFormat(Type formatType)
        {
            return null;
        }
    }
}
