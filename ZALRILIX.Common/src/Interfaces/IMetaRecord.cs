/*
 * Enumerable metadata record with a string key and a Guid ID. Its properties can be listed by
 * name, listed whole or filtered by MetaType, or fetched one at a time by name through the
 * indexer.
 */
using System;
using System.Collections.Generic;

using ZALRILIX.Common.Enums;

namespace ZALRILIX.Common.Interfaces
    {
    public interface IMetaRecord : System.Collections.IEnumerable
        {
        string Key                                  { get; }
        Guid ID                                     { get; }
        IEnumerable<string> PropertyNames           { get; }
        IEnumerable<IMetaProp> getPropList();
        IEnumerable<IMetaProp> getPropList(MetaType type);

        IMetaProp this[string propName]             { get; }
        } // IMetaRecord
    } // namespace ZALRILIX.Common.Interfaces
