/*
 * Holds the data a number-plate event carries. cEventData gathers plate text, direction, images,
 * permission, blacklist, parking and anti-passback state for one event, and can build an
 * independent copy of itself. CSaveCamImageDesc and its subclass describe where a camera image
 * file lies, as a base directory plus a relative part, and can load its bytes back.
 * CLiveImageWithInfo pairs a live image with its spot data, and cEventData keeps these in a
 * dictionary keyed by a long id.
 */
namespace CaldaZa
{
	using System;
	using System.Collections.Generic;

	using gx;

	/// <summary>
	/// Read-only from outside: both properties have private setters and are set only by the
	/// constructor, which stores the given references as they are.
	/// </summary>
	public class CLiveImageWithInfo
	{
		
		private cSpotData oSpotDataField;
		private byte[] ayLiveImageField;

		public cSpotData oSpotData { 
			get { return this.oSpotDataField; }
			private set { this.oSpotDataField = value; }
		}
		
		public byte[] ayLiveImage { 
			get { return this.ayLiveImageField; }
			private set { this.ayLiveImageField = value; }
		}
		
		public CLiveImageWithInfo(cSpotData pioSpotData, byte[] piayLiveImage)
		{
			this.oSpotData = pioSpotData;
			this.ayLiveImage = piayLiveImage;
		}
	}

	#region database image storage stuff

	/// <summary>
	/// Describes one camera image file: the camera id, whether it is an ANPR camera, and a path
	/// kept as base directory and relative part, which sFullPath joins on each read.
	/// </summary>
	public class CSaveCamImageDesc
	{
		public const string SEP_OVERVIEW_SPTID = "-";
		

		private Int64 iCamIdField;
		private bool bIsANPRCamField;
		private string sRelativePathField;
		private string sBaseDirField;

		public Int64 iCamId { get { return this.iCamIdField; } private set { this.iCamIdField = value; } }
		public bool bIsANPRCam { get { return this.bIsANPRCamField; } private set { this.bIsANPRCamField = value; } }
		public string sRelativePath { get { return this.sRelativePathField; } set { this.sRelativePathField = value; } }
		public string sBaseDir { get { return this.sBaseDirField; } set { this.sBaseDirField = value; } }
		/// <summary>
		/// Both parts start as empty strings, so with nothing set this gives an empty path, not an
		/// exception. Backslashes become the system's separator: under Mono, File.Exists (unlike
		/// writing, with MONO_IOMAP) takes them as part of the name.
		/// </summary>
		public string sFullPath { get { return System.IO.Path.Combine(this.sBaseDir, this.sRelativePath).Replace('\\', System.IO.Path.DirectorySeparatorChar); } }
		
		/// <summary>
		/// Default: camera id -1, ANPR true, and both path parts empty.
		/// </summary>
		public CSaveCamImageDesc(): this(-1, true)
		{

		}

		public CSaveCamImageDesc(Int64 piiCamId, bool pibIsANPRCam)
		{
			this.iCamId = piiCamId;
			this.bIsANPRCam = pibIsANPRCam;
			this.sBaseDir = String.Empty;
			this.sRelativePath = String.Empty;
		}

		public override string ToString()
		{
			return  String.Format("Camera ID: {0}, is ANPR camera: {1}, full path: {2}", this.iCamId, this.bIsANPRCam, this.sFullPath);
		}

		/// <summary>
		/// Builds the name from the ANPR file's directory and base name, then '-', the spot id and
		/// the original extension. For img/car.jpg and id 7 this gives img/car-7.jpg, with the
		/// platform separator. A name without a directory gives car-7.jpg, and a null name makes
		/// Path.Combine throw.
		/// </summary>
		public static string GetOverviewCamFileName(Int64 piiOverviewCamSptId, string pisANPRFileName)
		{
			// this way overview camera images are saved in parallel with ANPR camera images
			return String.Format("{0}{1}{2}{3}", System.IO.Path.Combine(System.IO.Path.GetDirectoryName(pisANPRFileName), System.IO.Path.GetFileNameWithoutExtension(pisANPRFileName)), SEP_OVERVIEW_SPTID, piiOverviewCamSptId, System.IO.Path.GetExtension(pisANPRFileName));
		}
	}

	/// <summary>
	/// Adds the image bytes to the descriptor. They are never passed in, only loaded from sFullPath
	/// by RefreshImage.
	/// </summary>
	public class CSaveCamImageDescEx:  CSaveCamImageDesc
	{
		private byte[] ayImageField;

		public byte[] ayImage
		{
			get { return this.ayImageField; }
			private set { this.ayImageField = value; }
		}
		
		/// <summary>
		/// Chains implicitly to the base default constructor, so the id is -1 and the camera counts
		/// as ANPR.
		/// </summary>
		public CSaveCamImageDescEx() {
			
		}
		
