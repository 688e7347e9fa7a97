/*
 * Core logging contracts: named loggers that log, check a Level and expose their repository;
 * wrappers around loggers; the event data record; error reporting tagged with an ErrorCode; and
 * small hooks for option activation, object fixing and event triggering.
 */
using System;

using ZALRILIX.Common.LogManager.Appender;
using ZALRILIX.Common.LogManager.Repository;
using ZALRILIX.Common.LogManager.Util;

namespace ZALRILIX.Common.LogManager.Core
{
    /// <summary>
    /// Passed to IErrorHandler.Error to classify a failure; GenericFailure is 0, so it is also the
    /// value of default(ErrorCode).
    /// </summary>
    public enum ErrorCode
    {
        GenericFailure = 0,
        WriteFailure = 1,
        FlushFailure = 2,
        CloseFailure = 3,
        FileOpenFailure = 4,
        MissingLayout = 5,
        AddressParseFailure = 6,
    } // enum ErrorCode

    /// <summary>
    /// Held by anything that owns a set of appenders; both RemoveAppender overloads return an
    /// IAppender, one found by reference and one by name.
    /// </summary>
    public interface IAppenderAttachable
    {
        void AddAppender(IAppender appender);
        AppenderCollection Appenders { get; }
        IAppender GetAppender(string name);
        void RemoveAllAppenders();
        IAppender RemoveAppender(IAppender appender);
        IAppender RemoveAppender(string name);
    } // interface IAppenderAttachable

    public interface IErrorHandler
    {
        void Error(string message, Exception e, ErrorCode errorCode);
        void Error(string message, Exception e);
        void Error(string message);
    } // interface IErrorHandler

    public interface IFixingRequired
    {
        object GetFixedObject();
    } // interface IFixingRequired

    public interface ILogger
    {
        string Name { get; }
        /// <summary>
        /// Builds an entry from its parts, passing the caller's declaring type alongside level,
        /// message and exception; the next overload takes a ready LoggingEvent instead.
        /// </summary>
        void Log(Type callerStackBoundaryDeclaringType, Level level, object message, Exception exception);
        void Log(LoggingEvent logEvent);
        bool IsEnabledFor(Level level);
        ILoggerRepository Repository { get; }
    } // interface ILogger

    public interface ILoggerWrapper
    {
        ILogger Logger { get; }
    } // interface ILoggerWrapper

    public interface IOptionHandler
    {
        void ActivateOptions();
    } // interface IOptionHandler

    public interface ITriggeringEventEvaluator
    {
        bool IsTriggeringEvent(LoggingEvent loggingEvent);
    } // interface ITriggeringEventEvaluator

    public delegate void LoggerRepositoryCreationEventHandler(object sender, LoggerRepositoryCreationEventArgs e);

    /// <summary>
    /// Plain struct with public fields, so assignment copies it by value, and an uninitialised
    /// instance has null string fields and DateTime.MinValue as its TimeStamp.
    /// </summary>
    public struct LoggingEventData
    {
        public string LoggerName;
        public Level Level;
        public string Message;
        public string ThreadName;
        public DateTime TimeStamp;
        public LocationInfo LocationInfo;
        public string UserName;
        public string Identity;
        public string ExceptionString;
        public string Domain;
        public PropertiesDictionary Properties;
    } // struct LoggingEventData

    /// <summary>
    /// Takes an ILogger and returns an ILoggerWrapper for it.
    /// </summary>
    public delegate ILoggerWrapper WrapperCreationHandler(ILogger logger);
} // namespace ZALRILIX.Common.LogManager.Core
