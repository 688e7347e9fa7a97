/*
 * Shows one stored event in a dialog that closes with DialogResult OK or Cancel: a main picture,
 * the front plate, an editable note, detail labels, and a vertical strip of camera thumbnails in
 * pnlCameras. The constructor and the EventID setter each read the event's row from tblEvent. They
 * pass its spt_ID and file name to CDBInterface.GetEventPictures to build the strip, and clicking
 * a thumbnail swaps it into the main picture. The caller fills the detail labels through the
 * string properties, reads NumberPlate and EventNote back after OK, and handles PreviousClick and
 * NextClick to move between events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Data;

namespace CaldaZa
{
    public partial class frm2EventPicture : frm2Base
    {

        /// <summary>
        /// Id of the event on display. The constructor sets it directly, while the EventID setter
        /// also reloads the picture, plate and thumbnails for the new id.
        /// </summary>
        private long evn_ID;

        private ucLetugoTextBox txtNumberPlate;

        private ucLetugoTextBox tbNote;

        /// <summary>
        /// Shown in place of the main picture when the event has no readable image file; the
        /// EventID setter brings it in front of pictureBox1 in that case.
        /// </summary>
        private Label labNoPicture;

        /// <summary>
        /// Main picture area, filled from the event's file or from whichever thumbnail was clicked
        /// last.
        /// </summary>
        private PictureBox pictureBox1;

        private Label lblNPHeader;

        private Label labNote;

        private uc2Button btnCancel;

        private uc2Button btnOK;

        private Label labDetails;

        private Label lblTimeHeader;

        private Label lblEventTypeHeader;

        private Label lblColorHeader;

        private Label lblTypeHeader;

        private Label lblOwnerHeader;

        private Label lblFromHeader;

        private Label lblToHeader;

        private Label lblTime;

        private Label lblEventType;

        private Label lblColor;

        private Label lblType;

        private Label lblOwner;

        private Label lblFrom;

        private Label lblTo;

        private uc2Button btnPrev;

        private uc2Button btnNext;

        /// <summary>
        /// Holds only PictureBox thumbnails. The EventID setter casts every child to PictureBox
        /// when it clears the strip, so nothing else should be added here.
        /// </summary>
        private Panel pnlCameras;

        private Label labUserHeader;

        private Label labUser;

        /// <summary>
        /// Free-text note the user can edit; the dialog only holds it, and the caller decides what
        /// to do with it after OK.
        /// </summary>
        public string EventNote
        {
            get
            {
                return this.tbNote.Text;
            }
            set
            {
                this.tbNote.Text = value;
            }
        }

        public string Username
        {
            get
            {
                return this.labUser.Text;
            }
            set
            {
                this.labUser.Text = value;
            }
        }

        /// <summary>
        /// The constructor and EventID setter fill this from evn_FrontPlate, so a value set before
        /// those loads is overwritten; the user's edits can be read back here.
        /// </summary>
        public string NumberPlate
        {
            get
            {
                return this.txtNumberPlate.Text;
            }
            set
            {
                this.txtNumberPlate.Text = value;
            }
        }

        public string Time
        {
            get
            {
                return this.lblTime.Text;
            }
            set
            {
                this.lblTime.Text = value;
            }
        }

        public string EventType
        {
            get
            {
                return this.lblEventType.Text;
            }
            set
            {
                this.lblEventType.Text = value;
            }
        }

        public string CarType
        {
            get
            {
                return this.lblType.Text;
            }
            set
            {
                // A null or empty value hides both the value label and its header, so the row
                // disappears instead of showing a bare caption. For example, "" hides lblType and
                // lblTypeHeader, and "Van" shows both. The other optional detail properties below
                // follow the same rule.
                this.lblType.Visible = this.lblTypeHeader.Visible = !string.IsNullOrEmpty(value);
                this.lblType.Text = value;
            }
        }

        public string CarColor
        {
            get
            {
                return this.lblColor.Text;
            }
            set
            {
                this.lblColor.Visible = this.lblColorHeader.Visible = !string.IsNullOrEmpty(value);
                this.lblColor.Text = value;
            }
        }

        public string Owner
        {
            get
            {
                return this.lblOwner.Text;
            }
            set
            {
                this.lblOwner.Visible = this.lblOwnerHeader.Visible = !string.IsNullOrEmpty(value);
                this.lblOwner.Text = value;
            }
        }

        public string PermissionFrom
        {
            get
            {
                return this.lblFrom.Text;
            }
            set
            {
                this.lblFrom.Visible = this.lblFromHeader.Visible = !string.IsNullOrEmpty(value);
                this.lblFrom.Text = value;
            }
        }

        public string PermissionTo
        {
            get
            {
                return this.lblTo.Text;
            }
            set
            {
                this.lblTo.Visible = this.lblToHeader.Visible = !string.IsNullOrEmpty(value);
                this.lblTo.Text = value;
            }
        }

        /// <summary>
        /// Setting this reloads the form for another event without closing it. It runs the same
        /// query as the constructor, then rebuilds the thumbnail strip, so a PreviousClick or
        /// NextClick handler can step through events by assigning a new id.
        /// </summary>
        public long EventID
        {
            get
            {
                return this.evn_ID;
            }
            set
            {
                this.evn_ID = value;
                DataTable dataTable;
                Exception exception;
                if (CDBInterface.ExecSQLCommandToDataTable("select evn_FileName, evn_frontPlate, spt_ID from tblEvent where evn_ID=" + value.ToString(), out dataTable, out exception))
                {
                    if (dataTable.Rows.Count > 0)
                    {
                        // The picture is loaded only when the column is not null and the file
                        // exists on disk. Otherwise the main box is emptied and the "no picture"
                        // label is raised above it, so a stale image from the previous event is
                        // not left showing.
                        if (!(dataTable.Rows[0]["evn_FileName"] == DBNull.Value) && File.Exists(dataTable.Rows[0]["evn_FileName"].ToString()))
                        {
                            this.pictureBox1.Image = Image.FromFile(dataTable.Rows[0]["evn_FileName"].ToString());
                            this.pictureBox1.BringToFront();
                        }
                        else
                        {
                            this.pictureBox1.Image = null;
                            this.labNoPicture.BringToFront();
                        }
                        // DataTable column lookup by name ignores case when the name is
                        // unambiguous, so this matches the evn_frontPlate column selected above.
                        if (!(dataTable.Rows[0]["evn_FrontPlate"] == DBNull.Value))
                        {
                            this.txtNumberPlate.Text = dataTable.Rows[0]["evn_FrontPlate"].ToString();
                        }
                        else
                        {
                            this.txtNumberPlate.Text = "";
                        }
                    }
                }
                // Everything below depends on the first row. If the query returned no rows, the
                // Rows[0] lookup throws here, the exception is logged, and the strip is left
                // without thumbnails.
                try
                {
                    // Walks the old thumbnails from last to first and disposes each one. Its image
                    // is disposed too unless it is the image pictureBox1 is showing, which can
                    // happen after a thumbnail click, so the main view never ends up holding a
                    // disposed image.
                    for (int i = this.pnlCameras.Controls.Count - 1; i >= 0; i--)
                    {
                        PictureBox oldBox = (PictureBox)this.pnlCameras.Controls[i];
                        if (oldBox.Image != null && oldBox.Image != this.pictureBox1.Image)
                            oldBox.Image.Dispose();
                        oldBox.Dispose();
                    }
                    this.pnlCameras.Controls.Clear();
                    // The event's own file name and spt_ID go to GetEventPictures, which returns
                    // the images for the strip as raw bytes in ayImage.
                    List<CSaveCamImageDescEx> eventPictures = CDBInterface.GetEventPictures(value, Convert.ToInt64(dataTable.Rows[0]["spt_ID"]), dataTable.Rows[0]["evn_FileName"].ToString());
                    int num = 0;
                    foreach (CSaveCamImageDescEx current in eventPictures)
                    {
                        PictureBox pictureBox = new PictureBox();
                        // Thumbnails are 80x47 and stacked 60 px apart, giving 13 px gaps. Three
                        // pictures land at y 0, 60 and 120. The first one gets a border because it
                        // starts out as the selected image.
                        pictureBox.Size = new Size(80, 47);
                        pictureBox.Location = new Point(0, num);
                        pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                        if (num == 0)
                            pictureBox.BorderStyle = BorderStyle.FixedSingle;
                        num += 60;
                        // The stream is not disposed here, because Image.FromStream needs its
                        // stream to stay open for as long as the image is in use.
                        MemoryStream memoryStream = new MemoryStream(current.ayImage);
                        pictureBox.Image = Image.FromStream(memoryStream);
                        this.pnlCameras.Controls.Add(pictureBox);
                        // Each thumbnail shares the same handler, which uses the sender to tell
                        // which one was clicked.
                        pictureBox.Click += new EventHandler(this.pb_Click);
                    }
                }
                catch (Exception exception1)
                {
                    // Any failure while clearing or rebuilding the strip ends up here. It is only
                    // logged, so the main picture and plate loaded above stay on screen.
                    cLog.AddToLog("Error occured while getting overview camera pictures. Exception: " + exception1.Message, eVC_LogLevel.ERROR);
                }
            }
        }

        /// <summary>
        /// Builds the form for the given event. It sets up captions and fonts, switches to a
        /// smaller layout when cCommons.FullHD is false, then loads the picture, plate and
        /// thumbnails the same way the EventID setter does, except that the strip starts empty and
        /// nothing needs disposing.
        /// </summary>
        public frm2EventPicture(long eventID)
        {
            this.evn_ID = eventID;
            string methodName = "frm2EventPicture.frm2EventPicture";
            cLog.DebugLog(methodName, new object[]
            {
                eventID
            });
            this.InitializeComponent();
            this.Text = cCommons.APP_DISPLAYNAME;
            this.btnOK.Caption.Text = "OK";
            this.btnCancel.Caption.Text = "CANCEL";
            this.btnPrev.Caption.Text = "<";
            this.btnNext.Caption.Text = ">";
            // Chained assignments give both controls the same value in one statement.
            this.btnPrev.Caption.TextAlign = (this.btnNext.Caption.TextAlign = ContentAlignment.MiddleCenter);
            this.btnOK.Caption.TextAlign = (this.btnCancel.Caption.TextAlign = ContentAlignment.MiddleRight);
            // One Font instance is shared by both button captions.
            this.btnOK.Caption.Font = (this.btnCancel.Caption.Font = new Font("Century Gothic", 15f));
            this.btnPrev.Caption.Font = new Font("Century Gothic", 15f);
            this.btnNext.Caption.Font = new Font("Century Gothic", 15f);
            // Smaller layout with fixed positions and sizes for a lower-resolution screen, ending
            // with its own background image and a 686x518 client area. Here pnlCameras is as tall
            // as pictureBox1, 242 px, which fully shows thumbnails at y 0, 60, 120 and 180, since
            // 180 + 47 = 227.
            if (!cCommons.FullHD)
            {
                this.txtNumberPlate.Font = new Font("Century Gothic", 26f);
                this.txtNumberPlate.Location = new Point(452, 26);
                this.txtNumberPlate.Size = new Size(224, 43);
                this.tbNote.Font = new Font("Century Gothic", 10f);
                this.tbNote.Location = new Point(451, 103);
                this.tbNote.Size = new Size(225, 110);
                this.labNoPicture.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold);
                this.labNoPicture.Location = new Point(160, 136);
                this.labNoPicture.Size = new Size(130, 13);
                this.pictureBox1.Location = new Point(8, 21);
                this.pictureBox1.Size = new Size(350, 242);
                this.pnlCameras.Location = new Point(363, 21);
                this.pnlCameras.Width = 80;
                this.pnlCameras.Height = this.pictureBox1.Height;
                this.lblNPHeader.Font = new Font("Century Gothic", 10f);
                this.lblNPHeader.Location = new Point(449, 1);
                this.lblNPHeader.Size = new Size(106, 19);
                this.labNote.Font = new Font("Century Gothic", 10f);
                this.labNote.Location = new Point(449, 79);
                this.labNote.Size = new Size(48, 19);
                this.labUserHeader.Font = new Font("Century Gothic", 10f);
                this.labUserHeader.Location = new Point(449, 224);
                this.labUser.Font = new Font("Century Gothic", 10f);
                this.labUser.Location = new Point(449, 249);
                this.btnCancel.Location = new Point(355, 482);
                this.btnCancel.Size = new Size(97, 27);
                this.btnOK.Size = new Size(97, 27);
                this.btnOK.Location = new Point(240, 482);
                this.btnPrev.Caption.Font = new Font("Century Gothic", 10f);
                this.btnPrev.Location = new Point(10, 482);
                this.btnPrev.Size = new Size(40, 27);
                this.btnNext.Caption.Font = new Font("Century Gothic", 10f);
                this.btnNext.Location = new Point(638, 482);
                this.btnNext.Size = new Size(40, 27);
                this.labDetails.Font = new Font("Century Gothic", 12f);
                this.labDetails.Location = new Point(5, 1);
                this.labDetails.Size = new Size(117, 21);
                this.lblTimeHeader.Font = new Font("Century Gothic", 10f);
                this.lblTimeHeader.Location = new Point(15, 319);
                this.lblTimeHeader.Size = new Size(42, 19);
                this.lblEventTypeHeader.Font = new Font("Century Gothic", 10f);
                this.lblEventTypeHeader.Location = new Point(15, 357);
                this.lblEventTypeHeader.Size = new Size(85, 19);
                this.lblColorHeader.Font = new Font("Century Gothic", 10f);
                this.lblColorHeader.Location = new Point(15, 397);
                this.lblColorHeader.Size = new Size(63, 19);
                this.lblTypeHeader.Font = new Font("Century Gothic", 10f);
                this.lblTypeHeader.Location = new Point(344, 319);
                this.lblTypeHeader.Size = new Size(74, 19);
                this.lblOwnerHeader.Font = new Font("Century Gothic", 10f);
                this.lblOwnerHeader.Location = new Point(344, 357);
                this.lblOwnerHeader.Size = new Size(67, 19);
                this.lblFromHeader.Font = new Font("Century Gothic", 10f);
                this.lblFromHeader.Location = new Point(344, 397);
                this.lblFromHeader.Size = new Size(54, 19);
                this.lblToHeader.Font = new Font("Century Gothic", 10f);
                this.lblToHeader.Location = new Point(344, 436);
                this.lblToHeader.Size = new Size(30, 19);
                this.lblTime.Font = new Font("Century Gothic", 10f);
                this.lblTime.Location = new Point(178, 319);
                this.lblTime.Size = new Size(160, 35);
                this.lblEventType.Font = new Font("Century Gothic", 10f);
                this.lblEventType.Location = new Point(178, 357);
                this.lblEventType.Size = new Size(160, 35);
                this.lblColor.Font = new Font("Century Gothic", 10f);
                this.lblColor.Location = new Point(178, 397);
                this.lblColor.Size = new Size(160, 35);
                this.lblType.Font = new Font("Century Gothic", 10f);
                this.lblType.Location = new Point(483, 319);
                this.lblType.Size = new Size(190, 35);
                this.lblOwner.Font = new Font("Century Gothic", 10f);
                this.lblOwner.Location = new Point(483, 357);
                this.lblOwner.Size = new Size(190, 35);
                this.lblFrom.Font = new Font("Century Gothic", 10f);
                this.lblFrom.Location = new Point(483, 397);
                this.lblFrom.Size = new Size(190, 35);
                this.lblTo.Font = new Font("Century Gothic", 10f);
                this.lblTo.Location = new Point(483, 436);
                this.lblTo.Size = new Size(190, 35);
                this.BackgroundImage = CaldaZa.Properties.Resources.frm2EventPicture_hdready;
                this.ClientSize = new Size(686, 518);
                // This runs after the smaller layout and replaces the 15 pt OK and Cancel caption
                // font set earlier with a 10 pt one.
                this.btnOK.Caption.Font = (this.btnCancel.Caption.Font = new Font("Century Gothic", 10f));
            }
            DataTable dataTable = null;
            Exception ex;
            if (CDBInterface.ExecSQLCommandToDataTable("select evn_FileName, evn_frontPlate, spt_ID from tblEvent where evn_ID=" + eventID.ToString(), out dataTable, out ex))
            {
                if (dataTable.Rows.Count > 0)
                {                    
                    // Unlike the EventID setter, a missing or absent file only leaves pictureBox1
                    // without an image; labNoPicture keeps the stacking order it already has.
                    if (!(dataTable.Rows[0]["evn_FileName"] == DBNull.Value))
                    {
                        if (File.Exists(dataTable.Rows[0]["evn_FileName"].ToString()))
                        {
                            this.pictureBox1.Image = Image.FromFile(dataTable.Rows[0]["evn_FileName"].ToString());
                            this.pictureBox1.BringToFront();
                        }
                    }
                    if (!(dataTable.Rows[0]["evn_FrontPlate"] == DBNull.Value))
                    {
                        this.txtNumberPlate.Text = dataTable.Rows[0]["evn_FrontPlate"].ToString();
                    }
                    else
                    {
                        this.txtNumberPlate.Text = "";
                    }
                }
            }
            try
            {
                // If the query returned no rows, dataTable.Rows[0] throws here, and the catch
                // below logs it, so the form still opens without thumbnails.
                List<CSaveCamImageDescEx> eventPictures = CDBInterface.GetEventPictures(eventID, Convert.ToInt64(dataTable.Rows[0]["spt_ID"]), dataTable.Rows[0]["evn_FileName"].ToString());
                int num = 0;
                foreach (CSaveCamImageDescEx current in eventPictures)
                {
                    PictureBox pictureBox = new PictureBox();
                    pictureBox.Size = new Size(80, 47);
                    pictureBox.Location = new Point(0, num);
                    pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                    if (num == 0)
                        pictureBox.BorderStyle = BorderStyle.FixedSingle;
                    num += 60;
                    MemoryStream memoryStream = new MemoryStream(current.ayImage);
                    pictureBox.Image = Image.FromStream(memoryStream);
                    this.pnlCameras.Controls.Add(pictureBox);                    
                    pictureBox.Click += new EventHandler(this.pb_Click);
                }
            }
            catch (Exception ex1)
            {
                cLog.AddToLog("Error occured while getting overview camera pictures. Exception: " + ex1.Message, eVC_LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Shows the clicked thumbnail's image in the main box and moves the border to that
        /// thumbnail. The main box and the thumbnail then share one Image object.
        /// </summary>
        private void pb_Click(object sender, EventArgs e)
        {
            this.pictureBox1.Image = ((PictureBox)sender).Image;
            foreach(PictureBox c in pnlCameras.Controls)
            {
                c.BorderStyle = (sender == c ? BorderStyle.FixedSingle : BorderStyle.None);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            cLog.DebugLog("frm2EventPicture.btnOK_Click()");
            // Setting DialogResult before Close lets a caller of ShowDialog tell OK from Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            cLog.DebugLog("frm2EventPicture.btnCancel_Click()");
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmEventPicture_Shown(object sender, EventArgs e)
        {
        }

        private void tbNote_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void frmEventPicture_Load(object sender, EventArgs e)
        {
            cLog.DebugLog("frm2EventPicture.frm2EventPicture_Load()");
            // Centres the form on the primary monitor. For example, on a 1920x1080 screen a form
            // 702 px wide gets x = 960 - 351 = 609.
            this.Location = new Point(SystemInformation.PrimaryMonitorSize.Width / 2 - this.Width / 2, SystemInformation.PrimaryMonitorSize.Height / 2 - this.Height / 2);
        }

        private void txtNumberPlate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is turned to upper case before the text box receives it, so
            // plates are entered in capitals.
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        protected override void OnShown(EventArgs e)
        {
            // Puts the caret in the note box once the form is visible, so the user can start
            // typing a note at once.
            tbNote.Select();
            base.OnShown(e);
        }

        /// <summary>
        /// Private backing events. The public PreviousClick and NextClick accessors below only add
        /// and remove handlers on these.
        /// </summary>
        private event EventHandler _PreviousClick;

        private event EventHandler _NextClick;

        public event EventHandler PreviousClick
        {
            add { this._PreviousClick += value; }
            remove { this._PreviousClick -= value; }
        }

        public event EventHandler NextClick
        {
            add { this._NextClick += value; }
            remove { this._NextClick -= value; }
        }        

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // With no subscriber nothing happens. Otherwise the form itself is passed as the
            // sender, not the button.
            if(this._PreviousClick != null)
                this._PreviousClick(this, EventArgs.Empty);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (this._NextClick != null)
                this._NextClick(this, EventArgs.Empty);
        }
        
        private void frm2EventPicture_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Alt on its own counts as the navigation modifier. Alt+Left and Alt+Right act
            // like the arrow buttons, but only while those buttons are enabled. Alt+Up, Alt+Down
            // and Alt+Escape do nothing.
            if (!this.Disposing && e.Alt && !e.Control && !e.Shift)
            {
                Keys keyCode = e.KeyCode;
                if (keyCode != Keys.Down && keyCode != Keys.Escape)
                {
                    switch (keyCode)
                    {
                        case Keys.Left:
                            if (this.btnPrev.Enabled)
                            {
                                this.btnPrev_Click(sender, EventArgs.Empty);
                            }
                            break;
                        case Keys.Right:
                            if (this.btnNext.Enabled)
                            {
                                this.btnNext_Click(sender, EventArgs.Empty);
                            }
                            break;
                        case Keys.Up:
                            break;
                    }
                }
            }
            else
            {
                // Escape without the Alt-only combination cancels the dialog, but only while the
                // Cancel button is enabled.
                if (!this.Disposing && e.KeyCode == Keys.Escape)
                {
                    if (this.btnCancel.Enabled)
                    {
                        this.btnCancel_Click(sender, EventArgs.Empty);
                    }
                }
            }
        }
    }
}
