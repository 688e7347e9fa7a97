using System.Security.Principal;

namespace CaldaZa
{
	/// <summary>
	/// cUAC (User Access Control) provides public static methods to work with Windows
	/// user access rights
	/// </summary>
	public static class cUAC
	{
		/// <summary>
		/// Captured once, on first use of the class, so later changes to the user's groups are not
		/// seen.
		/// </summary>
		static WindowsPrincipal wprCurrentUser = new WindowsPrincipal(WindowsIdentity.GetCurrent());

		public static bool HasRight(WindowsBuiltInRole pieRole)
		{
			return wprCurrentUser.IsInRole(pieRole);
		}

		public static bool HasAdministrativeRight()
		{
			return HasRight(WindowsBuiltInRole.Administrator);
		}
	}
}
