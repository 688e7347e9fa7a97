using System.Windows.Forms;

namespace CaldaZa
{
    /// <summary>
    /// ucGalvotixTextBox under the name the designers create it by.
    /// </summary>
    public class ucLetugoTextBox : ucGalvotixTextBox
    {
    }

    /// <summary>
    /// ucGalvoTixDataGridView under the name the designers create it by.
    /// </summary>
    public class ucLetUgoDataGridView : ucGalvoTixDataGridView
    {
    }

    /// <summary>
    /// The configuration's box for the 26-character licence key; it may be drawn on a transparent
    /// background, which a plain TextBox refuses.
    /// </summary>
    public class ucLicKeyTextbox : TextBox
    {
        public ucLicKeyTextbox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }

    /// <summary>
    /// Performance log entries of a camera wrapper; the wrapper only stores it.
    /// </summary>
    public class cPerfLogEntryLogic
    {
    }
}
