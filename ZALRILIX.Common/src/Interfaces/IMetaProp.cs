/*
 * One metadata property with a Guid ID, a name and a MetaType, whose raw bytes in NativValue sit
 * beside string, int, Image and Icon accessors and an int of flags.
 */
using System;
using System.Drawing;

using ZALRILIX.Common.Enums;

namespace ZALRILIX.Common.Interfaces
    {
    public interface IMetaProp
        {
        Guid     PropID     { get; }
        string   Name       { get; }
        MetaType PropType   { get; }

        byte[]   NativValue { get; }

        string Value        { get; }
        int Flags           { get; }
        int    IntValue     { get; }
        Image  ImageValue   { get; }
        Icon   IconValue    { get; }
        } // IMetaProp
    } // namespace ZALRILIX.Common.Interfaces
