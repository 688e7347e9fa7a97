using System;
using System.Windows.Forms;

namespace CaldaZa
{
    /// <summary>
    /// Base of the program's forms. Before the subclass's own Load handlers run, it loads the
    /// form's texts from tblLangValue, lets the subclass register its texts with their English
    /// defaults (AddLangItems), then gives the form the text of its Name and each control the
    /// text of its key Name.control[.child...]. Controls tagged "*" are left alone. Nothing here
    /// runs before the form loads, so a form may be created before the database is connected.
    /// </summary>
    public class frm2Base : Form
    {
        /// <summary>
        /// The forms draw their own frame (their background pictures), so they have no system
        /// border: frmMessageBox's smaller layout fills exactly its 142-pixel height. A form that
        /// wants a system frame sets its own FormBorderStyle.
        /// </summary>
        public frm2Base()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        protected virtual void AddLangItems()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            Language.LoadLangValues(Name);
            AddLangItems();
            string sText = Language.GetControlText(Name);
            if (sText.Length > 0)
                Text = sText;
            setControlTexts(Name, Controls);
            base.OnLoad(e);
        }

        private static void setControlTexts(string pisKey, Control.ControlCollection pioControls)
        {
            foreach (Control oControl in pioControls)
            {
                if ("*".Equals(oControl.Tag))
                    continue;
                string sKey = pisKey + "." + oControl.Name;
                string sText = Language.GetControlText(sKey);
                if (sText.Length > 0)
                    oControl.Text = sText;
                setControlTexts(sKey, oControl.Controls);
            }
        }
    }

    /// <summary>
    /// frm2Base under the name frmLanguageSelection gives it.
    /// </summary>
    public class frmBase : frm2Base
    {
    }
}
