namespace CaldaZa
{
	using System.Windows.Forms;

	using gx;

	using RT.Common;

	#region Common files
	public enum eVC_LogLevel : int
	{
		DEBUG = 0,
		INFO = 1,
		ERROR = 2,
		FATAL = 3,
		CONSOLE = 4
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
	#endregion
	
	#region DB
	public enum ePermissionType : int
	{
		Interval = 0,
		Calendar = 1
	}
	#endregion
}
