namespace ZALRILIX.Common.LogManager.Repository.Hierarchy
{
    /// <summary>
    /// This is not ZALRILIX.Common.Interfaces.ILoggerFactory. This one builds Logger objects by
    /// name.
    /// </summary>
    public interface ILoggerFactory
    {
        Logger CreateLogger(string name);
    } // interface ILoggerFactory

    public delegate void LoggerCreationEventHandler(object sender, LoggerCreationEventArgs e);
} // namespace ZALRILIX.Common.LogManager.Repository.Hierarchy
