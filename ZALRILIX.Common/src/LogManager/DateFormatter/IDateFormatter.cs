/*
 * Writes a DateTime to a TextWriter instead of returning a string.
 */
using System;
using System.IO;

namespace ZALRILIX.Common.LogManager.DateFormatter
{
    public interface IDateFormatter
    {
        void FormatDate(DateTime dateToFormat, TextWriter writer);
    } // interface IDateFormatter
} // namespace ZALRILIX.Common.LogManager.DateFormatter
