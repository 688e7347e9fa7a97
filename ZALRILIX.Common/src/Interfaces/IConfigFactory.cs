/*
 * Hands out IConfigManager instances, either by default or rooted at a given config path.
 */
namespace ZALRILIX.Common.Interfaces
{
    public interface IConfigFactory
    {
        IConfigManager getInstance();
        IConfigManager getInstance(string rootConfigPath);
    } // interface IConfigFactory
} // namespace ZALRILIX.Common.Interfaces
