/*
 * Handles the camera-role and fee inputs of the configuration form. Choosing a role shows the
 * ANPR-only controls when the role is ANPR, or hides them behind a panel otherwise. For ANPR, the
 * overview camera list is refilled from spot data, and at most two entries can be checked. Leaving
 * the first-cycle or period box rounds the first cycle to a whole number of periods. Cost boxes
 * are trimmed on every edit and set to "0" when left empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelriLin;
using CaldaZa;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Drawing;
using AppStart.Properties;

namespace AppStart
{
    public partial class frm2Config : frm2Base, IKeyDownReserved
    {

        #region config

        private static readonly string QUERYBASE_BLACKLISTCOUNT = "select COUNT(blk_ID) from tblBlackList";

        private static readonly string QUERYBASE_BLACKLIST = "select * from tblBlackList";

        #endregion // config
        #region variables


        delegate void dlgAddLog(cLogLine[] line);
        delegate void dlgDeleteLogs();

        private  void cmbCamRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A role change to "no selection" leaves the controls as they were.
            if (this.cmbCamRole.SelectedIndex != -1)
            {
                // The selected item is compared as a string against sCamRoleANPR, so only that
                // exact text counts as ANPR.
                bool bAnpr = (String)cmbCamRole.SelectedItem == sCamRoleANPR;
                clbOverviewCameras.Visible = bAnpr;
                labOverviewCameraList.Visible = bAnpr;
                cbBlacklistOn.Visible = bAnpr;
                cbPermissionsOn.Visible = bAnpr;
                lblCheckHeader.Visible = bAnpr;
                txtSpotOpenTime.Visible = bAnpr;
                lblSpotOpenTimeHeader.Visible = bAnpr;
                rbSpotDirectionUndefined.Visible = bAnpr;
                rbSpotDirectionOut.Visible = bAnpr;
                rbSpotDirectionIN.Visible = bAnpr;
                lblSpotDirectionHeader.Visible = bAnpr;
                // The panel covers the ANPR area for every other role, the inverse of the controls
                // above.
                this.pnlHideBg.Visible = !bAnpr;

                if (bAnpr)
                {
                    // Rebuilt on every role change so entries are never added twice. Only spots
                    // with the Overview role are offered as overview cameras.
                    clbOverviewCameras.Items.Clear();
                    List<cSpotData> oList = cParameterWrapper.GetSpotsData();
                  
                    foreach (cSpotData oSpotData in oList)
                    {
                        if (oSpotData.CameraRole == eCameraRole.Overview)
                        {
                            clbOverviewCameras.Items.Add(oSpotData);
                        }
                    }
                }
            }
        }

        private delegate void dlgSetImage(PictureBox pb, Image img);

        private void clbOverviewCameras_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // During ItemCheck, CheckedItems still reflects the state before the click. Checking a
            // third box while two are already checked is therefore reverted, while unchecking is
            // always allowed.
            if (e.CurrentValue == CheckState.Unchecked && clbOverviewCameras.CheckedItems.Count == 2)
                e.NewValue = CheckState.Unchecked;
        }

        private void txtParkingCycleLength1st_Leave(object sender, EventArgs e)
        {
            calculate1stParkingTime();
        }

        private void txtParkingPeriod_Leave(object sender, EventArgs e)
        {
            calculate1stParkingTime();
        }

        /// <summary>
        /// Rounds the first cycle to a whole number of periods. Nothing changes unless both fields
        /// hold integer text and the period is not zero. Math.Round rounds halves to even: 50/15 = 3.33 gives 45, and 75/30 =
        /// 2.5 gives 60.
        /// </summary>
        private void calculate1stParkingTime()
        {            
            try
            {
                // A period of "0" makes fPeriods infinite or NaN, and Convert.ToInt32 then throws
                // OverflowException. Empty or non-numeric text throws FormatException. Both are
                // caught below and leave the text unchanged.
                float fPeriods = Convert.ToInt32(this.txtParkingCycleLength1st.Text) / Convert.ToSingle(this.txtParkingPeriod.Text);
                int iPeriodsInt = Convert.ToInt32(Math.Round(fPeriods));
                this.txtParkingCycleLength1st.Text = (Convert.ToInt32(this.txtParkingPeriod.Text) * iPeriodsInt).ToString();
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }
        }

        private void txtCosts_TextChanged(object sender, EventArgs e)
        {
            ucGalvotixTextBox oTB = (ucGalvotixTextBox)sender;
            String sText = "";
            int iSeps = -1;
            // Text before the first separator is copied as is. After it, iSeps counts the
            // characters that follow, and the loop stops once it reaches 2. A later separator is
            // skipped and also adds an extra count. Traces with ',' as the separator: "12,345"
            // gives "12,34", "12,5,3" gives "12,5", and "1,,5" gives "1,".
            for (int iChar = 0; iChar < oTB.Text.Length && iSeps < 2; iChar++)
            {
                if (!(iSeps > -1 && oTB.Text[iChar] == this.cDecimalSeparator))
                    sText += oTB.Text[iChar];
                if (iSeps > -1)
                    iSeps++;
                if (oTB.Text[iChar] == this.cDecimalSeparator)
                {
                    iSeps++;
                }
            }
            // A lone separator becomes "0" so the box never holds just ",".
            if (sText == this.cDecimalSeparator.ToString())
                sText = "0";

            // The handler is detached from txtCostOfPeriod while the trimmed text is written, so
            // that box's own assignment does not raise this method again.
            this.txtCostOfPeriod.TextChanged -= new EventHandler(txtCosts_TextChanged);
            oTB.Text = sText;            

            this.txtCostOfPeriod.TextChanged += new EventHandler(txtCosts_TextChanged);
           
        }

        private void txtCostOfPeriods_Leave(object sender, EventArgs e)
        {
            // An emptied cost box falls back to "0" when focus leaves it.
            if (String.IsNullOrEmpty(((ucGalvotixTextBox)sender).Text))
                ((ucGalvotixTextBox)sender).Text = "0";
        }


        #endregion //variables

    }
}
