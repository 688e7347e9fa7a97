/*
 * Declares the shared vocabulary between the spot control logic and the GUI: enums for spot
 * warning levels, auxiliary warning flags, spot message kinds, camera types, roles and trigger
 * types and spot I/O types, plus the delegate types the control side calls back through. Many
 * enums give several names to one value, so names from different naming schemes compare equal, and
 * a switch may list only one name per value. Nothing here holds state. The types only fix the
 * signatures and numeric codes both sides must agree on.
 */
namespace CaldaZa
{
	using System;
	using System.Windows.Forms;

	using gx;

	#region Data objects

	/// <summary>
	/// The primary levels run from 0 to 4, and each alias below shares one of these values. Turning
	/// a value back into text with ToString may therefore give any of its names, so compare levels
	/// by value, not by name.
	/// </summary>
	public enum eSpotWarnLevel
	{
		NONE = 0,
		AUTHORIZED = 1,
		UNAUTHORIZED = 2,
		BLACKLISTED = 3,
		ERROR = 4,
		// The lane viewer's, the preview's and the lanes menu item's names for these levels.
		Default = NONE,
		None = NONE,
		Ok = NONE,
		Authorized = AUTHORIZED,
		PreWarning = AUTHORIZED,
		Warn_Level_1 = AUTHORIZED,
		Unauthorized = UNAUTHORIZED,
		Warning = UNAUTHORIZED,
		Warn_Level_2 = UNAUTHORIZED,
		Prohibited = BLACKLISTED,
		Blacklisted = BLACKLISTED,
		Critical = BLACKLISTED,
		Error = ERROR,
		End = ERROR
	}
	
	/// <summary>
	/// Bit flags that may be combined with | and passed alongside a warn level. For example,
	/// PARKINGLOTISFULL | APBVIOLATION_NOTIN is 5, so test one condition with HasFlag or a mask
	/// rather than ==.
	/// </summary>
	[Flags]
	public enum eSpotWarnLevelAux : int
	{
		NONE = 0,
		PARKINGLOTISFULL = 0x1,
		APBVIOLATION_ALREADYIN = 0x2,
		APBVIOLATION_NOTIN = 0x4,
		Default = NONE,
		OutOfFreeParkingSpace = PARKINGLOTISFULL,
		OperatorRequired = APBVIOLATION_ALREADYIN,
		NoPaymentDetected = APBVIOLATION_NOTIN,
	}
	
	public enum eSpotMessageType
	{
		STATUS,
		NUMBERPLATE,
		PERMISSIONID,
		PARKINGFEE,
		PLAYBLACKLISTSOUND,
		State = STATUS,
		NumberPlate = NUMBERPLATE,
		Message = NUMBERPLATE,
		PermissionData = PERMISSIONID,
		ParkingCarList = PARKINGFEE,
		BlackList = PLAYBLACKLISTSOUND,
	}
	
	/// <summary>
	/// Available camera types. Needed for subsystem initialization.
	/// </summary>
	public enum eCameraType : int
	{
		NONE = 0,
		AXISP1344 = 1,
		FXCAM = 2,
		/// <summary>
		/// TI and Videologix are the same value 3 as PARKIT, and no member has the value 4.
		/// </summary>
		PARKIT = 3,
		TI = PARKIT,
		Videologix = PARKIT,
		BOSSmartpass = 5,
		Modbus = 6,
	}
	
	/// <summary>
	/// Available camera roles. Needed for subsystem initialization.
	/// </summary>
	public enum eCameraRole : int
	{
		ANPR = 0,
		Overview = 1
	}

	/// <summary>
	/// Available camera trigger types. Needed for subsystem initialization.
	/// </summary>
	public enum eCameraTriggerType : int
	{
		FXCAMHW = 0,
		FXCAMSW = 1,
		AXISPOLL = 2,
		AXISSOCKET = 3
	}

	/// <summary>
	/// Spot I/O types (cParameterWrapper.SpotIOTypeToString); -1 is none.
	/// </summary>
	public enum eSpotType : int
	{
		FxIpCamSpotType = 0,
		USBIOType = 1,
		PCIIOType = 2
	}
	#endregion
	
	#region GUI callback declarations
	public delegate int dlgShowParkingEvents(out Nullable<DateTime> podtPrkTimeIn);
	public delegate void dlgOnOpen(object msg);
	public delegate void dlgOnTriggerStateChangeGUI(bool state);
	/// <summary>
	/// The warn level and its auxiliary flags arrive in one call, so a handler gets the main state
	/// and any extra conditions for the spot together.
	/// </summary>
	public delegate void dlgOnSetWarnLevel(Int32 spotID, eSpotWarnLevel level, eSpotWarnLevelAux levelaux);
	public delegate void dlgSetFeeDetails(float pifFee, int piiParkingTimeMinutes, bool pibSelectEvent);
	public delegate void dlgSetSpotGuiStatus(uint progressNumber, bool isManualOpenEnabled, bool isNpCorrectionEnabled);
	public delegate void dlgSpotMessage(string message, eSpotMessageType esptmsgtype);
	public delegate void dlgSetFirmwareError(string sErrMsg);
	public delegate void dlgCameraFunction(Int32 id);
	public delegate bool dlgCheckCamera(Int32 id);
	public delegate void dlgSetCameraParameter(Int32 id, Int32 value);
	public delegate void dlgCam_OnNewImage(Int64 piinSptId, bool isbitmap, object ms);
	public delegate void dlgSetConfigImageDlg(Int32 id, dlgCam_OnNewImage dlgOn);

	public delegate void dlgOnEventReady(cEventData eventdata);


	public delegate void dlgIntf_Log(string message, eVC_LogLevel level);
	public delegate void dlgLogger(cLogLine[] line);
	
	// SpotBusinessLogic
	public delegate void dlgOnTrigger(byte state);
	
	/// <summary>
	/// Ok and OK are one value, and so are CurrentAllCancel and YesNoCancel.
	/// </summary>
	public enum frmMessageBoxButtons
	{
		YesNo,
		Ok,
		CurrentAllCancel,
		OK = Ok,
		YesNoCancel = CurrentAllCancel
	}
	
	public delegate void dlgSetMenuEnabled(bool enabled);
	public delegate void dlgStartWorker();
	public delegate void dlgStartControl();
	public delegate void dlgStopControl();

	#endregion

}
