/*
 * Hands out loggers by default, by name or by type, lists current instances, and checks whether a
 * named logger exists.
 */
using System;
using System.Collections.Generic;

namespace ZALRILIX.Common.Interfaces
{
    public interface ILoggerFactory
    {
        bool isExists(string name);

        List<ILogger> getCurrentInstances();

        ILogger getInstance();
        ILogger getInstance(string name);
        ILogger getInstance(Type type);
    } // interfacte ILoggerFactory
} // namespace ZALRILIX.Common.Interfaces
