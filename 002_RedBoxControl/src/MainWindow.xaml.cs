/*
 * Runs the control daemon behind a WPF window: the constructor creates the daemon COM object,
 * subscribes to its events and starts it. Each daemon event is queued onto the window's dispatcher
 * and handled by a matching underscore-prefixed method that swaps panels, retitles, resizes or
 * shows dialogs. A one-second timer, started and stopped by the daemon or by StartDaemon and
 * StopDaemon, reports the foreground process to the daemon. Menu commands, snapshot file dialogs,
 * drag-and-drop and number-key presses feed back into the daemon.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.IO;

namespace RedBoxControl
{
	/// <summary>
	/// Routed commands for the window's menu: the first argument is the display text, the second
	/// the command name, and MainWindow is the owning type.
	/// </summary>
	public static class Command
	{
		public readonly static RoutedUICommand Exit = new RoutedUICommand("Exit", "Exit", typeof(MainWindow));
		public readonly static RoutedUICommand Restore = new RoutedUICommand("Restore Factory Defaults", "Restore", typeof(MainWindow));
		public readonly static RoutedUICommand Preferences = new RoutedUICommand("Show Preferences", "Preferences", typeof(MainWindow));
		public readonly static RoutedUICommand Support = new RoutedUICommand("Online Support", "Support", typeof(MainWindow));
		public readonly static RoutedUICommand Updates = new RoutedUICommand("Updates & Downloads", "Updates", typeof(MainWindow));
		public readonly static RoutedUICommand About = new RoutedUICommand("About", "About", typeof(MainWindow));
	}

	public partial class MainWindow : System.Windows.Window
	{
		/// <summary>
		/// Static, so shared by every MainWindow; started by StartDaemon or the daemon's
		/// StartProcessMonitor event, stopped by StopDaemon or StopProcessMonitor.
		/// </summary>
		static System.Windows.Forms.Timer _ProcessMonitor = new System.Windows.Forms.Timer();
		ForteControlATLLib.RedBoxDaemonATL _RedBoxDaemon;
		/// <summary>
		/// True only while the control panel is shown; CreateNoDeviceUI clears it, and both drag
		/// handlers reject files while it is false.
		/// </summary>
		private bool enableDragAndDrop;
		/// <summary>
		/// One bit per number key: D1 is bit 4 (16), D2 bit 3 (8), D3 bit 2 (4), D4 bit 1 (2); bit
		/// 0 is never set, so holding D1 and D3 gives 20.
		/// </summary>
		private ushort _TouchBitmap;
		NotificationWindowManager _NotificationManager;

		public MainWindow()
		{
			InitializeComponent();

			// Silent by default: a Visibility set before the StartupUri shows the window keeps it
			// hidden.
			if (((App)Application.Current).AppRunMode == RunMode.RunSilent)
			{
				Visibility = Visibility.Hidden;
			}

			// Every handler is attached before StartDaemon calls Create below, so events raised
			// while the daemon starts reach a handler.
			_RedBoxDaemon = new ForteControlATLLib.RedBoxDaemonATL();
			_RedBoxDaemon.ShowMessageBox += _RedBoxDaemon_ShowMessageBox;
			_RedBoxDaemon.SetWindowTitle += _RedBoxDaemon_SetWindowTitle;
			_RedBoxDaemon.RequestPreferences += _RedBoxDaemon_RequestPreferences;
			_RedBoxDaemon.ResizeWindow += _RedBoxDaemon_ResizeWindow;
			_RedBoxDaemon.ShowNoDeviceUI += _RedBoxDaemon_ShowNoDeviceUI;
			_RedBoxDaemon.ShowControlPanelUI += _RedBoxDaemon_ShowControlPanelUI;
			_RedBoxDaemon.NotifyFirmwareUpdate += _RedBoxDaemon_NotifyFirmwareUpdate;
			_RedBoxDaemon.StartProcessMonitor += _RedBoxDaemon_StartProcessMonitor;
			_RedBoxDaemon.StopProcessMonitor += _RedBoxDaemon_StopProcessMonitor;
			_RedBoxDaemon.ShowNotification += _RedBoxDaemon_ShowNotification;

			_ProcessMonitor.Tick += new EventHandler(MonitorProcess);
			_ProcessMonitor.Interval = 1000;

			// Popups open at the bottom right of the work area.
			Rect workArea = SystemParameters.WorkArea;
			_NotificationManager = new NotificationWindowManager(workArea.Right, workArea.Bottom,
				NotificationWindow.PopupWidth, NotificationWindow.PopupHeight);

			StartDaemon();
		}

		// These interop functions are used to determine which app is running in the foreground
		// in order to manage application presets
		[DllImport("user32.dll")]
		static extern IntPtr GetForegroundWindow();
		[DllImport("user32.dll")]
		public static extern int GetWindowThreadProcessId(IntPtr hWnd, ref int lpdwProcessId);

		/// <summary>
		/// Looks up a process's executable path through WMI's Win32_Process class; returns null
		/// when the query finds no process with that id.
		/// </summary>
		string GetMainModuleFilepath(int processId)
		{
			string wmiQueryString = "SELECT ProcessId, ExecutablePath FROM Win32_Process WHERE ProcessId = " + processId;
			
			using (var searcher = new System.Management.ManagementObjectSearcher(wmiQueryString))
			{
				using (var results = searcher.Get())
				{
					System.Management.ManagementObject mo = results.Cast<System.Management.ManagementObject>().
															FirstOrDefault();
					if (mo != null)
					{
						return (string)mo["ExecutablePath"];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Timer tick: maps the foreground window to its process id and passes the process name and
		/// executable path to the daemon.
		/// </summary>
		void MonitorProcess(object myObject, EventArgs myEventArgs)
		{
			// Determine which process is running in the foreground
			IntPtr hwnd = IntPtr.Zero;
			hwnd = GetForegroundWindow();
			int processId = 0;
			GetWindowThreadProcessId(hwnd, ref processId);
			// processId stays 0 when no foreground window resolves, and then nothing is sent for
			// this tick.
			if (processId != 0)
			{
				System.Diagnostics.Process p = System.Diagnostics.Process.GetProcessById(processId);
				_RedBoxDaemon.SetFrontProcessInfo(p.ProcessName, GetMainModuleFilepath(processId));
			}
		}

		// Daemon notifications
		public delegate void NotifyFirmwareUpdate(int failed);
		public delegate void RequestPreferences();
		public delegate void ResizeWindow(int width, int height);
		public delegate void SetWindowTitle(string title);
		public delegate void ShowControlPanelUI();
		public delegate void ShowMessageBox(string message, string title, int type);
		public delegate void ShowNoDeviceUI();
		public delegate void StartProcessMonitor();
		public delegate void StopProcessMonitor();
		public delegate void ShowNotification(string label1, string label2, string label3);

		/// <summary>
		/// Each daemon event handler below only queues its matching method on the window's
		/// dispatcher with BeginInvoke and returns without waiting, so the work runs later on the
		/// UI thread in queue order.
		/// </summary>
		void _RedBoxDaemon_ShowMessageBox(string title, string message, int type)
		{
			this.Dispatcher.BeginInvoke(new ShowMessageBox(_ShowMessageBox), title, message, type);
		}

		void _RedBoxDaemon_SetWindowTitle(string title)
		{
			// Only the file name part is shown, so a path such as C:\Sets\live.forte shows as
			// live.forte.
			this.Dispatcher.BeginInvoke(new SetWindowTitle(_SetWindowTitle), Path.GetFileName(title));
		}

		void _RedBoxDaemon_RequestPreferences()
		{
			this.Dispatcher.BeginInvoke(new RequestPreferences(_RequestPreferences));
		}

		void _RedBoxDaemon_ResizeWindow(int width, int height)
		{
			this.Dispatcher.BeginInvoke(new ResizeWindow(_ResizeWindow), width, height);
		}

		void _RedBoxDaemon_ShowNoDeviceUI()
		{
			this.Dispatcher.BeginInvoke(new ShowNoDeviceUI(_ShowNoDeviceUI));
		}

		void _RedBoxDaemon_ShowControlPanelUI()
		{
			this.Dispatcher.BeginInvoke(new ShowControlPanelUI(_ShowControlPanelUI));
		}

		void _RedBoxDaemon_NotifyFirmwareUpdate(int failed)
		{
			this.Dispatcher.BeginInvoke(new NotifyFirmwareUpdate(_NotifyFirmwareUpdate), failed);
		}

		void _RedBoxDaemon_StartProcessMonitor()
		{
			this.Dispatcher.BeginInvoke(new StartProcessMonitor(_StartProcessMonitor));
		}

		void _RedBoxDaemon_StopProcessMonitor()
		{
			this.Dispatcher.BeginInvoke(new StopProcessMonitor(_StopProcessMonitor));
		}

		void _RedBoxDaemon_ShowNotification(string label1, string label2, string label3)
		{
			this.Dispatcher.BeginInvoke(new ShowNotification(_ShowNotification), label1, label2, label3);
		}

		/// <summary>
		/// Closing never closes the window: it tells the daemon, cancels the close and hides, so
		/// the window and its daemon object stay alive for the next show.
		/// </summary>
		void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			_RedBoxDaemon.CloseWindow();
			e.Cancel = true;
			Hide();
		}

		// Daemon notification handlers
		void _ShowMessageBox(string message, string title, int type)
		{
			// The integer is cast straight to MessageBoxButton, so 0 is OK, 1 OKCancel, 3
			// YesNoCancel and 4 YesNo; the icon is always Warning and the result is ignored.
			MessageBoxButton button = (MessageBoxButton)type;
			MessageBoxImage icon = MessageBoxImage.Warning;
			System.Windows.MessageBox.Show(message, title, button, icon);
		}

		void _SetWindowTitle(string title)
		{
			// An empty title falls back to the product name; CreateNoDeviceUI relies on this to
			// reset the title.
			if (title.Length == 0)
			{
				this.Title = "Forte Control";
			}
			else
			{
				this.Title = title;
			}
		}

		void _RequestPreferences()
		{
			// Pass any user preferences up to the daemon
			_RedBoxDaemon.SetPreference(0, RedBoxControl.Properties.Settings.Default.MeterClip);
			// Preference index 0 carries MeterClip and index 1 MeterPeak.
			_RedBoxDaemon.SetPreference(1, RedBoxControl.Properties.Settings.Default.MeterPeak);
		}

		void _ResizeWindow(int width, int height)
		{
			// hacky, but WPF doesn't want to respand the host control so needs to be told what
			// the real max size is
			this.PanelHost.Width = width;
			this.PanelHost.Height = height;
			// The content also holds the menu, so its height adds the menu's: a 400 by 300 panel
			// with a 20-high menu gives 400 by 320.
			this.WindowContent.Height = height + this.PanelMenu.Height;
			this.WindowContent.Width = width;
		}

		void _ShowNoDeviceUI()
		{
			// A hidden window skips the rebuild; when it is shown again, Window_IsVisibleChanged
			// calls OnActivate so the daemon can resend its UI state.
			if (this.IsVisible)
			{
				CreateNoDeviceUI();
			}
		}

		void _ShowControlPanelUI()
		{
			if (this.IsVisible)
			{
				CreateControlPanelUI();
			}
		}

		void _ShowFirmwareUpdatePanel()
		{
			var win = new FirmwareUpdate(_RedBoxDaemon);
			win.Owner = this;
			win.ShowDialog();
		}

		void _NotifyFirmwareUpdate(int failed)
		{
			// Nonzero means the device did not come back after the update; zero leads toward the
			// update prompt.
			if (failed != 0)
			{
				MessageBox.Show(this, "Your device hasn't restarted properly after the firmware update. Please disconnect and reconnect before continuing", "Forte Control",
					MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.Cancel);
			}
			else
			{
				// This is alittle hacky but if the window is visible an attempt to show it causes an
				// exception so call the ShowFirmmwareUpdatePAnel to show the FW update prompt directly
				if (Visibility == System.Windows.Visibility.Visible)
				{ 
					_ShowFirmwareUpdatePanel();
				}
				else
				{
					// Hidden window: it is only made visible here, which raises IsVisibleChanged
					// and so OnActivate; the update panel is not opened from this branch.
					Show();
				}
			}
		}

		void _StartProcessMonitor()
		{
			_ProcessMonitor.Start();
		}

		void _StopProcessMonitor()
		{
			_ProcessMonitor.Stop();
		}

		void _ShowNotification(string label1, string label2, string label3)
		{
			_NotificationManager.Show(new NotificationMessage(label1, label2, label3, 0));
		}

		// UI panel control
		void CreateNoDeviceUI()
		{
			// Disables the open, save, restore and settings menu items while no device panel
			// shows, and turns off snapshot drops.
			EnableMenuItems(false);

			PanelHost.Child = new NoDevice();

			enableDragAndDrop = false;
			_SetWindowTitle("");
		}

		void EnableMenuItems(bool enable)
		{
			MenuOpen.IsEnabled = enable;
			MenuSave.IsEnabled = enable;
			MenuRestore.IsEnabled = enable;
			MenuSettings.IsEnabled = enable;
		}

		void CreateControlPanelUI()
		{
			// Re-enables the menu and drops, then builds a fresh ControlPanel wired to the daemon
			// inside PanelHost.
			EnableMenuItems(true);

			enableDragAndDrop = true;

			var panel = new ControlPanel();
			panel.RedBoxDaemon = _RedBoxDaemon;
			panel.Create(PanelHost);

			// The bus notice is skipped while another modal dialog runs on this thread, and
			// whenever the HideBusNotify setting is true.
			if (!ComponentDispatcher.IsThreadModal)
			{

				if (RedBoxControl.Properties.Settings.Default.HideBusNotify == false)
				{
					BusNotify win = new BusNotify();
					win.Owner = this;
					win.ShowDialog();
				}
			}
		}

		private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// pass information back to the UI Daemon, if we need to reshow the dropdown or UI
			// overlays (daemon tracks these states inside)
			if (this.IsVisible)
			{
				_RedBoxDaemon.OnActivate();
			}
		}

		// UI Commands
		internal void StartDaemon()
		{
			// App calls this again on console reconnect, restarting the daemon and the one-second
			// foreground polling.
			_RedBoxDaemon.Create();
			_ProcessMonitor.Start();
		}

		internal void StopDaemon()
		{
			// Polling stops before the window closes and the daemon is told to exit, so no later
			// tick calls into it.
			_ProcessMonitor.Stop();
			this.Close();

			// We MUST call the ATL dll directly to inform it to shutdown, otherwise we'll get an audible
			// click on headphone boxes. This is because the managed app object isn't releasing COM references
			// in time to notify the ATL dll, so the OnExit() function never gets called
			_RedBoxDaemon.OnExit();
		}
		
		private void OnExit(object sender, ExecutedRoutedEventArgs e)
		{
			// Exit only hides the window; the daemon and the polling timer keep running.
			this.Hide();
		}

		private void OnRestore(object sender, ExecutedRoutedEventArgs e)
		{
			_RedBoxDaemon.RestoreFactorySnapshot();
		}

		private void OnPreferences(object sender, ExecutedRoutedEventArgs e)
		{
			if (!ComponentDispatcher.IsThreadModal)
			{
				// show settings dialog box
				var win = new Settings(_RedBoxDaemon);
				// The dialog opens 30 right and 50 down from this window's top-left corner.
				win.Left = this.Left + 30;
				win.Top = this.Top + 50;
				win.ShowDialog();
			}
		}

		private void OnSupport(object sender, ExecutedRoutedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.selsato.example/answerbase/");
		}

		private void OnUpdates(object sender, ExecutedRoutedEventArgs e)
		{
			// Support and updates open the same address with the system's default handler.
			System.Diagnostics.Process.Start("http://www.selsato.example/answerbase/");
		}

		//==========================================
		// Use file dialog to open and save snapshots
		//==========================================
		private void OnOpenFile(object sender, ExecutedRoutedEventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.FileName = "";
			dlg.DefaultExt = ".forte";
			dlg.Filter = "Forte Snapshot File (.forte)|*.forte";

			var result = dlg.ShowDialog();

			// ShowDialog returns a nullable bool; only true, a confirmed choice, opens the file,
			// while cancel gives false.
			if ((null != result) && (true == result))
			{
				_RedBoxDaemon.OpenSnapshot(dlg.FileName);
			}
		}

		private void OnSaveFile(object sender, ExecutedRoutedEventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.FileName = "";
			dlg.DefaultExt = ".forte";
			dlg.Filter = "Forte Snapshot File (.forte)|*.forte";

			var result = dlg.ShowDialog();

			if ((null != result) && (true == result))
			{
				_RedBoxDaemon.SaveSnapshot(dlg.FileName);
			}
		}

		//==========================================
		// Help menu
		//==========================================
		private void OnAbout(object sender, ExecutedRoutedEventArgs e)
		{
			if (!ComponentDispatcher.IsThreadModal)
			{
				// Opens About modally without an Owner, unless another modal dialog is already up.
				var win = new About(_RedBoxDaemon);
				win.ShowDialog();
			}
		}

		//==========================================
		// Hardware controller controls
		//==========================================
		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			// Keys are matched by name, so only the top-row digit keys D1 to D4 count; keypad
			// digits and other keys return before anything is sent.
			switch (e.Key.ToString())
			{
				case "D1":
					_TouchBitmap |= (1 << 4);
					break;

				case "D2":
					_TouchBitmap |= (1 << 3);
					break;

				case "D3":
					_TouchBitmap |= (1 << 2);
					break;

				case "D4":
					_TouchBitmap |= (1 << 1);
					break;

				default:
					return;
			}
			// The whole bitmap is sent each time, so the daemon sees every held key: D2 held, then
			// D4 pressed, sends 8 | 2 = 10.
			_RedBoxDaemon.UpdateTouchBitmap((int)_TouchBitmap);
		}

		private void OnKeyUp(object sender, KeyEventArgs e)
		{
			switch (e.Key.ToString())
			{
				case "D1":
					// The bit is cleared even when its key-down went to another window.
					_TouchBitmap &= unchecked((ushort)~(1 << 4));
					break;

				case "D2":
					// The complement is taken in 16 bits: for D2, ~8 as ushort is 0xFFF7, so 10
					// becomes 2.
					_TouchBitmap &= unchecked((ushort)~(1 << 3));
					break;

				case "D3":
					_TouchBitmap &= unchecked((ushort)~(1 << 2));
					break;

				case "D4":
					_TouchBitmap &= unchecked((ushort)~(1 << 1));
					break;

				default:
					return;
			}
			_RedBoxDaemon.UpdateTouchBitmap((int)_TouchBitmap);
		}

		public void OpenSnapshotFromCommandLine(string filename)
		{
			// Null or empty is ignored; App passes an empty string when -control comes without a
			// file.
			if(!string.IsNullOrEmpty(filename))
			{
				_RedBoxDaemon.OpenSnapshot(filename);
			}
		}

		//==========================================
		// Drag & Drop feature for opening snapshots
		//==========================================
		private void DropList_Drop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop, true) && enableDragAndDrop)
			{
				string[] files = e.Data.GetData(System.Windows.DataFormats.FileDrop, true) as string[];

				// Only the first dropped file is opened; the drop is marked handled either way so
				// it does not route further.
				_RedBoxDaemon.OpenSnapshot(files[0]);

				e.Handled = true;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void DropList_PreviewDragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop, true) && enableDragAndDrop)
			{
				string[] files = e.Data.GetData(System.Windows.DataFormats.FileDrop, true) as string[];
				// The extension is lowercased, so .FORTE is accepted too; only the first file
				// decides the effect.
				string ext = System.IO.Path.GetExtension(files[0]).ToLowerInvariant();
				if (ext == ".forte")
				{
					e.Effects = DragDropEffects.Link;
					e.Handled = true;
					return;
				}
			}

			// Anything else, including any drag while the no-device panel shows, gets no drop
			// effect.
			e.Effects = DragDropEffects.None;
			e.Handled = true;
		}
	}
}
