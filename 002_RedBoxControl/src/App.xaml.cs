using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Microsoft.Shell;
using Microsoft.Win32;
using System.Linq;

namespace RedBoxControl
{
	/// <summary>
	/// How the program shows itself at start: silent (the default) keeps the main window hidden,
	/// control shows it.
	/// </summary>
	public enum RunMode
	{
		RunSilent,
		RunControl
	}

	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application, ISingleInstanceApp
	{
		/// <summary>
		/// Mutex/channel name shared by every launch. Only the first instance to claim it runs;
		/// later ones forward their arguments to it.
		/// </summary>
		private const string Unique = "ForteDaemonRunning";
		private static System.Windows.Forms.Timer _ShutdownMonitor = new System.Windows.Forms.Timer();
		private RunMode _RunMode;

		public RunMode AppRunMode
		{
			get { return _RunMode; }
			set { _RunMode = value; }
		}

		/// <summary>
		/// Polled every 500 ms. Any positive "Shutdown" value under this machine key tears the app
		/// down through Uninstall.
		/// </summary>
		void MaybeShutdown(object myObject, EventArgs myEventArgs)
		{
			RegistryKey rk = Registry.LocalMachine;
			rk = rk.OpenSubKey("SOFTWARE\\Selsato\\Forte Control");
			if (null != rk)
			{
				// A missing value, or one that isn't a DWORD, reads as 0.
				int shutdown = rk.GetValue("Shutdown") as int? ?? 0;
				rk.Close();
				if (0 < shutdown)
				{
					Uninstall();
				}
			}
		}

		private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
		{
			// The daemon is stopped when the console session is disconnected and recreated when it
			// reconnects.
			if (e.Reason == SessionSwitchReason.ConsoleDisconnect)
			{
				ShutdownDaemon();
			}
			else if (e.Reason == SessionSwitchReason.ConsoleConnect)
			{
				StartDaemon();
			}
		}

		[STAThread]
		public static void Main()
		{
			if (SingleInstance<App>.InitializeAsFirstInstance(Unique))
			{
				var application = new App();

				application.InitializeComponent();
				application.Run();

				// Allow single instance code to perform cleanup operations
				SingleInstance<App>.Cleanup();
			}
		}

		/// <summary>
		/// Arguments from a later launch arrive here. The switch is read from the second element,
		/// and a snapshot path may follow "-control" as a third.
		/// </summary>
		public bool SignalExternalCommandLineArgs(System.Collections.Generic.IList<string> args)
		{
			// handle command line arguments of second instance
			if ((2 == args.Count()) || (3 == args.Count()))
			{
				// Command line args are accepted form including 'silent' but as the control is silent
				// by defualt nothing else needs to be done.
				switch (args[1])
				{
					case "-silent":
						break;

					case "-control":
						if (3 == args.Count())
						{
							ShowControlPanel(args[2]);
						}
						else
						{
							ShowControlPanel("");
						}
						break;

					case "-uninstall":
						Uninstall();
						break;
				}
			}

			// Always reports the arguments as handled, whatever they were.
			return true;
		}

		private void OnStartup(object sender, StartupEventArgs e)
		{
			SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;

			_ShutdownMonitor.Tick += new EventHandler(MaybeShutdown);
			_ShutdownMonitor.Interval = 500;
			_ShutdownMonitor.Start();

			// Unlike the forwarded list, startup arguments hold the switch at index 0.
			if (e.Args.Count() >= 1)
			{
				switch (e.Args[0])
				{
					case "-silent":
						_RunMode = RunMode.RunSilent;
						break;

					case "-control":
						_RunMode = RunMode.RunControl;
						break;

					case "-uninstall":
						Uninstall();
						break;
				}
			}
			return;
		}

		void StartDaemon()
		{
			var mainWindow = this.MainWindow as MainWindow;
			if (mainWindow != null)
			{
				mainWindow.StartDaemon();
			}
		}

		void ShutdownDaemon()
		{
			var mainWindow = this.MainWindow as MainWindow;
			if (mainWindow != null)
			{
				mainWindow.StopDaemon();
			}
		}

		private void OnExit(object sender, SessionEndingCancelEventArgs e)
		{
			ShutdownDaemon();
			return;
		}

		/// <summary>
		/// Events and the timer are detached first so that no tick or session switch re-enters the
		/// daemon while the app shuts down.
		/// </summary>
		internal void Uninstall()
		{
			SystemEvents.SessionSwitch -= SystemEvents_SessionSwitch;
			_ShutdownMonitor.Stop();
			ShutdownDaemon();
			this.Shutdown();
		}

		private void ShowControlPanel()
		{
			if (!this.MainWindow.IsVisible)
			{
				this.MainWindow.Show();
				this.MainWindow.BringIntoView();
			}
			else
			{
				this.MainWindow.Activate();
			}
		}

		/// <summary>
		/// The window is shown before the snapshot loads. An empty path only shows the window.
		/// </summary>
		private void ShowControlPanel(string snapshotFile)
		{
			var mainWindow = this.MainWindow as MainWindow;
			ShowControlPanel();
			mainWindow.OpenSnapshotFromCommandLine(snapshotFile);
		}
	}
}
