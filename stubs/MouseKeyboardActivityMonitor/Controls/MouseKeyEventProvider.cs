// Stand-in for the MouseKeyboardActivityMonitor library's MouseKeyEventProvider: no package of that library is
// served, and its user32 hook (SetWindowsHookEx) does not exist under Mono. While Enabled, it sees every key press
// that reaches any window of this program, through an application message filter. X gives a Mono program no
// system-wide hook, so HookType.Global and HookType.Application act alike here.
using System.ComponentModel;
using System.Windows.Forms;

namespace MouseKeyboardActivityMonitor.Controls
{
	public enum HookType
	{
		Global,
		Application
	}

	public class MouseKeyEventProvider : Component, IMessageFilter
	{
		private const int WM_KEYDOWN = 0x100;
		private const int WM_SYSKEYDOWN = 0x104;

		private bool enabled;

		public HookType HookType;

		public event KeyEventHandler KeyDown;

		public MouseKeyEventProvider(IContainer container)
		{
			container.Add(this);
		}

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (value == enabled)
					return;

				enabled = value;
				if (enabled)
					Application.AddMessageFilter(this);
				else
					Application.RemoveMessageFilter(this);
			}
		}

		public bool PreFilterMessage(ref Message m)
		{
			if ((m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN) && KeyDown != null)
				KeyDown(this, new KeyEventArgs((Keys)m.WParam.ToInt32() | Control.ModifierKeys));

			return false;
		}

		protected override void Dispose(bool disposing)
		{
			Enabled = false;
			base.Dispose(disposing);
		}
	}
}
