using System;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows.Interop;
using ForteControlATLLib;

namespace RedBoxControl
{
	/// <summary>
	/// The device's control panel: a native child window, created when WPF builds the host, whose
	/// handle is given to the daemon to draw the panel in.
	/// </summary>
	public class ControlPanel : HwndHost
	{
		private const int WS_CHILD = 0x40000000;
		private const int WS_VISIBLE = 0x10000000;
		private const int WS_CLIPCHILDREN = 0x02000000;

		[DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		static extern IntPtr CreateWindowEx(int dwExStyle, string lpClassName, string lpWindowName, int dwStyle,
			int x, int y, int nWidth, int nHeight, IntPtr hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lpParam);
		[DllImport("user32.dll")]
		static extern bool DestroyWindow(IntPtr hWnd);

		public RedBoxDaemonATL RedBoxDaemon { get; set; }

		/// <summary>
		/// Puts the panel into the host; WPF builds its window when the host is laid out.
		/// </summary>
		public void Create(Border host)
		{
			host.Child = this;
		}

		protected override HandleRef BuildWindowCore(HandleRef hwndParent)
		{
			// The host sizes the window to its layout slot, so it starts empty.
			IntPtr hwnd = CreateWindowEx(0, "static", "", WS_CHILD | WS_VISIBLE | WS_CLIPCHILDREN,
				0, 0, 0, 0, hwndParent.Handle, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
			RedBoxDaemon.ShowWindow(hwnd.ToInt64());
			return new HandleRef(this, hwnd);
		}

		protected override void DestroyWindowCore(HandleRef hwnd)
		{
			DestroyWindow(hwnd.Handle);
		}
	}
}
