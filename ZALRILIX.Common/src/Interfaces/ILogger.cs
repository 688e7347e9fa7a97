using System;

namespace ZALRILIX.Common.Interfaces
{
    /// <summary>
    /// The library's logger, as LoggerFactory hands it out.
    /// </summary>
    public interface ILogger
    {
        void Error(string message, Exception exception);
    } // interface ILogger
} // namespace ZALRILIX.Common.Interfaces
