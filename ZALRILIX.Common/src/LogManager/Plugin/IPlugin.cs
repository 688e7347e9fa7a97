/*
 * Named plugin that attaches to an ILoggerRepository and can be shut down; IPluginFactory creates
 * them.
 */
using ZALRILIX.Common.LogManager.Repository;

namespace ZALRILIX.Common.LogManager.Plugin
{
    public interface IPlugin
    {
        string Name { get; }
        void Attach(ILoggerRepository repository);
        void Shutdown();
    } // interface IPlugin

    public interface IPluginFactory
    {
        IPlugin CreatePlugin();
    } // interface IPluginFactory
} // namespace ZALRILIX.Common.LogManager.Plugin
