using System.Windows;

namespace RedBoxControl
{
	/// <summary>
	/// The USB bus power notice, shown with the control panel until the user turns it off.
	/// </summary>
	public partial class BusNotify : Window
	{
		public BusNotify()
		{
			InitializeComponent();
		}

		private void OnOK(object sender, RoutedEventArgs e)
		{
			RedBoxControl.Properties.Settings.Default.HideBusNotify = (DontShowAgain.IsChecked == true);
			RedBoxControl.Properties.Settings.Default.Save();
			Close();
		}
	}
}
