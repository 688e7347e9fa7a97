/*
 * Log output targets. An appender has a name, takes one LoggingEvent at a time and can be closed,
 * and IBulkAppender also takes arrays of events.
 */
using ZALRILIX.Common.LogManager.Core;

namespace ZALRILIX.Common.LogManager.Appender
{
    public interface IAppender
    {
        void Close();
        void DoAppend(LoggingEvent loggingEvent);
        string Name { get; set; }
    } // interface IAppender

    public interface IBulkAppender : IAppender
    {
        void DoAppend(LoggingEvent[] loggingEvents);
    } // interface IBulkAppender
} // namespace ZALRILIX.Common.LogManager.Appender
