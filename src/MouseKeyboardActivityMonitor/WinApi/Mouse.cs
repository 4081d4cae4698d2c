using System.Runtime.InteropServices;

namespace MouseKeyboardActivityMonitor.WinApi
{
	/// <summary>
	/// Provides access to mouse 'GetDoubleClickTime'
	/// i.e. not available through .NET
	/// </summary>
	class Mouse
	{
		/// <summary>
		/// Returns the current double-click interval in milliseconds, as set by the user.
		/// </summary>
		[DllImport("user32")]
		internal extern static int GetDoubleClickTime();
	}
}
