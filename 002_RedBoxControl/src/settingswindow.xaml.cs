/*
 * Lets the user change the device's sample rate and buffer size, and the meter clip and peak hold
 * lengths. Values from the daemon arrive through three events subscribed in the constructor, and
 * each handler queues a matching private method onto the window's dispatcher, which updates the
 * sample-rate box or the buffer-size slider. User changes go back through SetSampleRate,
 * SetPreference and, on the button click, SetBufferSize. The hold lengths are also kept in the
 * application settings. Closing only hides the window, so the same instance and its subscriptions
 * stay in use.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using ForteControlATLLib;

namespace RedBoxControl {
    /// <summary>
    /// Interaction logic for settingswindow.xaml
    /// </summary>
    public partial class Settings : Window {

        private RedBoxDaemonATL _RedBoxDaemon;
        public delegate void UpdateSampleRate(int sampleRateIdx);
        public delegate void UpdateBufferSizeMenu(int index, double value);
        public delegate void UpdateBufferSize(double value);

        public Settings(RedBoxDaemonATL redBoxDaemon) {
            InitializeComponent();
            _RedBoxDaemon = redBoxDaemon;
            _RedBoxDaemon.UpdateSampleRate += _Settings_UpdateSampleRate;
            _RedBoxDaemon.UpdateBufferSizeMenu += _Settings_UpdateBufferSizeMenu;
            _RedBoxDaemon.UpdateBufferSize += _Settings_UpdateBufferSize;
            MeterClipHoldLengthTextBox.Text = Properties.Settings.Default.MeterClip.ToString();
            MeterPeakHoldLengthTextBox.Text = Properties.Settings.Default.MeterPeak.ToString();
        }

        private void Window_Loaded(object sender, DependencyPropertyChangedEventArgs e) {
            // Asks the daemon for its current settings whenever this handler runs, so the controls
            // can be refreshed through the events subscribed in the constructor.
            _RedBoxDaemon.RequestSettings();
        }

        private void OnClosing(object sender, CancelEventArgs e) {
            // Cancelling the close and hiding instead keeps the window and its event subscriptions
            // alive for the next time it is shown.
            e.Cancel = true;
            Hide();
        }

        private void OnSampleRateChanged(object sender, SelectionChangedEventArgs e) {           
            // SelectionChanged can fire while InitializeComponent runs, before the constructor has
            // stored the daemon.
            if(_RedBoxDaemon == null)
                return;
            _RedBoxDaemon.SetSampleRate(SampleRate.SelectedIndex);            
        }

        private void IntOnlyTextBox_PreviewText(object sender, TextCompositionEventArgs e) {
            int r;
            // Accepts only a single digit per input: "7" passes, while "-", "a" or a two-character
            // composition is rejected.
            if (!Int32.TryParse(e.Text, out r) || e.Text.Length > 1)
                e.Handled = true;
        }

        private void NotificationLengthTextBox_TextChanged(object sender, TextChangedEventArgs e) {
        }

        private void MeterClipHoldLengthTextBox_TextChanged(object sender, TextChangedEventArgs e) {
            var newLength = 1;
            try
            {
                // Empty or unparsable text throws, and the method returns early, so nothing is
                // saved until the box holds a number.
                newLength = Convert.ToInt32(MeterClipHoldLengthTextBox.Text);
            }
            catch
            {
                return;
            }
            // Keeps the length within 0 to 5; typing "12" stores and sends 5, though the box still
            // shows 12.
            if (newLength > 5) newLength = 5;
            else if (newLength < 0) newLength = 0;

            Properties.Settings.Default.MeterClip = newLength;             
            Properties.Settings.Default.Save();

            if (_RedBoxDaemon != null) {
                _RedBoxDaemon.SetPreference(0, (int)newLength); //MeterClip
            }
        }

        private void MeterPeakHoldLengthTextBox_TextChanged(object sender, TextChangedEventArgs e) {
            var newLength = 1;
            try
            {
                newLength = Convert.ToInt32(MeterPeakHoldLengthTextBox.Text);
            }
            catch
            {
                return;
            }
            // Same clamp as for the clip length; the value goes to the daemon as preference 1
            // rather than 0.
            if (newLength > 5) newLength = 5;
            else if (newLength < 0) newLength = 0;

            Properties.Settings.Default.MeterPeak = newLength;
            Properties.Settings.Default.Save();

            if (_RedBoxDaemon != null) {
                _RedBoxDaemon.SetPreference(1, (int)newLength); //MeterPeak
            }
        }

        private void _UpdateSampleRate(int sampleRateIdx) {
            SampleRate.SelectedIndex = sampleRateIdx;
        }

        private void _Settings_UpdateSampleRate(int sampleRateIdx) {
            Dispatcher.BeginInvoke(new UpdateSampleRate(_UpdateSampleRate), new object[] {sampleRateIdx});
        }

        private void _UpdateBufferSizeMenu(int index, double value) {
            if(value > BufferSize.Maximum){
                BufferSize.Maximum = value;
            }
            if (value < BufferSize.Minimum) {
                BufferSize.Minimum = value;
            }
            // Inserting at the menu index keeps each tick's position equal to its buffer-size
            // index, which Button_Click looks up with IndexOf.
            BufferSize.Ticks.Insert(index, value);
        }

        private void _Settings_UpdateBufferSizeMenu(int index, double value) {
            Dispatcher.BeginInvoke(new UpdateBufferSizeMenu(_UpdateBufferSizeMenu), new object[] { index, value });         
        }

        private void _UpdateBufferSize(double value) {
            BufferSize.Value = value;
        }

        private void _Settings_UpdateBufferSize(double value) {
            Dispatcher.BeginInvoke(new UpdateBufferSize(_UpdateBufferSize), new object[] { value });
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            // The buffer size is applied only on the button click, not while the slider moves.
            // SetBufferSize takes the size's index in the menu, and the slider snaps to its ticks.
            if(BufferSize != null && _RedBoxDaemon != null)
                _RedBoxDaemon.SetBufferSize(BufferSize.Ticks.IndexOf(BufferSize.Value));
        }
    }
}
