using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CaldaZa;
using Xunit;

namespace Tests.CaldaZa
{
    /// <summary>The program's own buttons where they are laid out: in the message box and on a screen.</summary>
    public class ButtonTests
    {
        [Fact]
        public void MessageBoxButtonsStayInsideTheBoxAfterAWiderMessage()
        {
            Host.Run(() =>
            {
                string sWide = "A rather long question text that makes the message box wider than four hundred?";
                foreach (object[] oShow in new[] { new object[] { sWide, frmMessageBoxButtons.YesNo }, new object[] { "Short", frmMessageBoxButtons.Ok },
                    new object[] { "Short", frmMessageBoxButtons.YesNo }, new object[] { sWide, frmMessageBoxButtons.Ok }, new object[] { "Short", frmMessageBoxButtons.CurrentAllCancel } })
                    Host.WhileShown<frmMessageBox>(() => frmMessageBox.Show(null, (string)oShow[0], (frmMessageBoxButtons)oShow[1]), f =>
                    {
                        Control[] aButtons = f.Controls.OfType<uc2Button>().Where(b => b.Visible).ToArray();
                        Assert.NotEmpty(aButtons);
                        foreach (Control oButton in aButtons)
                            Assert.True(f.ClientRectangle.Contains(oButton.Bounds), oShow[1] + ": " + oButton.Name + " at " + oButton.Bounds + " in " + f.ClientSize);
                        f.DialogResult = DialogResult.OK;
                    });
            });
        }

        [Fact]
        public void ButtonResizedWhileDisabledShowsItsWholeCaptionWhenEnabled()
        {
            Host.Run(() =>
            {
                // As a screen's designer sets it up: disabled with its picture, then given its size.
                uc2Button btnNew = new uc2Button { DisabledImage = new Bitmap(1, 1) };
                btnNew.Enabled = false;
                btnNew.Size = new Size(278, 108);
                using (Form oForm = new Form())
                {
                    oForm.Controls.Add(btnNew);
                    oForm.Show();
                    btnNew.Enabled = true;
                    Assert.True(btnNew.Caption.Visible);
                    Assert.Equal(new Rectangle(10, 10, 258, 88), btnNew.Caption.Bounds);
                }
            });
        }
    }
}