		public CSaveCamImageDescEx(Int64 piiCamId, bool pibIsANPRCam) : base(piiCamId, pibIsANPRCam) {
			
		}

		/// <summary>
		/// Reads the whole file at sFullPath into ayImage. On any failure (missing file, empty
		/// path, I/O error) ayImage is cleared so no stale bytes remain. It then throws an
		/// ApplicationException carrying the path and the original message; the original exception
		/// is not attached as the inner exception.
		/// </summary>
		public void RefreshImage()
		{
			try 
			{
				this.ayImage = System.IO.File.ReadAllBytes(this.sFullPath);
			}
			catch (Exception pioEx) 
			{
				this.ayImage = null;
				throw new ApplicationException(String.Format(@"Failed to load camera image `{0}`. {1}", this.sFullPath, pioEx.Message));
			}
		}
	}

	#endregion

	/// <summary>
	/// Class for exchange of data
	/// </summary>
	public class cEventData
	{
		/// <summary>
		/// Blacklist ID value indicating that the vehicle is not blacklisted.
		/// </summary>
		public const long BLACKLIST_ID_NOTSET = -1;

		/// <summary>
		/// Holds an EDirection value as an int (0 out, 1 in, 2 undefined). The setter accepts any
		/// int unchecked.
		/// </summary>
		private int nDirection;
		private int nSpotSequenceID;
		private int nSpotID;
		private string sNP = string.Empty;
		private string sCorrectedNP = string.Empty;
		private byte[] aImage=null;
        /// <summary>
        /// The constructor creates both collections empty, so callers can add to them directly
        /// unless a setter has replaced them with null.
        /// </summary>
        private Dictionary<long, CLiveImageWithInfo> dictOverviewImages;
        private List<CSaveCamImageDesc> lstSaveImageDescs;
		private gxPG4 plateCoords;
		private DateTime dtEventDate;
		/// <summary>
		/// -1 means not set, as with the blacklist id. Permitted and Limited start false.
		/// </summary>
		private long nPerID=-1;
		private bool bPermitted=false;
		private bool bLimited=false;
		private string sFileName=string.Empty;
		private eEventType enEventType;
		private long blackListId;
		private DateTime dtLeaveLoopTime;
		private bool bFaulted = false;
		/// <summary>
		/// The -1 defaults on fee, time and parking ID mean not set.
		/// </summary>
		private float fParkingFee = -1;
		private Int32 iTimeSpentIn = -1;
		private Int32 iParkingID = -1;
		private bool bHasValidPermission = false;
		private CDBInterface.ELeadOutState eLeadOutState = CDBInterface.ELeadOutState.NormalDriving;
		private bool bParkingLotIsFull = false;
		private CDBInterface.EAntiPassbackState eAntiPassbackState = CDBInterface.EAntiPassbackState.APBProtectionNotSet;

		public enum EDirection
		{
			Out = 0,
			In = 1,
			Undefined = 2
		}

		public int Direction 
		{
			get { return nDirection; }
			set { nDirection = value; }
		}

		public long BlackListID { 
			get { return this.blackListId; }
			set { this.blackListId = value; }
		}

		public int SpotSequenceID 
		{
			get { return nSpotSequenceID; }
			set { nSpotSequenceID = value; }
		}

		public int SpotID 
		{
			get { return nSpotID; }
			set { nSpotID = value; }
		}

		public string NumberPlate 
		{
			get { return sNP; }
			set { sNP = value; }
		}

		public string CorrectedNumberPlate 
		{
			get { return sCorrectedNP; }
			set { sCorrectedNP = value; }
		}

		public byte[] EventImage 
		{
			get { return aImage; }
			set { aImage = value; }
		}
        public Dictionary<long, CLiveImageWithInfo> OverviewImages
        {
			get { return this.dictOverviewImages; }
			set { this.dictOverviewImages = value; }
		}
        public List<CSaveCamImageDesc> SaveImageDescs
        {
			get { return this.lstSaveImageDescs; }
			set { this.lstSaveImageDescs = value; }
		}

		public gxPG4 PlateCoords 
		{
			get { return plateCoords; }
			set {plateCoords = value;}
		}

		public DateTime EventDate
		{
			get {return dtEventDate;}
			set {dtEventDate = value;}
		}

		public DateTime LeaveLoopTime 
		{
			get {return dtLeaveLoopTime;}
			set {dtLeaveLoopTime = value;}
		}
		

		public long PerID
		{
			get {return nPerID;}
			set {nPerID = value;}
		}

		public bool Permitted
		{
			get {return bPermitted;}
			set {bPermitted = value;}
		}

