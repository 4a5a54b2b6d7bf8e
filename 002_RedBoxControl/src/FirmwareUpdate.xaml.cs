/*
 * Shows the prompt for a device firmware update and tracks its progress. The constructor
 * subscribes to the daemon's progress and no-device events, and their handlers queue the real work
 * onto this window's dispatcher, where the progress bar is updated. Clicking OK swaps the message
 * for the progress bar and starts the update on a BackgroundWorker. The window closes itself once
 * progress reaches 95 or the device goes away. The progress value also serves as state: if the
 * window closes while it is still 0, the main window is closed too.
 */
using System.Windows;
using System.ComponentModel;
using ForteControlATLLib;
using System.Windows.Controls;

namespace RedBoxControl {
    /// <summary>
    /// Interaction logic for FirmwareUpdate.xaml
    /// </summary>
    public partial class FirmwareUpdate : Window {
        
        private RedBoxDaemonATL _RedBoxDaemon;
        private ProgressBar _Progress;

        /// <summary>
        /// Delegate types used only to hand the private handlers to Dispatcher.BeginInvoke.
        /// </summary>
        public delegate void UpdateFirmwareProgress(double value);
        public delegate void ShowNoDeviceUI();

        public FirmwareUpdate(RedBoxDaemonATL redBoxDaemon) {
            InitializeComponent();
            _RedBoxDaemon = redBoxDaemon;
            _Progress = new ProgressBar();
            _RedBoxDaemon.ShowNoDeviceUI += _RedBoxDaemon_ShowNoDeviceUI;
            _RedBoxDaemon.UpdateFirmwareProgress += _RedBoxDaemon_UpdateFirmwareProgress;
        }

        private void Window_Loaded(object sender, DependencyPropertyChangedEventArgs e) {
            Update.IsEnabled = true;
            _Progress.Minimum = 0;
            _Progress.Maximum = 100;
            _Progress.Height = 20;
            _Progress.Visibility = Visibility.Hidden;

            TextBlock tb = new TextBlock();
            tb.TextAlignment = TextAlignment.Center;
            tb.TextWrapping = TextWrapping.Wrap;
            tb.Text = "Your device's firmware requires updating. To begin click \"OK\".\r\n"
                    + "Forte Control will not respond during the update, and your device"
                    + " will restart automatically after the update is complete.\r\n"
                    + "Please do not disconnect your device during the update.";

            Info.Child = tb;
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            Update.IsEnabled = false;
            _Progress.Visibility = Visibility.Visible;
            // Starting at 5 shows movement before the first report, and moves the value off 0 so
            // that closing no longer closes the main window.
            _Progress.Value = 5;
            Info.Child = _Progress;

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (s, args) =>
            {
                ((IRedBoxDaemonATL)_RedBoxDaemon).BeginFirmwareUpdate();
            };
            // A failed call is shown, and OK is enabled again so the update can be started anew.
            bw.RunWorkerCompleted += (s, args) =>
            {
                if (args.Error != null) {
                    MessageBox.Show(this, args.Error.Message, "Forte Control", MessageBoxButton.OK, MessageBoxImage.Error);
                    Update.IsEnabled = true;
                }
            };
            bw.RunWorkerAsync();
        }

        private void _UpdateFirmwareProgress(double value) {
            _Progress.Value = value;
            // At 95 or more the window closes itself; OnClose then sees a nonzero value and leaves
            // the main window open.
            if (_Progress.Value >= 95) {
                Close();
            }
        }

        private void OnClose(object sender, CancelEventArgs e) {
            // A value of 0 means the update never started, for example when the window is closed
            // before OK or a no-device event arrives first; in that case the main window is closed
            // as well.
            if (_Progress.Value == 0) {
                MainWindow owningWindow = Application.Current.MainWindow as MainWindow;
                owningWindow.Close();
            }
        }

        private void _ShowNoDeviceUI() {
            if (IsVisible) {
                Close();
            }
        }

        private void _FirmwareUpdate_UpdateFirmwareProgress(double value) {
            _Progress.Value = value;
            _Progress.UpdateLayout();
        }

        private void _RedBoxDaemon_UpdateFirmwareProgress(double value) {
            Dispatcher.BeginInvoke(new UpdateFirmwareProgress(_UpdateFirmwareProgress), value);
        }

        private void _RedBoxDaemon_ShowNoDeviceUI() {
            Dispatcher.BeginInvoke(new ShowNoDeviceUI(_ShowNoDeviceUI));
        }
    }
}
