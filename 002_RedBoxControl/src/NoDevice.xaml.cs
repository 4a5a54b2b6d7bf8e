using System.Windows.Controls;

namespace RedBoxControl
{
	/// <summary>
	/// The panel shown while no device is connected.
	/// </summary>
	public partial class NoDevice : UserControl
	{
		public NoDevice()
		{
			InitializeComponent();
		}
	}
}
