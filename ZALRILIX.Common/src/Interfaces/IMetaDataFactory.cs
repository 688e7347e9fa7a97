/*
 * Lists metadata group names and returns the IMetaData for one named group.
 */
using System.Collections.Generic;

namespace ZALRILIX.Common.Interfaces
    {
    public interface IMetaDataFactory
        {
        IEnumerable<string> getGroups();
        IMetaData getInstance(string groupName);
        } // IMetaDataFactory
    } // namespace ZALRILIX.Common.Interfaces