		public bool Limited
		{
			get {return bLimited;}
			set {bLimited = value;}
		}

		public string FileName
		{
			get {return sFileName;}
			set {sFileName = value;}
		}

		public eEventType EventType
		{
			get {return enEventType;}
			set {enEventType = value;}
		}

		/// <summary>
		/// True for any BlackListID other than BLACKLIST_ID_NOTSET, including 0. The constructor
		/// sets NOTSET, so a fresh event is not blacklisted.
		/// </summary>
		public bool BlackListed
		{
			get { return ((this.BlackListID == BLACKLIST_ID_NOTSET) ? false : true); }
		}

		public bool Faulted 
		{ 
			get { return this.bFaulted;}
			set { this.bFaulted = value;}
		}

		public float ParkingFee
		{
			get { return fParkingFee; }
			set { fParkingFee = value; }
		}

		public Int32 TimeSpentIn
		{
			get { return iTimeSpentIn; }
			set { iTimeSpentIn = value; }
		}

		public Int32 ParkingID
		{
			get { return iParkingID; }
			set { iParkingID = value; }
		}
		
		public bool HasValidPermission
		{
			get { return bHasValidPermission; }
			set { bHasValidPermission = value; }
		}

		public CDBInterface.ELeadOutState LeadOutState 
		{
			get { return this.eLeadOutState; }
			set { this.eLeadOutState = value; }
		}

		public bool ParkingLotIsFull
		{
			get { return this.bParkingLotIsFull; }
			set { this.bParkingLotIsFull = value; }
		}
		
		public CDBInterface.EAntiPassbackState AntiPassbackState
		{
			get { return this.eAntiPassbackState; }
			set { this.eAntiPassbackState = value; }
		}
		
		#region Constructor
		/// <summary>
		/// Both timestamps take the local clock at construction, through two separate reads, and
		/// the direction is stored unchecked.
		/// </summary>
		public cEventData(int piiDirection)
		{
			this.nDirection = piiDirection;
			this.dtEventDate = DateTime.Now;
			this.dtLeaveLoopTime = DateTime.Now;
            this.dictOverviewImages = new Dictionary<long, CLiveImageWithInfo>();
            this.lstSaveImageDescs = new List<CSaveCamImageDesc>();
			this.BlackListID = BLACKLIST_ID_NOTSET;
		}

		/// <summary>
		/// Builds a new event through the constructor and copies the scalar properties across.
		/// Strings go through String.Copy, which throws ArgumentNullException if NumberPlate,
		/// CorrectedNumberPlate or FileName was set to null. OverviewImages and SaveImageDescs are
		/// not copied, so the copy keeps the empty collections from its constructor.
		/// HasValidPermission and ParkingLotIsFull also keep their defaults.
		/// </summary>
		public cEventData DeepCopy(bool pibCopyImages)
		{
			cEventData loNewEventData;

			// Create a new event instance.
			loNewEventData = new cEventData(this.Direction);

			loNewEventData.BlackListID = this.BlackListID;
			loNewEventData.CorrectedNumberPlate = String.Copy(this.CorrectedNumberPlate);
			loNewEventData.Direction = this.Direction;
			loNewEventData.EventDate = this.EventDate;
			loNewEventData.EventType = this.EventType;
			loNewEventData.Faulted = this.Faulted;
			loNewEventData.FileName = String.Copy(this.FileName);
			loNewEventData.LeaveLoopTime = this.LeaveLoopTime;
			loNewEventData.Limited = this.Limited;
			loNewEventData.NumberPlate = String.Copy(this.NumberPlate);
			loNewEventData.ParkingFee = this.ParkingFee;
			loNewEventData.ParkingID = this.ParkingID;
			loNewEventData.PerID = this.PerID;
			loNewEventData.Permitted = this.Permitted;
			loNewEventData.PlateCoords = this.plateCoords ;
			loNewEventData.SpotID = this.SpotID;
			loNewEventData.SpotSequenceID = this.SpotSequenceID;
			loNewEventData.TimeSpentIn = this.TimeSpentIn;
			loNewEventData.LeadOutState = this.LeadOutState;
			loNewEventData.AntiPassbackState = this.AntiPassbackState;
			
			// copy anpr image if necessary
			if (pibCopyImages) 
			{
				// Only the ANPR image is duplicated, into a new array of the same length, so
				// changing the copy's bytes does not affect this event. With pibCopyImages false,
				// or no image, the copy's EventImage stays null.
				if (this.EventImage != null) 
				{
					loNewEventData.EventImage = new byte[this.EventImage.Length];
					System.Buffer.BlockCopy(this.EventImage, 0, loNewEventData.EventImage, 0, loNewEventData.EventImage.Length);
				}
			}

			return loNewEventData;
		}
		#endregion
	}
}
