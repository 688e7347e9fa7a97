/*
 * Paired conversion contracts, each with a Type check and a conversion method; ConvertFrom takes
 * only the source, while ConvertTo also takes the target Type.
 */
using System;

namespace ZALRILIX.Common.LogManager.Util.TypeConverters
{
    public interface IConvertFrom
    {
        bool CanConvertFrom(Type sourceType);
        object ConvertFrom(object source);
    } // interface IConvertFrom

    public interface IConvertTo
    {
        bool CanConvertTo(Type targetType);
        object ConvertTo(object source, Type targetType);
    } // interface IConvertTo
} // namespace ZALRILIX.Common.LogManager.Util.TypeConverters
