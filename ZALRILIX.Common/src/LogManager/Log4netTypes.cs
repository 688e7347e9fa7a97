// The LogManager interfaces are log4net's under this library's namespace; the classes they name
// are the log4net package's.
global using LoggingEvent = log4net.Core.LoggingEvent;
global using Level = log4net.Core.Level;
global using LocationInfo = log4net.Core.LocationInfo;
global using LoggerRepositoryCreationEventArgs = log4net.Core.LoggerRepositoryCreationEventArgs;
global using AppenderCollection = log4net.Appender.AppenderCollection;
global using ILoggerRepository = log4net.Repository.ILoggerRepository;
global using Logger = log4net.Repository.Hierarchy.Logger;
global using LoggerCreationEventArgs = log4net.Repository.Hierarchy.LoggerCreationEventArgs;
global using RendererMap = log4net.ObjectRenderer.RendererMap;
global using PropertiesDictionary = log4net.Util.PropertiesDictionary;
global using RawLayoutConverter = log4net.Layout.RawLayoutConverter;
global using TypeConverterAttribute = log4net.Util.TypeConverters.TypeConverterAttribute;
