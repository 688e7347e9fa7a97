/*
 * Enumerable group of meta records that lists record names and indexes each IMetaRecord by name.
 */
using System.Collections.Generic;

namespace ZALRILIX.Common.Interfaces
    {
    public interface IMetaData : System.Collections.IEnumerable
        {
        IList<string> RecordNames { get; }
        IMetaRecord this[string metaName] { get; }
        } // IMetaData
    } // namespace ZALRILIX.Common.Interfaces
