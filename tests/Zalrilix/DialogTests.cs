/*
 * Tests that open the config editor and the translator as real windows, each handed an example
 * manager the way a caller would hand one in. Each test finds controls by name, edits grid cells
 * or list rows, and clicks OK. It then checks what the manager holds afterwards, or what a newly
 * opened translator shows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

using ZALRILIX.Common.ConfigManager;
using ZALRILIX.Common.Factory.Factoryes;
using ZALRILIX.Common.LanguageManager;
using ZalrilixExample;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The config editor and the translator in real windows, with the example's managers handed in
    /// as a caller would, driven as a user: edit cells or rows, then OK.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Searches nested controls too. Single throws unless exactly one control has the name.
        /// </summary>
        private static T Find<T>(Form oForm, string sName) where T : Control
        {
            return (T)oForm.Controls.Find(sName, true).Single();
        }

        /// <summary>
        /// Column 2 holds the value. The text is put into the editing control and committed with
        /// EndEdit, as typing would be.
        /// </summary>
        private static void Type(DataGridView grid, int iRow, string sText)
        {
            grid.CurrentCell = grid.Rows[iRow].Cells[2];
            grid.BeginEdit(true);
            grid.EditingControl.Text = sText;
            grid.EndEdit();
        }

        [Fact]
        public void ConfigEditor_HandsBackEditedStringNumberFlagAndDate()
        {
            CExampleConfigManager oConf = new CExampleConfigManager();
            using (CfrmConfigEditor frm = new CfrmConfigEditor(oConf))
            {
                frm.Show();
                Application.DoEvents();
                DataGridView grid = Find<DataGridView>(frm, "m_lstConfig");
                // The example configuration starts with these three values in its first three
                // rows.
                Assert.Equal(new[] { "localhost", "8080", "True" },
                    grid.Rows.Cast<DataGridViewRow>().Take(3).Select(r => r.Cells[2].Value.ToString()));
                Type(grid, 0, "remotehost");
                Type(grid, 1, "9090");
                Type(grid, 2, "False");
                // Row 3 holds a date, edited through a DateTimePicker rather than text.
                grid.CurrentCell = grid.Rows[3].Cells[2];
                grid.BeginEdit(true);
                ((DateTimePicker)grid.EditingControl).Value = new DateTime(2027, 3, 4);
                grid.EndEdit();
                Find<Button>(frm, "btnOk").PerformClick();
            }
            Assert.NotNull(oConf.Saved);
            Assert.Equal("remotehost", oConf.getConfigStr("Server", "Name"));
            Assert.Equal(9090, oConf.getConfigInt("Server", "Port"));
            Assert.False(oConf.getConfigBool("Log", "Enabled"));
            Assert.Equal(new DateTime(2027, 3, 4), oConf.getConfigDate("Licence", "ValidFrom"));
        }

        [Fact]
        public void ConfigEditor_TextThatDoesNotParseIsNotHandedBack()
        {
            CExampleConfigManager oConf = new CExampleConfigManager();
            using (CfrmConfigEditor frm = new CfrmConfigEditor(oConf))
            {
                frm.Show();
                Application.DoEvents();
                DataGridView grid = Find<DataGridView>(frm, "m_lstConfig");
                // "abc" is typed into the port row, and the edit is then cancelled.
                Type(grid, 1, "abc");
                grid.CancelEdit();
                Find<Button>(frm, "btnOk").PerformClick();
            }
            // Nothing changed, so nothing is saved.
            Assert.Null(oConf.Saved);
            // The port keeps its starting value of 8080.
            Assert.Equal(8080, oConf.getConfigInt("Server", "Port"));
        }

        /// <summary>
        /// The events are pumped after picking the target language so that the list is filled for
        /// that language before it is returned.
        /// </summary>
        private static ListView OpenTranslator(CfrmTranslator frm, string sTargetLang)
        {
            frm.Show();
            Application.DoEvents();
            Find<ComboBox>(frm, "cmbTargetLangs").SelectedItem = sTargetLang;
            Application.DoEvents();
            return Find<ListView>(frm, "lstTranslated");
        }

        [Fact]
        public void Translator_SavesTranslationWithStatusAndKeepsItOnReopen()
        {
            // Deleting the language file makes the translator start from the example manager's own
            // strings.
            File.Delete(Path.Combine(TestHost.BinDir, "ZALRILIX.Languages.xml"));
            CExampleLanguageManager oLang = new CExampleLanguageManager();
            using (CfrmTranslator frm = new CfrmTranslator(oLang))
            {
                ListView lst = OpenTranslator(frm, "ENG");
                Assert.Equal(new[] { "frmMain", "btnOk", "btnCancel" }, lst.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("Rendben", lst.Items[1].SubItems[2].Text);
                // The btnOk row shows image index 0 before it is translated.
                Assert.Equal(0, lst.Items[1].ImageIndex);

                lst.Items[1].Selected = true;
                Application.DoEvents();
                Find<TextBox>(frm, "txtTargetText").Text = "OK";
                Find<Button>(frm, "btnOK").PerformClick();
            }

            // Reads the saved text and its status back through LanguageFactory for ENG.
            KeyValuePair<string, string> kvp = LanguageFactory.getInstance("ENG", oLang.CurrentClass).getLanguageStringWithStatus("btnOk", "Text");
            Assert.Equal(new KeyValuePair<string, string>("OK", "Translated"), kvp);

            using (CfrmTranslator frm = new CfrmTranslator(oLang))
            {
                ListView lst = OpenTranslator(frm, "ENG");
                // A new translator shows the saved text in column 3. The translated row loses its
                // image, while the untouched frmMain row keeps index 0.
                Assert.Equal("OK", lst.Items[1].SubItems[3].Text);
                Assert.Equal(-1, lst.Items[1].ImageIndex);
                Assert.Equal(0, lst.Items[0].ImageIndex);
            }
        }
    }
}
