/*
 * Queries hardware availability, per-ID feature availability, and a DecodeKey string.
 */
namespace ZALRILIX.Common.Interfaces
    {
    public interface IHaspWrapper
        {
        bool IsHwAvailable { get; }
        bool IsFeatureAvailable(int iID);
        string DecodeKey { get; }
        } // IHaspWrapper
    } // namespace ZALRILIX.Common.Interfaces
