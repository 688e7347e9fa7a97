using ZALRILIX.Common.Interfaces;
using ZALRILIX.Common.LanguageManager;

namespace ZALRILIX.Common.Factory.Factoryes
{
    /// <summary>
    /// Loads the strings of one language and class from the library's language store.
    /// </summary>
    public static class LanguageFactory
    {
        public static ILanguageManager getInstance(string sLangID, string sClassID)
        {
            return new CLanguageManager(sLangID, sClassID);
        }
    } // class LanguageFactory
} // namespace ZALRILIX.Common.Factory.Factoryes
