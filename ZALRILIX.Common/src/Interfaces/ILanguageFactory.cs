/*
 * Produces ILanguageManager objects for a language ID, either for messages or for a named class,
 * optionally with a parent control. It also returns a list of managers for a given control, and
 * Mode holds the LangManWorkMode.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using ZALRILIX.Common.Enums;

namespace ZALRILIX.Common.Interfaces
{
    public interface ILanguageFactory
    {
        ILanguageManager getMessageInstance(string sLangID);
        ILanguageManager getMessageInstance(string sLangID, Control oParent);

        ILanguageManager getInstance(string sLangID, string sClassID);
        ILanguageManager getInstance(string sLangID, string sClassID, Control oParent);

        List<ILanguageManager> getInstancesForControl(Control oParent);

        LangManWorkMode Mode { get; set; }
    } // interface ILanguageFactory
} // namespace ZALRILIX.Common.Interfaces
