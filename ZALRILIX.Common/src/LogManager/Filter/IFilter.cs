/*
 * Filters link through Next, each Decide returning Deny (-1), Neutral (0) or Accept (1) for an
 * event.
 */
using ZALRILIX.Common.LogManager.Core;

namespace ZALRILIX.Common.LogManager.Filter
{
    public enum FilterDecision
    {
        Deny = -1,
        Neutral = 0,
        Accept = 1,
    } // enum FilterDecision

    public interface IFilter : IOptionHandler
    {
        FilterDecision Decide(LoggingEvent loggingEvent);
        IFilter Next { get; set; }
    } // interface IFilter
} // namespace ZALRILIX.Common.LogManager.Filter
