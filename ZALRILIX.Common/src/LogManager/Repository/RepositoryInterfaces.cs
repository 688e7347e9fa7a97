/*
 * Configuration and event hooks for a logger repository. One configurator sets it up from a single
 * IAppender and the other from an XmlElement, and three EventArgs handler types cover
 * configuration changed, configuration reset and shutdown.
 */
using System;
using System.Xml;

using ZALRILIX.Common.LogManager.Appender;

namespace ZALRILIX.Common.LogManager.Repository
{
    public interface IBasicRepositoryConfigurator
    {
        void Configure(IAppender appender);
    } // interface IBasicRepositoryConfigurator

    public interface IXmlRepositoryConfigurator
    {
        void Configure(XmlElement element);
    } // interface IXmlRepositoryConfigurator

    public delegate void LoggerRepositoryConfigurationChangedEventHandler(object sender, EventArgs e);
    public delegate void LoggerRepositoryConfigurationResetEventHandler(object sender, EventArgs e);
    public delegate void LoggerRepositoryShutdownEventHandler(object sender, EventArgs e);
} // namespace ZALRILIX.Common.LogManager.Repository
