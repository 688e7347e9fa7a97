namespace CaldaZa
{
	using System.Windows.Forms;

	using gx;

	#region Common files
	public enum eVC_LogLevel : int
	{
		DEBUG = 0,
		INFO = 1,
		ERROR = 2,
		FATAL = 3,
		CONSOLE = 4,
		// The callers' names for these levels.
		Debug = DEBUG,
		Level0 = DEBUG,
		Info = INFO,
		INFORMATION = INFO,
		Normal = INFO,
		All = INFO,
		Msg = INFO,
		MsgInfo = INFO,
		SZR_Info = INFO,
		Level1 = INFO,
		Warn = INFO,
		Warning = INFO,
		Error = ERROR,
		Err = ERROR,
		SZR_Error = ERROR,
		MsgCritical = ERROR,
		Level2 = ERROR
	}
	#endregion
	
	#region Common Data objects
	/// <summary>
	/// The numeric values may be stored or exchanged, so do not renumber them.
	/// </summary>
	public enum eEventType : int
	{
		Unauthorized = 0,
		BackingUp = 1,
		Move = 2,
		MoveIn = 3,
		MoveOut = 4,
		BlacklistedIn = 5,
		BlacklistedOut = 6,
		Blacklisted = 7,
		HandOpenIn = 8,
		HandOpenOut = 9,
		HandOpen = 10
	}

	/// <summary>
	/// The event type codes under the names frm2Reports gives the alarm codes it colours.
	/// </summary>
	public enum eEventCode : int
	{
		Alarm = (int)eEventType.BlacklistedIn,
		NewTraffic = (int)eEventType.BlacklistedOut,
		UpdatedTraffic = (int)eEventType.Blacklisted
	}
	#endregion
	
	#region DB
	/// <summary>
	/// A record's status column (spt_Status, per_Status): 1 is active; a deleted camera has 0.
	/// </summary>
	public enum eRecordState : int
	{
		Deleted = 0,
		Active = 1
	}

	/// <summary>
	/// cEventData.EDirection under the names the configuration and report screens use.
	/// </summary>
	public enum eDirection { OUT = (int)cEventData.EDirection.Out, IN = (int)cEventData.EDirection.In, Both = (int)cEventData.EDirection.Undefined }
	public enum eDirectionType { Out = (int)cEventData.EDirection.Out, In = (int)cEventData.EDirection.In }

	public enum ePermissionType : int
	{
		Interval = 0,
		Calendar = 1,
		Normal = Interval,
		WeeklyRecurring = Calendar,
		Teacher = Calendar
	}
	#endregion
}
