/*
 * Drives CaldaZa's forms as a user would: a message box, the event picture viewer, translated
 * screens and filtered text boxes. For modal windows, Host.WhileShown polls the open forms on a
 * timer and, once the wanted form is visible, runs the test's clicks and keys inside the modal
 * loop. Clicks and keys go in by calling the protected OnClick, OnKeyDown and OnKeyPress handlers
 * through reflection, and private controls are reached by their field names. Language and
 * parameter settings are static, so the translation test puts English back when it ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CaldaZa;
using Xunit;

namespace Tests.CaldaZa
{
    /// <summary>CaldaZa's forms in real windows on the display, driven as a user would.</summary>
    public class FormTests
    {
        /// <summary>
        /// Every button field the message box has, in display order; show reports the visible ones
        /// joined by commas.
        /// </summary>
        private static readonly string[] BUTTONS = { "btnOk", "btnYes", "btnNo", "btnCurrent", "btnAll", "btnCancel" };

        /// <summary>Shows the message box, presses pisButton (its caption, or the key) and gives the result and the visible buttons.</summary>
        private static DialogResult show(frmMessageBoxButtons pieButtons, string pisButton, Keys pieKey, out string posVisible)
        {
            string sVisible = null;
            // The timer callback runs while frmMessageBox.Show is blocked in its modal loop, so
            // the press ends that loop and Show returns the result.
            DialogResult eResult = Host.WhileShown<frmMessageBox>(() => frmMessageBox.Show(null, "Open the barrier?", pieButtons), f =>
            {
                // Buttons are looked up by name among the form's direct controls.
                sVisible = string.Join(",", BUTTONS.Where(n => f.Controls[n].Visible));
                // A uc2Button is pressed by clicking its Caption control, the part Host.Click
                // raises OnClick on.
                if (pisButton != null)
                    Host.Click(((uc2Button)f.Controls[pisButton]).Caption);
                else
                    Host.Key(f, pieKey);
            });
            // An out parameter cannot be captured by a lambda, hence the local copied out here.
            posVisible = sVisible;
            return eResult;
        }

        [Fact]
        public void MessageBoxShowsEachButtonSetAndReturnsThePressedButton()
        {
            Host.Run(() =>
            {
                string sVisible;
                Assert.Equal(DialogResult.Yes, show(frmMessageBoxButtons.YesNo, "btnYes", Keys.None, out sVisible));
                Assert.Equal("btnYes,btnNo", sVisible);
                Assert.Equal(DialogResult.No, show(frmMessageBoxButtons.YesNo, "btnNo", Keys.None, out sVisible));
                Assert.Equal(DialogResult.OK, show(frmMessageBoxButtons.Ok, "btnOk", Keys.None, out sVisible));
                Assert.Equal("btnOk", sVisible);
                // In the Current/All/Cancel set, btnCurrent answers Yes.
                Assert.Equal(DialogResult.Yes, show(frmMessageBoxButtons.CurrentAllCancel, "btnCurrent", Keys.None, out sVisible));
                Assert.Equal("btnCurrent,btnAll,btnCancel", sVisible);
                Assert.Equal(DialogResult.Cancel, show(frmMessageBoxButtons.CurrentAllCancel, "btnCancel", Keys.None, out sVisible));

                // Enter and Escape stand for the set's accept and cancel buttons.
                Assert.Equal(DialogResult.Yes, show(frmMessageBoxButtons.YesNo, null, Keys.Return, out sVisible));
                Assert.Equal(DialogResult.No, show(frmMessageBoxButtons.YesNo, null, Keys.Escape, out sVisible));
                // With only OK shown, Escape also gives OK.
                Assert.Equal(DialogResult.OK, show(frmMessageBoxButtons.Ok, null, Keys.Escape, out sVisible));
                Assert.Equal(DialogResult.Yes, show(frmMessageBoxButtons.CurrentAllCancel, null, Keys.Return, out sVisible));
                Assert.Equal(DialogResult.Cancel, show(frmMessageBoxButtons.CurrentAllCancel, null, Keys.Escape, out sVisible));
            });
        }

        /// <summary>
        /// Writes a blank JPEG of the given size into the working folder; each test picture gets a
        /// distinct width, so a width read back tells which picture is shown.
        /// </summary>
        private static string picture(string pisName, int piiWidth, int piiHeight)
        {
            string sPath = Path.Combine(Host.WorkDir, pisName);
            using (Bitmap oBitmap = new Bitmap(piiWidth, piiHeight))
                oBitmap.Save(sPath, ImageFormat.Jpeg);
            return sPath;
        }

        [Fact]
        public void EventPictureShowsStoredEventsStepsThroughThemAndHandsBackTheEdits()
        {
            Host.Run(() =>
            {
                // Event 1's picture is 64 wide.
                string sPic1 = picture("ev1_" + Guid.NewGuid().ToString("N") + ".jpg", 64, 48);
                // Overview camera 2's picture for event 1 is saved under the name
                // GetOverviewCamFileName derives from sPic1, 32 wide; only its file name is kept,
                // so it lands in the working folder.
                picture(Path.GetFileName(CSaveCamImageDesc.GetOverviewCamFileName(2, sPic1)), 32, 24);
                string sPic2 = picture("ev2_" + Guid.NewGuid().ToString("N") + ".jpg", 40, 30);
                Host.Sql("insert into tblSpot (spt_ID, spt_Status, spt_Name, spt_Camera_address, spt_Direction, spt_Role) values (1, 1, 'Gate', '127.0.0.1', 1, 'ANPR')");
                Host.Sql("insert into tblSpot (spt_ID, spt_Status, spt_Name, spt_Camera_address, spt_Direction, spt_Role) values (2, 1, 'Overview', '127.0.0.2', 2, 'Overview')");
                // Event 1 links to the 64-wide picture and event 2 to the 40-wide one; only event
                // 1 gets an overview row below.
                Host.Sql("insert into tblEvent (evn_ID, evn_TypeCode, spt_ID, evn_FrontPlate, evn_FileName) values (1, '3', 1, 'ABC123', @p0)", sPic1);
                Host.Sql("insert into tblEvent (evn_ID, evn_TypeCode, spt_ID, evn_FrontPlate, evn_FileName) values (2, '4', 1, 'XYZ789', @p0)", sPic2);
                Host.Sql("insert into tblEventOverviewPicture (evn_ID, spt_ID) values (1, 2)");

                using (frm2EventPicture oForm = new frm2EventPicture(1))
                {
                    oForm.EventNote = "first note";
                    // The form only raises PreviousClick and NextClick; these handlers set
                    // EventID, and that loads the chosen event.
                    oForm.PreviousClick += (s, e) => ((frm2EventPicture)s).EventID = 1;
                    oForm.NextClick += (s, e) => ((frm2EventPicture)s).EventID = 2;
                    PictureBox pbPicture = Host.Field<PictureBox>(oForm, "pictureBox1");
                    Panel pnlThumbnails = Host.Field<Panel>(oForm, "pnlCameras");
                    List<string> lstSeen = new List<string>();
                    // Each snapshot is the plate, the main picture's width or "none", and the
                    // thumbnail widths joined by '+'.
                    Action dlgSee = () => lstSeen.Add(string.Format("{0} {1} {2}", oForm.NumberPlate, pbPicture.Image == null ? "none" : pbPicture.Image.Width.ToString(),
                        string.Join("+", pnlThumbnails.Controls.Cast<PictureBox>().Select(p => p.Image.Width))));

                    DialogResult eResult = Host.WhileShown<frm2EventPicture>(() => oForm.ShowDialog(), f =>
                    {
                        dlgSee();
                        Host.Click(Host.Field<uc2Button>(f, "btnNext").Caption);
                        dlgSee();
                        // Alt+Left on the form goes to the previous event.
                        Host.Key(f, Keys.Alt | Keys.Left);
                        dlgSee();
                        // A thumbnail clicked shows its picture.
                        Host.Click(pnlThumbnails.Controls[1]);
                        dlgSee();
                        Host.Field<ucLetugoTextBox>(f, "txtNumberPlate").Text = "ABC124";
                        Host.Field<ucLetugoTextBox>(f, "tbNote").Text = "plate corrected";
                        Host.Click(Host.Field<uc2Button>(f, "btnOK").Caption);
                    });

                    // Traced: event 1 shows 64 with thumbnails 64+32; Next gives event 2 with 40;
                    // Alt+Left returns to event 1; the overview thumbnail puts the 32-wide picture
                    // in the main box.
                    Assert.Equal(new[] { "ABC123 64 64+32", "XYZ789 40 40", "ABC123 64 64+32", "ABC123 32 64+32" }, lstSeen);
                    Assert.Equal(DialogResult.OK, eResult);
                    // After OK, the form's properties hand back the text typed into the plate and
                    // note boxes.
                    Assert.Equal("ABC124", oForm.NumberPlate);
                    Assert.Equal("plate corrected", oForm.EventNote);
                    // An event without a picture file shows no picture.
                    Host.Sql("insert into tblEvent (evn_ID, evn_TypeCode, spt_ID, evn_FrontPlate) values (3, '4', 1, 'NOPIC1')");
                    // Setting EventID reloads the form even after it has closed.
                    oForm.EventID = 3;
                    Assert.Null(pbPicture.Image);
                }
            });
        }

        /// <summary>A screen as AppStart's derive from frm2Base: registers English defaults, has nested and tagged controls.</summary>
        private class frmTranslated : frm2Base
        {
            /// <summary>
            /// Has a DEU row, so its designer text is replaced.
            /// </summary>
            public Label labTitle = new Label { Name = "labTitle", Text = "designer title" };
            /// <summary>
            /// Has a DEU row as well, but the test expects "fixed" to stay: a Tag of "*" keeps the
            /// designer text.
            /// </summary>
            public Label labFixed = new Label { Name = "labFixed", Text = "fixed", Tag = "*" };
            /// <summary>
            /// The caption label inside the button is keyed as "btnSave.labCaption".
            /// </summary>
            public uc2Button btnSave = new uc2Button { Name = "btnSave" };
            public Panel pnlBottom = new Panel { Name = "pnlBottom" };
            /// <summary>
            /// Nested in pnlBottom, so its key runs through the panel:
            /// "frmTranslated.pnlBottom.labHint".
            /// </summary>
            public Label labHint = new Label { Name = "labHint", Text = "designer hint" };
            /// <summary>
            /// Records labTitle's text when Load fires, to show translation has already happened by
            /// then.
            /// </summary>
            public string sTextOnLoad;

            public frmTranslated()
            {
                Name = "frmTranslated";
                Text = "designer caption";
                pnlBottom.Controls.Add(labHint);
                Controls.AddRange(new Control[] { labTitle, labFixed, btnSave, pnlBottom });
                Load += (s, e) => sTextOnLoad = labTitle.Text;
            }

            /// <summary>
            /// Registers English defaults per key. labHint has no DEU row, so its English default
            /// is shown; labTitle's DEU row wins over its default.
            /// </summary>
            protected override void AddLangItems()
            {
                Language.GetControlText("frmTranslated.pnlBottom.labHint", "ENGLISH HINT");
                Language.GetControlText("frmTranslated.labTitle", "ENGLISH TITLE");
            }
        }

        [Fact]
        public void FormsShowTheChosenLanguagesTextsAndTheEnglishDefaults()
        {
            Host.Run(() =>
            {
                // The empty component name is the row for the form's own caption.
                Host.Sql("insert into tblLanguage (lng_Code, lng_Name) values ('DEU', 'Deutsch')");
                foreach (string[] row in new[] {
                    new[] { "", "Parkplatz" }, new[] { "labTitle", "Titel" }, new[] { "labFixed", "fest" },
                    new[] { "btnSave.labCaption", "SPEICHERN" } })
                    Host.Sql("insert into tblLangValue (lvl_Form, lvl_Component, lng_Code, lvl_Value) values ('frmTranslated', @p0, 'DEU', @p1)", row[0], row[1]);
                // The language is chosen by its name; SetLangCode and ClearDictionary follow, the
                // same calls used at the end to go back to English.
                cParameterWrapper.Language = "Deutsch";
                Language.SetLangCode();
                Language.ClearDictionary();

                using (frmTranslated oForm = new frmTranslated())
                {
                    // Before the form is shown, the designer texts are still in place.
                    Assert.Equal("designer title", oForm.labTitle.Text);
                    oForm.Show();
                    Assert.Equal("Titel", oForm.sTextOnLoad);
                    Assert.Equal("Parkplatz", oForm.Text);
                    Assert.Equal("Titel", oForm.labTitle.Text);
                    Assert.Equal("SPEICHERN", oForm.btnSave.Caption.Text);
                    Assert.Equal("ENGLISH HINT", oForm.labHint.Text);
                    Assert.Equal("fixed", oForm.labFixed.Text);
                }
                // The language setting is static, so English is restored for later tests.
                cParameterWrapper.Language = "English";
                Language.SetLangCode();
                Language.ClearDictionary();
            });
        }

        [Fact]
        public void TextBoxesTakeTheirCharacterSetsFromTheResources()
        {
            Host.Run(() =>
            {
                // An event id of -1 builds the form with no event, just for its text boxes.
                using (frm2EventPicture oForm = new frm2EventPicture(-1))
                {
                    ucLetugoTextBox tbNote = Host.Field<ucLetugoTextBox>(oForm, "tbNote");
                    // The note allows specials but not the apostrophe; a letter passes.
                    Assert.True(keyPress(tbNote, '\''));
                    Assert.False(keyPress(tbNote, '#'));
                    Assert.False(keyPress(tbNote, 'a'));
                    // The plate allows no specials, and an allowed character outranks a denied one.
                    ucLetugoTextBox txtPlate = Host.Field<ucLetugoTextBox>(oForm, "txtNumberPlate");
                    Assert.True(keyPress(txtPlate, '#'));
                    // Adding the apostrophe to _AllowedCharacters lets it through even though it
                    // is also denied.
                    txtPlate._AllowedCharacters.Add('\'');
                    Assert.False(keyPress(txtPlate, '\''));
                    // With fifteen characters in the box, the same allowed apostrophe is refused.
                    txtPlate.Text = "ABCDEFGHIJKLMNO";
                    Assert.True(keyPress(txtPlate, '\''));
                }
            });
        }

        /// <summary>
        /// Calls the protected OnKeyPress through reflection, as a typed key would, and returns
        /// whether the box marked the key handled.
        /// </summary>
        private static bool keyPress(TextBox pioBox, char picChar)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(picChar);
            typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pioBox, new object[] { e });
            return e.Handled;
        }
    }
}
