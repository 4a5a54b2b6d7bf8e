using System.Windows;

namespace RedBoxControl
{
    /// <summary>
    /// The notification popup: a small borderless window that stays on top, out of the taskbar and
    /// without focus, showing a NotificationMessage's three labels.
    /// </summary>
    public partial class NotificationWindow : Window
    {
        public const double PopupWidth = 300;
        public const double PopupHeight = 80;

        public NotificationWindow() {
            InitializeComponent();
        }
    }
}
