/*
 * Layouts render a LoggingEvent. ILayout writes text to a TextWriter and reports content type,
 * header, footer and whether it ignores exceptions, while IRawLayout returns an object and names
 * RawLayoutConverter as its TypeConverter.
 */
using System.IO;

using ZALRILIX.Common.LogManager.Core;
using ZALRILIX.Common.LogManager.Util.TypeConverters;

namespace ZALRILIX.Common.LogManager.Layout
{
    public interface ILayout
    {
        void Format(TextWriter writer, LoggingEvent loggingEvent);
        string ContentType { get; }
        string Header { get; }
        string Footer { get; }
        bool IgnoresException { get; }
    } // interface ILayout

    [TypeConverter(typeof(RawLayoutConverter))]
    public interface IRawLayout
    {
        object Format(LoggingEvent loggingEvent);
    } // interface IRawLayout
} // namespace ZALRILIX.Common.LogManager.Layout
