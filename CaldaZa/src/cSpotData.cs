/*
 * Holds one spot's camera and lane configuration, loaded from either a database DataRow or a
 * DataGridViewRow with the same spt_* column names. Both constructors fill every field,
 * substituting a default for DBNull, and for TI cameras with a trigger number they reserve that
 * number as a listener port on the shared cCommons.oParkITHelper. The static live-feed FPS limit
 * is shared by all instances. ToString returns the name, so list controls that show items through
 * ToString display the spot name.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CaldaZa
{
    public class cSpotData
    {
        
        /// <summary>
        /// Static, so one FPS limit applies to every spot rather than being stored per instance.
        /// </summary>
        private static uint iLiveFeedLimitFPS;

        private eCameraType mCameraType = eCameraType.NONE;

        //Variables
        private int nID;
        private string sName;
        private eCameraRole mCameraRole;
        private eCameraTriggerType mCamTriggerType;
        private string sLaneCameraAddress;
        private int nStatus;
        private int nDirection;
        private int nOpenTime;
        private string sLogin;
        private string sPassword;
        private Boolean bTriggerhighState;
        private int iTriggerNO;
        private Boolean bPermissionsOn;
        private Boolean bBlacklistOn;

        //Properties
        public static uint LiveFeedLimitFPS
        {
            get { return iLiveFeedLimitFPS; }
            set
            {
                iLiveFeedLimitFPS = value < 0 ? cCommons.LiveFeedLimitFPS4Cameras : value;
            }
        }
        public int ID
        {
            get { return nID; }
            set { nID = value; }
        }
        public string Name
        {
            get { return sName; }
            set { sName = value; }
        }
        public eCameraType CameraType
        {
            get { return mCameraType; }
            set { mCameraType = value; }
        }
        public eCameraRole CameraRole
        {
            get { return mCameraRole; }
            set { mCameraRole = value; }
        }
        public eCameraTriggerType CamTriggerType
        {
            get { return mCamTriggerType; }
            set { mCamTriggerType = value; }
        }
        public string LaneCameraAddress
        {
            get { return sLaneCameraAddress; }
            set { sLaneCameraAddress = value; }
        }
        public int Status
        {
            get { return nStatus; }
            set { nStatus = value; }
        }
        public int Direction
        {
            get { return nDirection; }
            set { nDirection = value; }
        }
        public int OpenTime
        {
            get { return nOpenTime; }
            set { nOpenTime = value; }
        }
        public Boolean PermissionsOn
        {
            get { return bPermissionsOn; }
            set { bPermissionsOn = value; }
        }
        public Boolean BlacklistOn
        {
            get { return bBlacklistOn; }
            set { bBlacklistOn = value; }
        }
        public string Login
        {
            get { return sLogin; }
            set { sLogin = value; }
        }
        public string Password
        {
            get { return sPassword; }
            set { sPassword = value; }
        }
        public Boolean TriggerhighState
        {
            get { return bTriggerhighState; }
            set { bTriggerhighState = value; }
        }
        public int TriggerNO
        {
            get { return iTriggerNO; }
            set { iTriggerNO = value; }
        }

        //Constructor
        public cSpotData(System.Data.DataRow pidrSource)
        {
            // The boxed value must be an Int64 (a bigint column) to unbox; it is then narrowed to
            // int. Status, Direction and OpenTime below must be boxed Int32 values.
            this.nID = (int)(Int64)pidrSource["spt_ID"];
            if (pidrSource["spt_Name"] == System.DBNull.Value)
            { this.sName = string.Empty; }
            else { this.sName = (String)pidrSource["spt_Name"]; }

            if (pidrSource["spt_Camera_Address"] == System.DBNull.Value)
            { this.sLaneCameraAddress = string.Empty; }
            else { this.sLaneCameraAddress = (String)pidrSource["spt_Camera_Address"]; }
            
            // A missing Status, Direction or OpenTime becomes -1, while missing text fields become
            // empty strings.
            if (pidrSource["spt_Status"] == System.DBNull.Value)
            { this.nStatus = -1; }
            else { this.nStatus = (int)pidrSource["spt_Status"]; }
            if (pidrSource["spt_Direction"] == System.DBNull.Value)
            { this.nDirection = -1; }
            else { this.nDirection = (int)pidrSource["spt_Direction"]; }
            if (pidrSource["spt_OpenTime"] == System.DBNull.Value)
            { this.nOpenTime = -1; }
            else { this.nOpenTime = (int)pidrSource["spt_OpenTime"]; }

            // The camera type is parsed case-sensitively from its stored name. It is set before
            // the trigger number because the port reservation below depends on it.
            if (pidrSource["spt_CameraType"] == System.DBNull.Value)
            { this.mCameraType = eCameraType.NONE; }
            else { this.mCameraType = (eCameraType)Enum.Parse(typeof(eCameraType), (string)pidrSource["spt_CameraType"]); }

            // A missing PermissionsOn or BlacklistOn defaults to true, so both checks stay enabled
            // unless the column explicitly says false.
            if (pidrSource["spt_PermissionsOn"] == System.DBNull.Value)
            { this.PermissionsOn = true;}
            else { this.PermissionsOn = (Boolean)pidrSource["spt_PermissionsOn"]; }

            if (pidrSource["spt_BlacklistOn"] == System.DBNull.Value)
            { this.BlacklistOn = true;}
            else { this.BlacklistOn = (Boolean)pidrSource["spt_BlacklistOn"]; }

            // ToString lets Login and Password accept a column of any type, unlike the direct
            // string cast used for the name and address.
            if (pidrSource["spt_Login"] == System.DBNull.Value)
            { this.sLogin = string.Empty; }
            else { this.sLogin = pidrSource["spt_Login"].ToString(); }

            if (pidrSource["spt_Password"] == System.DBNull.Value)
            { this.sPassword = string.Empty; }
            else { this.sPassword = pidrSource["spt_Password"].ToString(); }

            // A missing trigger level defaults to true. Convert accepts any convertible type here,
            // for example 1 or "True".
            if (pidrSource["spt_TriggerhighState"] == System.DBNull.Value)
            { this.bTriggerhighState = true;}
            else { this.bTriggerhighState = Convert.ToBoolean(pidrSource["spt_TriggerhighState"]); }

            if (pidrSource["spt_TriggerNO"] == System.DBNull.Value)
            { this.iTriggerNO = 0;}
            else
            {
                // For a TI camera, constructing the object also reserves this number as a ParkIT
                // listener port, so building several objects for the same spot repeats the
                // reservation.
                this.iTriggerNO = Convert.ToInt32(pidrSource["spt_TriggerNO"]);
                if (this.mCameraType == eCameraType.TI)
                {
                    cCommons.oParkITHelper.ReserveListenerPort(this.iTriggerNO);
                }
            }

            // A missing role defaults to ANPR, and the stored role is parsed ignoring case, so
            // "anpr" is accepted.
            if (pidrSource["spt_Role"] == System.DBNull.Value)
            { this.mCameraRole = eCameraRole.ANPR; }
            else
            {
                this.mCameraRole = (eCameraRole)Enum.Parse(typeof(eCameraRole), (pidrSource["spt_Role"].ToString()), true);
            }
        }

        /// <summary>
        /// Mirrors the DataRow constructor with the same defaults. Most cells here treat both
        /// DBNull and null as missing, and numeric cells must hold boxed Int32 values, since spt_ID
        /// is unboxed straight to int.
        /// </summary>
        public cSpotData(DataGridViewRow pidrSource)
        {
            this.nID = (int)pidrSource.Cells["spt_ID"].Value;
            // spt_ID and spt_Name are read without a missing-value check, so both cells must hold
            // values.
            this.sName = (pidrSource.Cells["spt_Name"].Value).ToString();

            if ((pidrSource.Cells["spt_Camera_Address"].Value == System.DBNull.Value) || ((pidrSource.Cells["spt_Camera_Address"].Value) == null))
            { this.sLaneCameraAddress = string.Empty; }
            else { this.sLaneCameraAddress = (pidrSource.Cells["spt_Camera_Address"].Value).ToString(); }
            
            if ((pidrSource.Cells["spt_Status"].Value == System.DBNull.Value) || ((pidrSource.Cells["spt_Status"].Value) == null))
            { this.nStatus = -1; }
            else { this.nStatus = (int)pidrSource.Cells["spt_Status"].Value; }

            if ((pidrSource.Cells["spt_Direction"].Value == System.DBNull.Value) || ((pidrSource.Cells["spt_Direction"].Value) == null))
            { this.nDirection = -1; }
            else { this.nDirection = (int)pidrSource.Cells["spt_Direction"].Value; }

            if ((pidrSource.Cells["spt_OpenTime"].Value == System.DBNull.Value) || ((pidrSource.Cells["spt_OpenTime"].Value) == null))
            { this.nOpenTime = -1; }
            else { this.nOpenTime = (int)pidrSource.Cells["spt_OpenTime"].Value; }

            if ((pidrSource.Cells["spt_CameraType"].Value == System.DBNull.Value) || ((pidrSource.Cells["spt_CameraType"].Value) == null))
            { this.mCameraType = eCameraType.NONE; }
            else { this.mCameraType = (eCameraType)Enum.Parse(typeof(eCameraType), (pidrSource.Cells["spt_CameraType"].Value).ToString()); }

            if ((pidrSource.Cells["spt_PermissionsOn"].Value == System.DBNull.Value) || ((pidrSource.Cells["spt_PermissionsOn"].Value)) == null)
            { this.PermissionsOn = true; }
            else { this.PermissionsOn = (Boolean)pidrSource.Cells["spt_PermissionsOn"].Value;}

            if ((pidrSource.Cells["spt_BlacklistOn"].Value == System.DBNull.Value) || ((pidrSource.Cells["spt_BlacklistOn"].Value)) == null)
            { this.BlacklistOn = true; }
            else { this.BlacklistOn = (Boolean)pidrSource.Cells["spt_BlacklistOn"].Value; }

            // The trigger level, trigger number and role cells are checked for DBNull only;
            // Convert.ToBoolean(null) yields false and Convert.ToInt32(null) yields 0.
            if (pidrSource.Cells["spt_TriggerhighState"].Value == System.DBNull.Value)
            { this.bTriggerhighState = true;}
            else { this.bTriggerhighState = Convert.ToBoolean(pidrSource.Cells["spt_TriggerhighState"].Value); }

            if (pidrSource.Cells["spt_TriggerNO"].Value == System.DBNull.Value)
            { this.iTriggerNO = 0;}
            else
            {
                this.iTriggerNO = Convert.ToInt32(pidrSource.Cells["spt_TriggerNO"].Value);
                if (this.mCameraType == eCameraType.TI)
                {
                    cCommons.oParkITHelper.ReserveListenerPort(this.iTriggerNO);
                }
            }

            if (pidrSource.Cells["spt_Role"].Value == System.DBNull.Value)
            { this.mCameraRole = eCameraRole.ANPR; }
            else
            {
                this.mCameraRole = (eCameraRole)Enum.Parse(typeof(eCameraRole), (pidrSource.Cells["spt_Role"].Value.ToString()),true);
            }
        }

        /// <summary>
        /// Returns the raw name, which is an empty string when the row had none.
        /// </summary>
        public override string ToString()
        {
            return this.sName;
        }
    }
}
