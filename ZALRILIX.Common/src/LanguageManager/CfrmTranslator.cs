/*
 * A Windows Forms dialog for editing translations: it lists every element/property string of a
 * fixed source language beside its text in a chosen target language. Choosing a target language
 * rebuilds the list from a source manager and a target manager picked in FillList. Text typed in
 * the lower box is written to the target manager by SaveChanges, which runs whenever the row or
 * the language changes and when OK is pressed. OK then calls UpdateChanges on each manager that
 * received edits and on the current target; Cancel closes without calling UpdateChanges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZALRILIX.Common.Interfaces;
using ZALRILIX.Common.Factory.Factoryes;
namespace ZALRILIX.Common.LanguageManager
{
    public class CfrmTranslator : Form
    {
        #region Constants
        /// <summary>
        /// Source language code; it is shown read-only in txtSourceLang and compared against the
        /// current language in FillList.
        /// </summary>
        private const string c_DefaultLang = "HUN";
        #endregion        
        #region Fields
        /// <summary>
        /// Manager supplied by the caller; it provides the language list, the current language and
        /// the current class for the factory calls.
        /// </summary>
        private ILanguageManager m_oLangManager;
        /// <summary>
        /// Manager receiving edits; FillList replaces it on each language change, and it stays null
        /// until a target language is selected, which SaveChanges checks.
        /// </summary>
        private ILanguageManager m_oTargetLangManager;
        /// <summary>
        /// Target managers that received edits, persisted together on OK.
        /// </summary>
        private List<ILanguageManager> m_colEditedLangManagers = new List<ILanguageManager>();
        private ILogger m_oLogger;
        /// <summary>
        /// Row whose texts are in the lower boxes; SaveChanges compares its translated column
        /// (SubItems[3]) with txtTargetText to detect an edit.
        /// </summary>
        private ListViewItem m_liLastSelItem; 
        #endregion        
        #region Components
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSourceLang;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbTargetLangs;
        private System.Windows.Forms.ListView lstTranslated;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSourceText;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTargetText;
        private ColumnHeader ElemName;
        private ColumnHeader ElemProp;
        private ColumnHeader SourceText;
        private ColumnHeader TranslatedText;
        private ImageList ilTranStatusImages;
        private System.ComponentModel.IContainer components;
        #endregion        
        #region Constructors
        /// <summary>
        /// Only stores the manager and builds the controls; the list is filled later, when OnLoad
        /// selects a language.
        /// </summary>
        public CfrmTranslator(ILanguageManager oLangManager)
        {
            this.m_oLangManager = oLangManager;
            this.m_oLogger = LoggerFactory.getInstance();
            InitializeComponent();
        } 
        #endregion        
        #region Event Handlers
        /// <summary>
        /// Setting SelectedItem in FillLangList raises the combo's SelectedIndexChanged, which
        /// builds the list; if the current language is not among the keys, nothing is selected and
        /// the list stays empty.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            txtSourceLang.Text = c_DefaultLang;
            this.FillLangList();
        }

        /// <summary>
        /// MultiSelect is off, so selecting row 0 moves the selection there and the selection
        /// handler saves any pending edit first.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            lstTranslated.Focus();
            if (lstTranslated.Items.Count > 0)
            {
                lstTranslated.Items[0].Selected = true;
            }
        }
        #endregion       
        #region Private Methods
        /// <summary>
        /// Each key of getAllLanguages becomes one combo entry; an exception is logged and leaves
        /// the combo as far as it was filled.
        /// </summary>
        private void FillLangList()
        {
            try
            {
                cmbTargetLangs.Items.Clear();
                Dictionary<string, string> dictAllLang =this.m_oLangManager.getAllLanguages();
                foreach (string sKey in dictAllLang.Keys)
                {
                    this.cmbTargetLangs.Items.Add(sKey);
                }
                this.cmbTargetLangs.SelectedItem = this.m_oLangManager.CurrentLanguage;
            }
            catch (Exception ex)
            {
                this.m_oLogger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Example: if the current language is the source code, that manager is the source and the
        /// target comes from the factory; if the current language equals the selected target, it is
        /// the target and the source comes from the factory; otherwise both come from the factory,
        /// all for the current class.
        /// </summary>
        private void FillList()
        {
            try
            {
                lstTranslated.Items.Clear();
                ILanguageManager oSourceLangManager = null;

                string sTargetLang = (string)this.cmbTargetLangs.SelectedItem;
                if (this.m_oLangManager.CurrentLanguage == c_DefaultLang)
                {
                    oSourceLangManager = m_oLangManager;
                    m_oTargetLangManager = LanguageFactory.getInstance(sTargetLang, m_oLangManager.CurrentClass);
                }
                else if (m_oLangManager.CurrentLanguage == sTargetLang)
                {
                    m_oTargetLangManager = m_oLangManager;
                    oSourceLangManager = LanguageFactory.getInstance(c_DefaultLang, m_oLangManager.CurrentClass);
                }
                else
                {
                    m_oTargetLangManager =  LanguageFactory.getInstance(sTargetLang,m_oLangManager.CurrentClass);
                    oSourceLangManager = LanguageFactory.getInstance(c_DefaultLang, m_oLangManager.CurrentClass);
                }

                // One row is added per element/property pair in the source manager's dictionary;
                // source keys missing from the target are still listed.
                Dictionary<string, Dictionary<string, string>> dictAllLanguageString = oSourceLangManager.getAllLanguageString();
                foreach (string coKey in dictAllLanguageString.Keys)
                {
                    foreach (string coPropKey in dictAllLanguageString[coKey].Keys)
                    {
                        // The pair's Key is the translated text and its Value is the status, so
                        // the two are passed in swapped order to getListItem.
                        KeyValuePair<string, string> kvpTarget = this.m_oTargetLangManager.getLanguageStringWithStatus(coKey, coPropKey);
                        ListViewItem lviItem = this.getListItem(coKey, coPropKey, kvpTarget.Value, dictAllLanguageString[coKey][coPropKey], kvpTarget.Key);
                        lstTranslated.Items.Add(lviItem);
                    }
                }
            }
            catch (Exception ex)
            {
                this.m_oLogger.Error(ex.Message,ex);
            }
        }

        /// <summary>
        /// Column order is name, property, source text, translated text, matching SubItems indices
        /// 0 to 3 that SaveChanges and the selection handler read; only the "NotTranslated" status
        /// gets image 0, any other status shows no icon.
        /// </summary>
        private ListViewItem getListItem(string sElemName, string sPropName, string sStatus, string sDefValue, string sTranValue)
        {
            ListViewItem objChildItem = new ListViewItem();
            try
            {
                if (sStatus == "NotTranslated")
                {
                    objChildItem.ImageIndex = 0;
                }
                objChildItem.Text = sElemName;
                objChildItem.SubItems.Add(sPropName);
                objChildItem.SubItems.Add(sDefValue);
                objChildItem.SubItems.Add(sTranValue);
            }
            catch (Exception ex)
            {
                this.m_oLogger.Error(ex.Message, ex);
            }
            return objChildItem;
        }

        /// <summary>
        /// Example: row shows "abc" and the box holds "abd", so the row, the manager's string and
        /// its "Translated" status are updated and the icon is cleared; if both are "abc" nothing
        /// is written.
        /// </summary>
        private void SaveChanges()
        {
            try
            {
                if (m_liLastSelItem != null && m_oTargetLangManager != null && m_liLastSelItem.SubItems[3].Text != this.txtTargetText.Text)
                {
                    m_liLastSelItem.SubItems[3].Text = this.txtTargetText.Text;
                    m_oTargetLangManager.setLanguageString(m_liLastSelItem.Text, m_liLastSelItem.SubItems[1].Text, this.txtTargetText.Text);
                    m_oTargetLangManager.setStringStatus(m_liLastSelItem.Text, m_liLastSelItem.SubItems[1].Text, "Translated");
                    // Keeps each manager listed once, so OK calls UpdateChanges on it only once.
                    if (!m_colEditedLangManagers.Contains(m_oTargetLangManager))
                    {
                        m_colEditedLangManagers.Add(m_oTargetLangManager);
                    }
                    m_liLastSelItem.ImageIndex = -1; 
                }
            }
            catch (Exception ex)
            {
                this.m_oLogger.Error(ex.Message, ex);
            }

        }
  
        #endregion
        #region Event Handler Methods

        /// <summary>
        /// Saving must happen before m_liLastSelItem moves, or the pending edit would be written to
        /// the newly selected row. When the event fires with nothing selected, the previous row
        /// stays current and its texts are reloaded; with no row ever selected, the null access is
        /// logged.
        /// </summary>
        private void lstTranslated_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.SaveChanges();
                if (lstTranslated.SelectedItems.Count > 0)
                {
                    m_liLastSelItem = lstTranslated.SelectedItems[0];
                }
                txtSourceText.Text = m_liLastSelItem.SubItems[2].Text;
                txtTargetText.Text = m_liLastSelItem.SubItems[3].Text;
            }
            catch (Exception ex)
            {
                this.m_oLogger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// SaveChanges runs before FillList replaces m_oTargetLangManager, so a pending edit goes
        /// to the previous language's manager; that is how the edited list can hold several
        /// managers.
        /// </summary>
        private void cmbTargetLangs_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.SaveChanges();
                this.FillList();
                lstTranslated.Focus();
                if (lstTranslated.Items.Count > 0)
                {
                    lstTranslated.Items[0].Selected = true;
                }
            }

            catch (Exception ex)
            {
                this.m_oLogger.Error(ex.Message, ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveChanges();
                // btnOK has DialogResult.OK, so the form closes after this handler returns
                // unless saving fails. UpdateChanges is the only place where edits are persisted.
                foreach (ILanguageManager oEdited in m_colEditedLangManagers)
                {
                    // The current target is skipped here because it is persisted below in every
                    // case, even without edits.
                    if (oEdited != this.m_oTargetLangManager)
                    {
                        oEdited.UpdateChanges();
                    }
                }
                this.m_oTargetLangManager.UpdateChanges();
            }
            catch (Exception ex)
            {
                this.m_oLogger.Error(ex.Message, ex);
                // Clearing the result cancels the close requested by the OK button, so the dialog
                // stays open after a failed save.
                this.DialogResult = DialogResult.None;
            }
        } 
        #endregion
        #region Component Designer

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfrmTranslator));
            label1 = new System.Windows.Forms.Label();
            txtSourceLang = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            cmbTargetLangs = new System.Windows.Forms.ComboBox();
            lstTranslated = new System.Windows.Forms.ListView();
            ElemName = new System.Windows.Forms.ColumnHeader();
            ElemProp = new System.Windows.Forms.ColumnHeader();
            SourceText = new System.Windows.Forms.ColumnHeader();
            TranslatedText = new System.Windows.Forms.ColumnHeader();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            txtSourceText = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            txtTargetText = new System.Windows.Forms.TextBox();
            ilTranStatusImages = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(70, 13);
            label1.TabIndex = 0;
            label1.Text = "Forrás nyelv :";
            // 
            // txtSourceLang
            // 
            txtSourceLang.Location = new System.Drawing.Point(85, 6);
            txtSourceLang.Name = "txtSourceLang";
            txtSourceLang.ReadOnly = true;
            txtSourceLang.Size = new System.Drawing.Size(41, 20);
            txtSourceLang.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(158, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(56, 13);
            label2.TabIndex = 2;
            label2.Text = "Cél nyelv :";
            // 
            // cmbTargetLangs
            // 
            cmbTargetLangs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbTargetLangs.FormattingEnabled = true;
            cmbTargetLangs.Location = new System.Drawing.Point(220, 6);
            cmbTargetLangs.Name = "cmbTargetLangs";
            cmbTargetLangs.Size = new System.Drawing.Size(77, 21);
            cmbTargetLangs.TabIndex = 3;
            cmbTargetLangs.SelectedIndexChanged += new System.EventHandler(this.cmbTargetLangs_SelectedIndexChanged);
            // 
            // lstTranslated
            // 
            lstTranslated.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            lstTranslated.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            ElemName,
            ElemProp,
            SourceText,
            TranslatedText});
            lstTranslated.FullRowSelect = true;
            lstTranslated.GridLines = true;
            lstTranslated.Location = new System.Drawing.Point(12, 33);
            lstTranslated.MultiSelect = false;
            lstTranslated.Name = "lstTranslated";
            lstTranslated.Size = new System.Drawing.Size(462, 293);
            lstTranslated.SmallImageList = ilTranStatusImages;
            lstTranslated.TabIndex = 4;
            lstTranslated.UseCompatibleStateImageBehavior = false;
            lstTranslated.View = System.Windows.Forms.View.Details;
            lstTranslated.SelectedIndexChanged += new System.EventHandler(this.lstTranslated_SelectedIndexChanged);
            // 
            // ElemName
            // 
            ElemName.Text = "Név";
            ElemName.Width = 100;
            // 
            // ElemProp
            // 
            ElemProp.Text = "Tulajdonság";
            ElemProp.Width = 80;
            // 
            // SourceText
            // 
            SourceText.Text = "Forrás szöveg";
            SourceText.Width = 127;
            // 
            // TranslatedText
            // 
            TranslatedText.Text = "Fordított szöveg";
            TranslatedText.Width = 151;
            // 
            // btnOK
            // 
            btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(301, 374);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 5;
            btnOK.Text = "Rendben";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(396, 374);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Mégsem";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 329);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(79, 13);
            label3.TabIndex = 7;
            label3.Text = "Forrás szöveg :";
            // 
            // txtSourceText
            // 
            txtSourceText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            txtSourceText.Location = new System.Drawing.Point(15, 345);
            txtSourceText.Name = "txtSourceText";
            txtSourceText.ReadOnly = true;
            txtSourceText.Size = new System.Drawing.Size(221, 20);
            txtSourceText.TabIndex = 8;
            // 
            // label4
            // 
            label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(239, 329);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(90, 13);
            label4.TabIndex = 9;
            label4.Text = "Fordított szöveg :";
            // 
            // txtTargetText
            // 
            txtTargetText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            txtTargetText.Location = new System.Drawing.Point(242, 345);
            txtTargetText.Name = "txtTargetText";
            txtTargetText.Size = new System.Drawing.Size(229, 20);
            txtTargetText.TabIndex = 10;
            // 
            // ilTranStatusImages
            // 
            ilTranStatusImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTranStatusImages.ImageStream")));
            ilTranStatusImages.TransparentColor = System.Drawing.Color.Transparent;
            ilTranStatusImages.Images.SetKeyName(0, "Icon21.ico");
            // 
            // CfrmTranslator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 404);
            this.Controls.Add(txtTargetText);
            this.Controls.Add(label4);
            this.Controls.Add(txtSourceText);
            this.Controls.Add(label3);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOK);
            this.Controls.Add(lstTranslated);
            this.Controls.Add(cmbTargetLangs);
            this.Controls.Add(label2);
            this.Controls.Add(txtSourceLang);
            this.Controls.Add(label1);
            this.Name = "CfrmTranslator";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nyelvi fordító ablak";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Disposing
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list created in InitializeComponent, so disposing it
            // releases the status icons.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        } 
        #endregion
    }
}
