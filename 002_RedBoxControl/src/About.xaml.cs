using System.Windows;
using ForteControlATLLib;

namespace RedBoxControl
{
	/// <summary>
	/// The about box: the daemon's version and copyright.
	/// </summary>
	public partial class About : Window
	{
		public About(RedBoxDaemonATL redBoxDaemon)
		{
			InitializeComponent();
			VersionText.Text = redBoxDaemon.GetVersionString();
			CopyrightText.Text = redBoxDaemon.GetCopyrightString();
		}
	}
}
